/*
 * Serves as the WPF view model behind a DSP limiter editor for one or more channels, exposing the
 * limiter's on/off state, soft-clip state and threshold for binding. The constructor collects each
 * channel's limiter object and subscribes to its change notifications. It then shows the Limiter
 * view, either as an adorner over a given element or inside a PropertyDialog. Getters read the
 * Reference channel's limiter. Setters write to the reference alone, to every collected limiter
 * when auto-apply is on, or to the reference tagged with group details during group editing.
 * Limiter changes are relayed as property notifications while _remoteChange is set, and the
 * Indeterminate properties report whether the channels disagree.
 */
using System;
using System.Windows;
using RmrProtocol_V10;
using System.Collections.ObjectModel;
using PropertyChannels.Helpers;
using PropertyChannels.Properties;
using System.Windows.Input;
using System.Collections.Specialized;
using System.Linq;
using System.ComponentModel;
using PropertyChannels.View;
using PropertyChannels.Enumerations;
using Common;

namespace PropertyChannels.ViewModel
{
    public class LimiterVM : ExtendedPropertiesBaseVM
    {
        /// <summary>
        /// Only assigned in the Adorner layout, so it stays null when the view is shown in a
        /// dialog.
        /// </summary>
        PropertyAdorner _propertyAdorner;
        /// <summary>
        /// True only while CLimiter_PropertyChanged is relaying notifications; every setter checks
        /// it and writes nothing while it is set, so a binding refresh cannot push a value back
        /// into the limiters.
        /// </summary>
        private bool _remoteChange;

        /// <summary>
        /// Holds the limiters of channels whose room object implements IHaveRLimiter, and is the
        /// write target when auto-apply is on. The Indeterminate checks and apply commands walk
        /// _channels instead.
        /// </summary>
        private ObservableCollection<CLimiter> _limiters;
        /// <summary>
        /// Created in both layouts and bound to this instance, so it can be hosted either by the
        /// adorner or by the dialog.
        /// </summary>
        private View.Limiter _vChannel;

        #region Construction/Destruction

        public LimiterVM(Interfaces.IPropertyBase propertyBase, UIElement adornedElement, UIElement adornedLocationElement, 
            IWPropertyChannel reference, bool isAutoApply, EEditMode editMode, EExtendedPropertiesLayoutType layoutType=EExtendedPropertiesLayoutType.Adorner)
           : base(propertyBase, reference, isAutoApply, editMode)
        {
            // Must be stored before InitializeConstructor runs, because that method's switch reads
            // _layoutType to choose how to host the view.
            _layoutType = layoutType;
            InitializeConstructor(adornedElement, adornedLocationElement);
        }

        private void InitializeConstructor(UIElement adornedElement, UIElement adornedLocationElement)
        {
            // Forwards only the Name and LiveStatus changes of the property base (see
            // property_PropertyChanged).
            _propertyBase.PropertyChanged += property_PropertyChanged;

            // all dsp limiters
            _limiters = new ObservableCollection<CLimiter>();
            // Null channels and channels whose room object is not an IHaveRLimiter are skipped, so
            // _limiters can hold fewer entries than _channels.
            foreach (IWPropertyChannel fortress in _channels)
            {
                IHaveRLimiter limiters = fortress?.GetRoomRObject() as IHaveRLimiter;
                if (limiters != null)
                {
                    _limiters.Add(limiters.Limiter);
                    limiters.Limiter.PropertyChanged += CLimiter_PropertyChanged;
                }
            }

            // Keeps _limiters and the subscriptions in step with channels added or removed after
            // construction.
            _channels.CollectionChanged += new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);

            _adornedUIElement = adornedElement;
            _vChannel = new Limiter();

            // Any layout value other than Adorner or Dialog creates the view but neither hosts it
            // nor sets its DataContext.
            switch (_layoutType)
            {
                case EExtendedPropertiesLayoutType.Adorner:
                {
                    _propertyAdorner = new PropertyAdorner(
                              adornedElement,
                              adornedLocationElement,
                              _vChannel,
                              PropertyAdorner.ERelativeOrigin.BottomRight,
                              PropertyAdorner.ERelativeOrigin.TopLeft);
                    // The adorner is added only if the element has an adorner layer; the Loaded
                    // and focus handlers are wired either way.
                    System.Windows.Documents.AdornerLayer adornerLayer = System.Windows.Documents.AdornerLayer.GetAdornerLayer(_adornedUIElement);
                    if (adornerLayer != null)
                    {
                        adornerLayer.Add(_propertyAdorner);
                    }

                    _propertyAdorner.Loaded += _propertyAdorner_Loaded;
                    // Closing on lost focus lets the adorner behave like a popup that disappears
                    // once the user clicks elsewhere.
                    _vChannel.LimiterLostFocus += _vChannel_LostFocus;
                    _vChannel.DataContext = this; 
                }
                break;

                case EExtendedPropertiesLayoutType.Dialog:
                {
                    PropertyDialog dialog = new PropertyDialog();
                    {
                        // The view's DataContext is set here just as in the adorner case, so the
                        // same bindings work in both hosts.
                        dialog.presenter.Content = _vChannel;
                        _vChannel.DataContext = this;

                        if (_vChannel != null)
                        {
                            ((Interfaces.IPropertyChannelView)_vChannel).IsAdorner = false;
                        }

                        // Set dialog title
                        Interfaces.IPropertyGroup group = _propertyBase as Interfaces.IPropertyGroup;
                        if (group != null)
                        {
                            // The three title checks run in turn and each one overwrites the last.
                            // If _propertyBase implements more than one of these interfaces, the
                            // channel title wins over the combined-channel title, which wins over
                            // the group title.
                            dialog.Title = string.Format("{0} {1} ({2})", Resources.LimiterDlgTitle, (_propertyBase as Interfaces.IPropertyGroup).GroupName, Reference.Name);
                        }

                        // combined channel
                        Interfaces.IPropertyAdHocGroup adHocGroup = _propertyBase as Interfaces.IPropertyAdHocGroup;
                        if (adHocGroup != null)
                        {
                            dialog.Title = string.Format("{0} {1} ({2})", Resources.LimiterDlgTitle, Common.Properties.Resources.CombinedChannelLabel, Reference.Name);
                        }

                        Interfaces.IPropertyChannel channel = _propertyBase as Interfaces.IPropertyChannel;
                        if (channel != null)
                        {
                            dialog.Title = string.Format("{0} {1}", Resources.LimiterDlgTitle, Reference.Name);
                        }

                        // This is the last step of construction in the dialog layout. Nothing
                        // after it depends on when the dialog closes.
                        dialog.ShowDialog();
                    }
                }
                break;

                default:
                break;
            }
        }

        /// <summary>
        /// Relays changes from a limiter, or from a channel hooked in _channels_CollectionChanged,
        /// as this view model's own notifications. Each value is paired with its Indeterminate
        /// companion so that mixed-state checkboxes and fields refresh together.
        /// </summary>
        private void CLimiter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Raised inside this flag so that setters called during the refresh leave the limiters
            // untouched. The flag is cleared after the switch.
            _remoteChange = true;

            switch (e.PropertyName)
            {
                case "Enable":
                {
                    RaisePropertyChanged("Enable");
                    RaisePropertyChanged("LimiterEnableIndeterminate");
                }
                break;
                case "EnableSoftClip":
                {
                    RaisePropertyChanged("EnableSoftClip");
                    RaisePropertyChanged("EnableSoftClipIndeterminate");
                }
                break;
                case "Threshold":
                {
                    RaisePropertyChanged("Threshold");
                    RaisePropertyChanged("ThresholdIndeterminate");
                }
                break;
                case "Limiter":
                {
                    // An empty property name tells WPF bindings that every property may have
                    // changed, so a replaced limiter refreshes the whole view.
                    RaisePropertyChanged(string.Empty);
                }
                break;
                default:
                    break;
            }

            _remoteChange = false;
        }

        /// <summary>
        /// Other property names from the property base are ignored.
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
        /// Attaches CLimiter_PropertyChanged to channels as they are added and detaches it from
        /// channels as they are removed. The limiters of added channels are also collected in
        /// _limiters and hooked, and those of removed channels taken out and unhooked.
        /// </summary>
        void _channels_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (IWPropertyChannel fortress in e.NewItems)
                {
                    // Added channels get their own PropertyChanged hooked as well, not just their
                    // limiter's. Their property names go through the same switch as limiter names.
                    fortress.PropertyChanged += CLimiter_PropertyChanged;

                    IHaveRLimiter limiters = fortress?.GetRoomRObject() as IHaveRLimiter;
                    if (limiters != null)
                    {
                        _limiters.Add(limiters.Limiter);
                        limiters.Limiter.PropertyChanged += CLimiter_PropertyChanged;
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (IWPropertyChannel fortress in e.OldItems)
                {
                    // The unhook mirrors the hook above. The limiter is looked up again from the
                    // removed channel so the same instance is taken out of _limiters.
                    fortress.PropertyChanged -= CLimiter_PropertyChanged;

                    IHaveRLimiter limiters = fortress?.GetRoomRObject() as IHaveRLimiter;
                    if (limiters != null)
                    {
                        _limiters.Remove(limiters.Limiter);
                        limiters.Limiter.PropertyChanged -= CLimiter_PropertyChanged;
                    }
                }
            }
        }

        void _vChannel_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            // Removes the adorner attached to _adornedUIElement. It is wired only in the Adorner
            // layout.
            PropertyAdorner.RemovePropertyAdorner(_adornedUIElement);
        }

        private void _propertyAdorner_Loaded(object sender, RoutedEventArgs e)
        {
            // Required to force control tab
            _propertyAdorner.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Input, new System.Threading.ThreadStart(() =>
           {
               _vChannel.buttonClose.Focus();
           }));
        }

        #endregion

        #region Properties
        public View.Limiter ViewChannel
        {
            get { return _vChannel; }
        }

        /// <summary>
        /// A null value carries the checkbox's indeterminate state, which is converted to a byte
        /// through Helpers.Common.BoolToByte before it is written.
        /// </summary>
        public bool? Enable
        {
            get
            {
                return RefEnable();
            }
            set
            {
                if (!_remoteChange)
                {
                    // Group editing with a non-Normal mode takes priority over auto-apply. For
                    // example, a group in a non-Normal edit mode with IsAutoApply true still
                    // writes only to the reference.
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

                    // Only the indeterminate flag is raised here. Enable itself is re-read through
                    // the limiter's own notification when that limiter is one the view model
                    // subscribes to.
                    RaisePropertyChanged("LimiterEnableIndeterminate");
                }
            }
        }

        private bool? RefEnable()
        {
            // Requires Reference to have a room object that implements IHaveRLimiter. The
            // displayed value always comes from the reference channel, even when the channels
            // differ.
            return Helpers.Common.ByteToBool((Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.Enable);
        }

        private void SetCommonEnable(bool? value)
        {
            foreach (CLimiter limiter in _limiters)
            {
                limiter.Enable = Helpers.Common.BoolToByte(value);
            }
        }

        private void SetReferenceEnable(bool? value)
        {
            (Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.Enable = Helpers.Common.BoolToByte(value);
        }

        /// <summary>
        /// The value is written while the reference limiter carries this view model's GroupID and
        /// Name. Both are then reset to an empty name and ID 0, so later writes through this
        /// limiter go out without the group details. The same order is used for soft clip and
        /// threshold.
        /// </summary>
        private void SetGroupEnable(bool? value)
        {
            (Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.Enable = Helpers.Common.BoolToByte(value);
            (Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.GroupName = String.Empty;
            (Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.GroupID = 0;
        }

        public bool LimiterEnableIndeterminate
        {
            get
            {
                return GetLimiterEnableIndeterminate();
            }
        }

        /// <summary>
        /// Compares every channel's Enable byte with the first channel's byte and stops at the
        /// first mismatch. For example, values 1, 1, 0 return true at the third channel, while no
        /// channels, or a single channel, return false.
        /// </summary>
        private bool GetLimiterEnableIndeterminate()
        {
            bool first = true;
            byte showEq = 0;

            // The foreach casts each room object to IHaveRLimiter, so every channel is expected to
            // have a limiter here.
            foreach (IHaveRLimiter temp in _channels.Select(p => p.GetRoomRObject()))
            {
                IHaveRLimiter fortressEq = temp;

                if (first)
                {
                    showEq = fortressEq.Limiter.Enable;
                    first = false;
                }

                if (fortressEq.Limiter.Enable != showEq)
                {
                    return true;
                }
            }

            return false;
        }

        public bool? EnableSoftClip
        {
            get
            {
                return RefEnableSoftClip();
            }
            set
            {
                if (!_remoteChange)
                {
                    // Follows the same routing as Enable: group edit first, then auto-apply, then
                    // the reference only.
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupEnableSoftClip(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonEnableSoftClip(value);
                    }
                    else
                    {
                        SetReferenceEnableSoftClip(value);
                    }

                    RaisePropertyChanged("EnableSoftClipIndeterminate");
                }
            }
        }

        private bool? RefEnableSoftClip()
        {
            return Helpers.Common.ByteToBool((Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.EnableSoftClip);
        }

        private void SetCommonEnableSoftClip(bool? value)
        {
            foreach (CLimiter limiter in _limiters)
            {
                limiter.EnableSoftClip = Helpers.Common.BoolToByte(value);
            }
        }

        private void SetReferenceEnableSoftClip(bool? value)
        {
            (Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.EnableSoftClip = Helpers.Common.BoolToByte(value);
        }

        private void SetGroupEnableSoftClip(bool? value)
        {
            (Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.EnableSoftClip = Helpers.Common.BoolToByte(value);
            (Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.GroupName = String.Empty;
            (Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.GroupID = 0;
        }

        public bool EnableSoftClipIndeterminate
        {
            get
            {
                return GetEnableSoftClipIndeterminate();
            }
        }

        /// <summary>
        /// Works like GetLimiterEnableIndeterminate, but compares EnableSoftClip bytes against the
        /// first channel's value.
        /// </summary>
        private bool GetEnableSoftClipIndeterminate()
        {
            bool first = true;
            byte showEq = 0;

            foreach (IHaveRLimiter temp in _channels.Select(p => p.GetRoomRObject()))
            {
                IHaveRLimiter fortressEq = temp;

                if (first)
                {
                    showEq = fortressEq.Limiter.EnableSoftClip;
                    first = false;
                }

                if (fortressEq.Limiter.EnableSoftClip != showEq)
                {
                    return true;
                }
            }

            return false;
        }

        public decimal Threshold
        {
            get
            {
                return RefThreshold();
            }
            set
            {
                // Follows the same routing as Enable, but the threshold setter raises no
                // indeterminate notification of its own.
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupThreshold(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonThreshold(value);
                    }
                    else
                    {
                        SetReferenceLimiterTiming(value);
                    }
                }
            }
        }

        private decimal RefThreshold()
        {
            return (Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.Threshold;
        }

        private void SetCommonThreshold(decimal value)
        {
            foreach (CLimiter limiter in _limiters)
            {
                limiter.Threshold = value;
            }
        }

        /// <summary>
        /// Despite its name, this method writes only the reference limiter's Threshold.
        /// </summary>
        private void SetReferenceLimiterTiming(decimal value)
        {
            (Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.Threshold = value;
        }

        private void SetGroupThreshold(decimal value)
        {
            (Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.Threshold = value;
            (Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.GroupName = String.Empty;
            (Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.GroupID = 0;
        }

        /// <summary>
        /// Together with Threshold_Max and Threshold_Increment, this gives a range from -65.0 to
        /// 20.0 in 0.5 steps: (20 − (−65)) / 0.5 = 170 steps, or 171 selectable values.
        /// </summary>
        public decimal Threshold_Min
        {
            get
            {
                return (decimal)-65.0;
            }
        }

        public decimal Threshold_Max
        {
            get
            {
                return (decimal)20.0;
            }
        }

        public decimal Threshold_Increment
        {
            get
            {
                return (decimal)0.5;
            }
        }

        /// <summary>
        /// The standard "F1" format shows one decimal place, so -12.5 is shown as "-12.5" and 0 as
        /// "0.0".
        /// </summary>
        public string Threshold_FormatString
        {
            get
            {
                return "F1";
            }
        }

        public bool ThresholdIndeterminate
        {
            get
            {
                return GetThresholdIndeterminate();
            }
        }

        /// <summary>
        /// Compares every channel's Threshold with the first channel's value as an exact decimal
        /// comparison. For example, -10.0 and -10.5 differ, so the result is true.
        /// </summary>
        private bool GetThresholdIndeterminate()
        {
            bool first = true;
            decimal showEq = 0;

            foreach (IHaveRLimiter temp in _channels.Select(p => p.GetRoomRObject()))
            {
                IHaveRLimiter fortressEq = temp;

                if (first)
                {
                    showEq = fortressEq.Limiter.Threshold;
                    first = false;
                }

                if (fortressEq.Limiter.Threshold != showEq)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region Command Handlers

        private ICommand _applyRefLimiterEnableCommand;
        public ICommand ApplyRefLimiterEnableCommand
        {
            get
            {
                if (_applyRefLimiterEnableCommand == null)
                {
                    // The command is created on first access and the same instance is returned
                    // afterwards.
                    _applyRefLimiterEnableCommand = new RelayCommand(param => ExecuteApplyRefLimiterEnableCommand(param), param => CanApplyRefLimiterEnableCommand(param));
                }

                return _applyRefLimiterEnableCommand;
            }
        }

        /// <summary>
        /// Copies the reference's Enable byte to every channel, including the reference itself. The
        /// parameter is ignored.
        /// </summary>
        private void ExecuteApplyRefLimiterEnableCommand(object e)
        {
            foreach (IHaveRLimiter limiter in _channels.Select(p => p.GetRoomRObject()))
            {
                limiter.Limiter.Enable = (Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.Enable;
            }
        }

        public bool CanApplyRefLimiterEnableCommand(object e)
        {
            // The command is enabled only when there are at least two channels, since with one
            // channel there is nothing to copy the value to.
            return _channels.Count > 1;
        }

        private ICommand _applyRefEnableSoftClipCommand;
        public ICommand ApplyRefEnableSoftClipCommand
        {
            get
            {
                if (_applyRefEnableSoftClipCommand == null)
                {
                    _applyRefEnableSoftClipCommand = new RelayCommand(param => ExecuteApplyRefEnableSoftClipCommand(param), param => CanApplyRefEnableSoftClipCommand(param));
                }

                return _applyRefEnableSoftClipCommand;
            }
        }

        /// <summary>
        /// Copies the reference's EnableSoftClip byte to every channel, including the reference
        /// itself.
        /// </summary>
        private void ExecuteApplyRefEnableSoftClipCommand(object e)
        {
            foreach (IHaveRLimiter limiter in _channels.Select(p => p.GetRoomRObject()))
            {
                limiter.Limiter.EnableSoftClip = (Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.EnableSoftClip;
            }
        }

        public bool CanApplyRefEnableSoftClipCommand(object e)
        {
            return _channels.Count > 1;
        }

        private ICommand _applyRefThresholdCommand;
        public ICommand ApplyRefThresholdCommand
        {
            get
            {
                if (_applyRefThresholdCommand == null)
                {
                    _applyRefThresholdCommand = new RelayCommand(param => ExecuteApplyRefThreshold(param), param => CanApplyRefThresholdCommand(param));
                }

                return _applyRefThresholdCommand;
            }
        }

        /// <summary>
        /// Copies the reference's Threshold to every channel. Each write goes straight to the
        /// limiter, so it skips the group tagging and the _remoteChange check used by the setters.
        /// </summary>
        private void ExecuteApplyRefThreshold(object e)
        {
            foreach (IHaveRLimiter limiter in _channels.Select(p => p.GetRoomRObject()))
            {
                limiter.Limiter.Threshold = (Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.Threshold;
            }
        }

        public bool CanApplyRefThresholdCommand(object e)
        {
            // The command is enabled only when there are two or more channels.
            return _channels.Count > 1;
        }

        #endregion
    }
}

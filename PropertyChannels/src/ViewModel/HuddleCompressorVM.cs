/*
 * Presents the compressor settings of one or more channels for editing, hosted either in an
 * adorner on a UI element or in a modal dialog, and keeps the view in step with the underlying
 * CHuddleCompressor objects. At construction it gathers the compressor of each inherited channel
 * that has one, subscribes to each compressor's change events, and builds the view with this
 * object as its DataContext. Each editable setting follows one pattern: the getter reads the
 * Reference channel's compressor, and the setter writes to one of three targets. It writes to the
 * reference alone, to all gathered compressors, or to the reference tagged with the group's
 * identity, while an Indeterminate companion reports whether the channels disagree. Compressor
 * changes are re-announced to the view while the shared _remoteChange flag makes the setters skip
 * their writes, and relay commands copy single settings from the reference to every channel.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using Common;
using PropertyChannels.Enumerations;
using PropertyChannels.Helpers;
using PropertyChannels.Interfaces;
using PropertyChannels.Properties;
using PropertyChannels.View;
using RmrProtocol_V10;

namespace PropertyChannels.ViewModel
{
    public class HuddleCompressorVM : ExtendedPropertiesBaseVM
    {
        #region private

        /// <summary>
        /// Built only in the Adorner and default layouts and stays null in the Dialog layout, which
        /// is why its Loaded handler is wired only in the Adorner case.
        /// </summary>
        private PropertyAdorner _propertyAdorner;        
        /// <summary>
        /// True only while CHuddleCompressor_PropertyChanged is re-raising a compressor change. The
        /// setters check it so that values the view pushes back during that window are not written
        /// to the compressors again.
        /// </summary>
        private bool _remoteChange;
        /// <summary>
        /// Compressors gathered at construction. The SetCommon methods and the gain, ratio,
        /// release, threshold and attack Indeterminate checks run over this list, while the Enable
        /// and group checks and the commands walk _channels directly.
        /// </summary>
        private ObservableCollection<CHuddleCompressor> _compressors;
        private View.Compressor _vChannel;
        /// <summary>
        /// The command fields start null. The matching public property builds each one on first
        /// access and reuses it afterwards.
        /// </summary>
        private ICommand _applyRefGainCommand;
        private ICommand _applyRefCompressorEnable;
        private ICommand _applyRefThresholdCommand;
        private ICommand _applyRefAttackCommand;
        private ICommand _applyRefRatioCommand;
        private ICommand _applyRefReleaseCommand;
        #endregion

        /// <summary>
        /// Radio-button state for the compressor group. None stands for 0, GroupN for the value N,
        /// and Null for any stored value outside 0 to 4.
        /// </summary>
        public enum ENullCompressorGroupStates
        {
            Null,
            None,
            Group1,
            Group2,
            Group3,
            Group4
        }

        /// <summary>
        /// The layout type is stored before InitializeContructor runs because the switch there
        /// chooses the view host from it. With the Dialog layout this constructor does not return
        /// until the modal dialog is closed.
        /// </summary>
        public HuddleCompressorVM(IPropertyBase propertyBase, UIElement adornedElement, UIElement adornedLocationElement, IWPropertyChannel reference, bool isAutoApply, EEditMode editMode, EExtendedPropertiesLayoutType layoutType = EExtendedPropertiesLayoutType.Adorner)
            : base(propertyBase, reference, isAutoApply, editMode)
        {            
            _layoutType = layoutType;
            InitializeContructor(adornedElement, adornedLocationElement);
        }

        /// <summary>
        /// Hooks the property base, gathers compressors and builds the view host. Channels whose
        /// room object is null or has no compressor are skipped, so _compressors can hold fewer
        /// items than _channels.
        /// </summary>
        private void InitializeContructor(UIElement adornedElement, UIElement adornedLocationElement)
        {            
            _propertyBase.PropertyChanged += propertyBase_PropertyChanged;
            
            _compressors = new ObservableCollection<CHuddleCompressor>();
            foreach (IWPropertyChannel channel in _channels)
            {
                // The null-conditional call gives null for a null channel, and the as cast gives
                // null for a room object without a compressor; both cases are skipped below.
                IHaveRHuddleCompressor haveComp = channel?.GetRoomRObject() as IHaveRHuddleCompressor;
                if (haveComp != null)
                {
                    _compressors.Add(haveComp.HuddleCompressor);
                    haveComp.HuddleCompressor.PropertyChanged += CHuddleCompressor_PropertyChanged;
                }
            }
            // CollectionChanged is hooked only after the initial adds. Hooking it first would
            // subscribe each initial compressor a second time through
            // _compressor_CollectionChanged and double every notification.
            _compressors.CollectionChanged += _compressor_CollectionChanged;

            _adornedUIElement = adornedElement;

            _vChannel = new View.Compressor();

            switch (_layoutType)
            {
                case EExtendedPropertiesLayoutType.Adorner:

                    // The view becomes the content of an adorner built from both elements and the
                    // two relative origins.
                    _propertyAdorner = new PropertyAdorner(adornedElement, adornedLocationElement, _vChannel, PropertyAdorner.ERelativeOrigin.BottomRight, PropertyAdorner.ERelativeOrigin.TopLeft);

                    // GetAdornerLayer returns null when no adorner layer exists above the element.
                    // In that case the adorner is created but never added, so nothing is shown.
                    AdornerLayer layer = AdornerLayer.GetAdornerLayer(_adornedUIElement);
                    if (layer != null)
                    {
                        layer.Add(_propertyAdorner);
                    }
                           
                    // Focus moves to the close button once the adorner has loaded, and the view's
                    // CompressorLostFocus event removes the adorner. As a result the adorner goes
                    // away once focus leaves the view.
                    _propertyAdorner.Loaded += _propertyAdorner_Loaded;
                    _vChannel.CompressorLostFocus += _vChannel_LostFocus;   
                    // Setting the DataContext lets the view's bindings resolve against this
                    // object's properties.
                    _vChannel.DataContext = this;
                    break;

                case EExtendedPropertiesLayoutType.Dialog:

                    // In the Dialog layout the view is placed in a PropertyDialog presenter and
                    // marked as not being an adorner.
                    PropertyDialog dlg = new PropertyDialog();
                    dlg.presenter.Content = _vChannel;

                    _vChannel.DataContext = this;
                    if (_vChannel != null)
                    {
                        ((IPropertyChannelView)_vChannel).IsAdorner = false;
                    }

                    // The three title checks run in order, and a later match overwrites an earlier
                    // one. If the property base matches none of them, the dialog keeps its own
                    // title. A group yields the resource title, the group name and the reference
                    // name in parentheses.
                    IPropertyGroup group = _propertyBase as IPropertyGroup;
                    if (group != null)
                    {
                        dlg.Title = string.Format("{0} {1} ({2})", Resources.CompressorDlgTitle, group.GroupName, Reference.Name);
                    }

                    IPropertyAdHocGroup adHocGroup = _propertyBase as IPropertyAdHocGroup;
                    if (adHocGroup != null)
                    {
                        dlg.Title = string.Format("{0} {1} ({2})", Resources.CompressorDlgTitle, Common.Properties.Resources.CombinedChannelLabel, Reference.Name);
                    }

                    IPropertyChannel channelGroup = _propertyBase as IPropertyChannel;
                    if (channelGroup != null)
                    {
                        dlg.Title = string.Format("{0} {1}", Resources.CompressorDlgTitle, Reference.Name);
                    }

                    // ShowDialog blocks until the dialog closes, so whoever constructs this object
                    // waits until the user is done.
                    dlg.ShowDialog();
                    break;

                // Any other layout builds an adorner without explicit origins. It does not add
                // that adorner to a layer, set the view's DataContext or wire the focus handlers.
                default:

                    _propertyAdorner = new PropertyAdorner(adornedElement, adornedLocationElement, _vChannel);
                    break;
            }
        }

        /// <summary>
        /// Detaches every handler this object added. The loop unsubscribes compressors hooked at
        /// construction and any added later through CollectionChanged alike.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _propertyBase.PropertyChanged -= propertyBase_PropertyChanged;
            _compressors.CollectionChanged -= _compressor_CollectionChanged;
            foreach (CHuddleCompressor comp in _compressors)
            {
                comp.PropertyChanged -= CHuddleCompressor_PropertyChanged;
            }
        }

        /// <summary>
        /// Only Name and LiveStatus are forwarded to the view under the same names; other
        /// property-base changes are ignored here.
        /// </summary>
        private void propertyBase_PropertyChanged(object sender, PropertyChangedEventArgs e)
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

        private void _compressor_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // NewItems and OldItems are null for changes that neither add nor remove, such as
            // Reset, so both are checked. A Reset therefore leaves existing subscriptions in
            // place.
            if (e.NewItems != null)
            {
                foreach (CHuddleCompressor comp in e.NewItems)
                {
                    comp.PropertyChanged += CHuddleCompressor_PropertyChanged;
                }
            }

            if (e.OldItems != null)
            {
                foreach (CHuddleCompressor comp in e.OldItems)
                {
                    comp.PropertyChanged -= CHuddleCompressor_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Re-raises each compressor change under the view-model name plus its Indeterminate
        /// companion, so both the reference value and the mixed-value marker refresh. For example,
        /// a Gain change on any compressor raises Gain and GainIndeterminate.
        /// </summary>
        private void CHuddleCompressor_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Set before raising so that any setter the view calls during these notifications
            // skips its write; it is cleared again once the notifications have been raised.
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "Enable":
                    RaisePropertyChanged("Enable");
                    RaisePropertyChanged("CompressorEnableIndeterminate");
                    break;

                case "Gain":
                    RaisePropertyChanged("Gain");
                    RaisePropertyChanged("GainIndeterminate");
                    break;

                case "Threshold":
                    RaisePropertyChanged("Threshold");
                    RaisePropertyChanged("ThresholdIndeterminate");
                    break;

                case "Release":
                    RaisePropertyChanged("Release");
                    RaisePropertyChanged("ReleaseIndeterminate");
                    break;

                case "CompressorRatio":
                    RaisePropertyChanged("CompressorRatio");
                    RaisePropertyChanged("CompressorRatioIndeterminate");
                    break;

                case "Attack":
                    RaisePropertyChanged("Attack");
                    RaisePropertyChanged("AttackIndeterminate");
                    break;

                // A group change also refreshes the radio-button state, which is derived from
                // CompressorGroup.
                case "CompressorGroup":
                    RaisePropertyChanged("CompressorGroup");
                    RaisePropertyChanged("SelectedCompressorGroupRadioButton");
                    RaisePropertyChanged("CompressorGroupIndeterminate");
                    break;

                // An empty property name tells WPF bindings that every property may have changed,
                // so one whole-compressor change refreshes all bindings at once.
                case "Compressor":
                    RaisePropertyChanged(string.Empty);
                    break;

                // Any other property name throws from inside the handler, and the exception
                // reaches whoever raised the compressor's PropertyChanged.
                default:
                    throw new NotImplementedException("There are parts of the compressor we are not handling changes for.");
            }
            _remoteChange = false;
        }

        private void _propertyAdorner_Loaded(object sender, RoutedEventArgs e)
        {
            // Focus is queued at Input priority instead of being set inside Loaded. It therefore
            // runs only after the dispatcher has finished the higher-priority work already
            // pending, such as layout.
            _propertyAdorner.Dispatcher.BeginInvoke(DispatcherPriority.Input,
                                            new ThreadStart(() => { _vChannel.buttonClose.Focus(); }));
        }

        private void _vChannel_LostFocus(object sender, RoutedEventArgs e)
        {
            // Removes the adorner from the adorned element, which takes the view off the screen.
            PropertyAdorner.RemovePropertyAdorner(_adornedUIElement);
        }
        
        #region Properties
                
        public View.Compressor ViewChannel
        {
            get
            {
                return _vChannel;
            }
        }

        /// <summary>
        /// Reads the reference channel's gain. The setter writes through SetGroupGain for a group
        /// in a non-Normal edit mode. In every other case it writes to all compressors when
        /// IsAutoApply is set, or only to the reference when it is not.
        /// </summary>
        public decimal Gain
        {
            get { return RefGain(); }
            set
            {
                // Skips the write when the call arrives during a compressor-change notification.
                if (_remoteChange == false)
                {
                    if (_propertyType == EPropertyType.Group)
                    {
                        if (EditMode != EEditMode.Normal)
                        {
                            SetGroupGain(value);
                        }
                        else
                        {

                            if (IsAutoApply)
                            {
                                SetCommonGain(value);
                            }
                            else
                            {
                                SetReferenceGain(value);
                            }
                        }
                    }
                    else
                    {
                        if (IsAutoApply)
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
        }

        /// <summary>
        /// Every channel shows the reference compressor's gain even when the channels differ;
        /// GainIndeterminate is what signals the difference.
        /// </summary>
        decimal RefGain()
        {
            var refComp = Reference?.GetRoomRObject() as IHaveRHuddleCompressor;
            return refComp.HuddleCompressor.Gain;
        }

        /// <summary>
        /// Writes the same value to each gathered compressor. Any PropertyChanged raised by those
        /// assignments comes back through CHuddleCompressor_PropertyChanged.
        /// </summary>
        void SetCommonGain(decimal value)
        {
            foreach (CHuddleCompressor comp in _compressors)
            {
                comp.Gain = value;
            }
        }

        void SetReferenceGain(decimal value)
        {
            var refComp = Reference?.GetRoomRObject() as IHaveRHuddleCompressor;
            refComp.HuddleCompressor.Gain = value;
        }

        /// <summary>
        /// Tags the reference compressor with this group's name and ID only while the gain is
        /// written, then resets the tag to an empty name and ID 0. The value must be assigned while
        /// the tag is set, and the reset leaves later non-group writes untagged.
        /// </summary>
        void SetGroupGain(decimal value)
        {
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.Gain = value;
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.GroupID = 0;
        }

        /// <summary>
        /// Gain slider range is 0 to 20 in steps of 0.5, shown with one decimal. That gives 41
        /// positions, with a tick every 2.
        /// </summary>
        public decimal Gain_Min { get { return (decimal)0f; } }
        public decimal Gain_Max { get { return (decimal)20f; } }
        public decimal Gain_Increment { get { return (decimal)0.5; } }
        public string Gain_FormatString { get { return "F1"; } }
        public double Gain_TickFrequency { get { return 2.0; } }

        public bool GainIndeterminate { get { return GetGainIndeterminate(); } }

        /// <summary>
        /// Takes the first compressor's gain as the baseline and returns true at the first
        /// compressor that differs; the first item always compares equal to itself. With gains 3.0,
        /// 3.0 and 4.5 it returns true at the third, and with no compressors it returns false.
        /// </summary>
        bool GetGainIndeterminate()
        {
            bool isFirst = true;
            decimal val = 0;
            foreach (CHuddleCompressor comp in _compressors)
            {
                if (isFirst)
                {
                    val = comp.Gain;
                    isFirst = false;
                }
                if (comp.Gain != val)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the reference compressor's byte Enable through ByteToBool. Writes follow the same
        /// routing as Gain and convert with BoolToByte.
        /// </summary>
        public bool? Enable
        {
            get
            {
                return RefEnable();
            }
            set
            {
                if (_remoteChange == false)
                {
                    if (_propertyType == EPropertyType.Group)
                    {
                        if (EditMode != EEditMode.Normal)
                        {
                            SetGroupEnable(value);
                        }
                        else
                        {
                            if (IsAutoApply)
                            {
                                SetCommonEnable(value);
                            }
                            else
                            {
                                SetReferenceEnable(value);
                            }
                        }
                    }
                    else
                    {
                        if (IsAutoApply)
                        {
                            SetCommonEnable(value);
                        }
                        else
                        {
                            SetReferenceEnable(value);
                        }
                    }

                    // Raised only after a local write, because it sits inside the _remoteChange
                    // check.
                    RaisePropertyChanged("EnableIndeterminate");
                }
            }
        }

        bool? RefEnable()
        {
            return Helpers.Common.ByteToBool((Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.Enable);
        }

        void SetCommonEnable(bool? value)
        {
            foreach (CHuddleCompressor comp in _compressors)
            {
                comp.Enable = value.BoolToByte();
            }
        }

        void SetReferenceEnable(bool? value)
        {
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.Enable = value.BoolToByte();
        }

        /// <summary>
        /// Same tag, write and reset sequence as SetGroupGain, here setting the ID before the name.
        /// </summary>
        void SetGroupEnable(bool? value)
        {
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.Enable = value.BoolToByte();
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.GroupName = string.Empty;            
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.GroupID = 0;
        }

        public bool CompressorEnableIndeterminate { get { return GetCompressorEnableIndeterminate(); } }

        /// <summary>
        /// Compares the Enable byte of each channel in _channels rather than in _compressors,
        /// casting each room object directly, with the first channel as the baseline. With states
        /// 1, 1 and 0 it returns true at the third channel.
        /// </summary>
        bool GetCompressorEnableIndeterminate()
        {
            bool isFirst = true;
            byte lastState = 0;
            foreach (IWPropertyChannel c in _channels)
            {
                IHaveRHuddleCompressor channel = (IHaveRHuddleCompressor)c?.GetRoomRObject();
                if (isFirst)
                {
                    lastState = channel.HuddleCompressor.Enable;
                    isFirst = false;
                }
                if (channel.HuddleCompressor.Enable != lastState)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Ratio routing matches Gain, and the byte is read from and written to the compressor
        /// unchanged.
        /// </summary>
        public byte CompressorRatio
        {
            get
            {
                return RefCompressorRatio();
            }
            set
            {
                if (_remoteChange == false)
                {
                    if (_propertyType == EPropertyType.Group)
                    {
                        if (EditMode != EEditMode.Normal)
                        {
                            SetGroupCompressorRatio(value);
                        }
                        else
                        {

                            if (IsAutoApply)
                            {
                                SetCommonCompressorRatio(value);
                            }
                            else
                            {
                                SetReferenceCompressorRatio(value);
                            }
                        }
                    }
                    else
                    {
                        if (IsAutoApply)
                        {
                            SetCommonCompressorRatio(value);
                        }
                        else
                        {
                            SetReferenceCompressorRatio(value);
                        }
                    }
                }
            }
        }

        byte RefCompressorRatio()
        {
            return (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.CompressorRatio;
        }

        void SetCommonCompressorRatio(byte value)
        {
            foreach (CHuddleCompressor comp in _compressors)
            {
                comp.CompressorRatio = value;
            }
        }

        void SetReferenceCompressorRatio(byte value)
        {
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.CompressorRatio = value;
        }

        /// <summary>
        /// Same tag, write and reset sequence as the other group setters, applied to the ratio.
        /// </summary>
        void SetGroupCompressorRatio(byte value)
        {
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.CompressorRatio = value;
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.GroupID = 0;
        }

        /// <summary>
        /// Ratio slider covers the whole numbers 1 to 20, with one step and one tick per value and
        /// no decimals.
        /// </summary>
        public ushort CompressorRatio_Min { get { return 1; } }
        public ushort CompressorRatio_Max { get { return 20; } }
        public ushort CompressorRatio_Increment { get { return 1; } }
        public double CompressorRatio_TickFrequency { get { return 1.0; } }
        public string CompressorRatio_FormatString { get { return "F0"; } }

        public bool CompressorRatioIndeterminate { get { return GetCompressorRatioIndeterminate(); } }

        /// <summary>
        /// Same first-as-baseline scan as GetGainIndeterminate; the byte ratios are widened to
        /// decimal for the comparison.
        /// </summary>
        bool GetCompressorRatioIndeterminate()
        {
            bool isFirst = true;
            decimal val = 0;
            foreach (CHuddleCompressor comp in _compressors)
            {
                if (isFirst)
                {
                    val = comp.CompressorRatio;
                    isFirst = false;
                }
                if (comp.CompressorRatio != val)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Release routing matches Gain; the ushort value passes through unchanged.
        /// </summary>
        public ushort Release
        {
            get
            {
                return RefRelease();
            }
            set
            {
                if (_remoteChange == false)
                {
                    if (_propertyType == EPropertyType.Group)
                    {
                        if (EditMode != EEditMode.Normal)
                        {
                            SetGroupRelease(value);
                        }
                        else
                        {

                            if (IsAutoApply)
                            {
                                SetCommonRelease(value);
                            }
                            else
                            {
                                SetReferenceRelease(value);
                            }
                        }
                    }
                    else
                    {
                        if (IsAutoApply)
                        {
                            SetCommonRelease(value);
                        }
                        else
                        {
                            SetReferenceRelease(value);
                        }
                    }
                }
            }
        }

        ushort RefRelease()
        {
            return (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.Release;
        }

        void SetCommonRelease(ushort value)
        {
            foreach (CHuddleCompressor comp in _compressors)
            {
                comp.Release = value;
            }
        }

        void SetReferenceRelease(ushort value)
        {
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.Release = value;
        }

        /// <summary>
        /// Same tag, write and reset sequence as the other group setters, applied to release.
        /// </summary>
        void SetGroupRelease(ushort value)
        {
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.Release = value;
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.GroupID = 0;
        }

        /// <summary>
        /// Release slider runs from 100 to 2000 in steps of 1. Ticks every 100 split its 1900-wide
        /// span into 19 intervals.
        /// </summary>
        public ushort Release_Min { get { return 100; } }
        public ushort Release_Max { get { return 2000; } }
        public ushort Release_Increment { get { return 1; } }
        public double Release_TickFrequency { get { return 100.0; } }
        public string Release_FormatString { get { return "F0"; } }

        public bool ReleaseIndeterminate { get { return GetReleaseIndeterminate(); } }

        /// <summary>
        /// Same first-as-baseline scan over _compressors, here comparing release values.
        /// </summary>
        bool GetReleaseIndeterminate()
        {
            bool isFirst = true;
            decimal val = 0;
            foreach (CHuddleCompressor comp in _compressors)
            {
                if (isFirst)
                {
                    val = comp.Release;
                    isFirst = false;
                }
                if (comp.Release != val)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Threshold routing matches Gain, and it is the only setting besides Gain held as a
        /// decimal.
        /// </summary>
        public decimal Threshold
        {
            get
            {
                return RefThreshold();
            }
            set
            {
                if (_remoteChange == false)
                {
                    if (_propertyType == EPropertyType.Group)
                    {
                        if (EditMode != EEditMode.Normal)
                        {
                            SetGroupThreshold(value);
                        }
                        else
                        {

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
                    else
                    {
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
        }

        decimal RefThreshold()
        {
            return (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.Threshold;
        }

        void SetCommonThreshold(decimal value)
        {
            foreach (CHuddleCompressor comp in _compressors)
            {
                comp.Threshold = value;
            }
        }

        void SetReferenceThreshold(decimal value)
        {
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.Threshold = value;
        }

        /// <summary>
        /// Same tag, write and reset sequence as the other group setters, applied to the threshold.
        /// </summary>
        void SetGroupThreshold(decimal value)
        {
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.Threshold = value;
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.GroupID = 0;
        }

        /// <summary>
        /// Threshold slider runs from -60 to 20 in whole steps, which is 81 values. Ticks every 4
        /// split its 80-wide span into 20 intervals.
        /// </summary>
        public decimal Threshold_Min { get { return (decimal)-60f; } }
        public decimal Threshold_Max { get { return (decimal)20f; } }
        public decimal Threshold_Increment { get { return (decimal)1f; } }
        public double Threshold_TickFrequency { get { return 4.0; } }
        public string Threshold_FormatString { get { return "F0"; } }

        public bool ThresholdIndeterminate { get { return GetThresholdIndeterminate(); } }

        /// <summary>
        /// Same first-as-baseline scan over _compressors, here comparing thresholds.
        /// </summary>
        bool GetThresholdIndeterminate()
        {
            bool isFirst = true;
            decimal val = 0;
            foreach (CHuddleCompressor comp in _compressors)
            {
                if (isFirst)
                {
                    val = comp.Threshold;
                    isFirst = false;
                }
                if (comp.Threshold != val)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Attack routing matches Gain, and the ushort passes through unchanged.
        /// </summary>
        public ushort Attack
        {
            get
            {
                return RefAttack();
            }
            set
            {
                if (_remoteChange == false)
                {
                    if (_propertyType == EPropertyType.Group)
                    {
                        if (EditMode != EEditMode.Normal)
                        {
                            SetGroupAttack(value);
                        }
                        else
                        {

                            if (IsAutoApply)
                            {
                                SetCommonAttack(value);
                            }
                            else
                            {
                                SetReferenceAttack(value);
                            }
                        }
                    }
                    else
                    {
                        if (IsAutoApply)
                        {
                            SetCommonAttack(value);
                        }
                        else
                        {
                            SetReferenceAttack(value);
                        }
                    }
                }
            }
        }

        ushort RefAttack()
        {
            return (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.Attack;
        }

        void SetCommonAttack(ushort value)
        {
            foreach (CHuddleCompressor comp in _compressors)
            {
                comp.Attack = value;
            }
        }

        void SetReferenceAttack(ushort value)
        {
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.Attack = value;
        }

        /// <summary>
        /// Same tag, write and reset sequence as the other group setters, applied to attack.
        /// </summary>
        void SetGroupAttack(ushort value)
        {
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.Attack = value;
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.GroupID = 0;
        }

        /// <summary>
        /// Attack slider runs from 0 to 100 in whole steps, with ticks every 5 giving 20 intervals.
        /// </summary>
        public ushort Attack_Min { get { return 0; } }
        public ushort Attack_Max { get { return 100; } }
        public ushort Attack_Increment { get { return 1; } }
        public double Attack_TickFrequency { get { return 5.0; } }
        public string Attack_FormatString { get { return "F0"; } }

        public bool AttackIndeterminate { get { return GetAttackIndeterminate(); } }

        /// <summary>
        /// Same first-as-baseline scan over _compressors, here comparing attack values.
        /// </summary>
        bool GetAttackIndeterminate()
        {
            bool isFirst = true;
            decimal val = 0;
            foreach (CHuddleCompressor comp in _compressors)
            {
                if (isFirst)
                {
                    val = comp.Attack;
                    isFirst = false;
                }
                if (comp.Attack != val)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the same routing as the other settings. CompressorGroupIndeterminate sits outside
        /// the _remoteChange check, so it is raised on every set, including a set whose write was
        /// skipped.
        /// </summary>
        public byte CompressorGroup
        {
            get
            {
                return RefCompressorGroup();
            }
            set
            {
                if (_remoteChange == false)
                {
                    if (_propertyType == EPropertyType.Group)
                    {
                        if (EditMode != EEditMode.Normal)
                        {
                            SetGroupCompressorGroup(value);
                        }
                        else
                        {

                            if (IsAutoApply)
                            {
                                SetCommonCompressorGroup(value);
                            }
                            else
                            {
                                SetReferenceCompressorGroup(value);
                            }
                        }
                    }
                    else
                    {
                        if (IsAutoApply)
                        {
                            SetCommonCompressorGroup(value);
                        }
                        else
                        {
                            SetReferenceCompressorGroup(value);
                        }
                    }
                }

                RaisePropertyChanged("CompressorGroupIndeterminate");
            }
        }

        byte RefCompressorGroup()
        {
            return (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.CompressorGroup;
        }

        void SetCommonCompressorGroup(byte value)
        {
            foreach (CHuddleCompressor comp in _compressors)
            {
                comp.CompressorGroup = value;
            }
        }

        /// <summary>
        /// Same tag, write and reset sequence as the other group setters, applied to the compressor
        /// group byte.
        /// </summary>
        void SetGroupCompressorGroup(byte value)
        {
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.CompressorGroup = value;
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.GroupID = 0;
        }

        void SetReferenceCompressorGroup(byte value)
        {
            (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.CompressorGroup = value;
        }

        /// <summary>
        /// Maps the reference group byte to a radio state: 0 to None, 1 to 4 to Group1 to Group4,
        /// and any other value, such as 7, to Null. Setting Null matches no case and leaves the
        /// group unchanged. The other states write through CompressorGroup and so follow its
        /// routing.
        /// </summary>
        public ENullCompressorGroupStates SelectedCompressorGroupRadioButton
        {
            get
            {
                switch (CompressorGroup)
                {
                    case 0:
                        return ENullCompressorGroupStates.None;
                    case 1:
                        return ENullCompressorGroupStates.Group1;
                    case 2:
                        return ENullCompressorGroupStates.Group2;
                    case 3:
                        return ENullCompressorGroupStates.Group3;
                    case 4:
                        return ENullCompressorGroupStates.Group4;
                    default:
                        return ENullCompressorGroupStates.Null;
                }
            }
            set
            {
                switch (value)
                {
                    case ENullCompressorGroupStates.None:
                        CompressorGroup = 0;
                        break;
                    case ENullCompressorGroupStates.Group1:
                        CompressorGroup = 1;
                        break;
                    case ENullCompressorGroupStates.Group2:
                        CompressorGroup = 2;
                        break;
                    case ENullCompressorGroupStates.Group3:
                        CompressorGroup = 3;
                        break;
                    case ENullCompressorGroupStates.Group4:
                        CompressorGroup = 4;
                        break;
                }
            }
        }

        public bool CompressorGroupIndeterminate { get { return GetCompressorGroupIndeterminate(); } }

        /// <summary>
        /// Same channel scan as GetCompressorEnableIndeterminate, here comparing the
        /// CompressorGroup bytes.
        /// </summary>
        bool GetCompressorGroupIndeterminate()
        {
            bool isFirst = true;
            byte lastState = 0;
            foreach (IWPropertyChannel c in _channels)
            {
                IHaveRHuddleCompressor channel = (IHaveRHuddleCompressor)c?.GetRoomRObject();
                if (isFirst)
                {
                    lastState = channel.HuddleCompressor.CompressorGroup;
                    isFirst = false;
                }
                if (channel.HuddleCompressor.CompressorGroup != lastState)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The delay members return fixed values and their setters discard input. With
        /// IsDelayVisible and both delay Indeterminate flags false, bindings to them always show
        /// the same state.
        /// </summary>
        public bool IsDelayVisible { get { return false; } }

        public bool? DelayEnable
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        public decimal DelayTiming
        {
            get
            {
                return (decimal)0f;
            }
            set
            {
            }
        }

        public decimal DelayTiming_Min { get { return (decimal)0f; } }
        public decimal DelayTiming_Max { get { return (decimal)20f; } }
        public decimal DelayTiming_Increment { get { return (decimal)1f; } }
        public string DelayTiming_FormatString { get { return "F1"; } }

        public bool DelayEnableIndeterminate { get { return false; } }

        public bool DelayTimingIndeterminate { get { return false; } }
        #endregion

        #region Commands

        /// <summary>
        /// Built on first access and cached. The RelayCommand wraps the execute and can-execute
        /// methods below.
        /// </summary>
        public ICommand ApplyReGainCommand
        {
            get
            {
                if (_applyRefGainCommand == null)
                {
                    _applyRefGainCommand = new RelayCommand(param => ExecuteApplyRefGainCommand(param), param => CanApplyRefGainCommand(param));
                }
                return _applyRefGainCommand;
            }
        }
        /// <summary>
        /// Copies the reference compressor's gain to each channel, re-reading the reference on
        /// every pass. Each channel's room object is cast directly to IHaveRHuddleCompressor, so a
        /// channel already equal to the reference simply receives the same value.
        /// </summary>
        private void ExecuteApplyRefGainCommand(Object e)
        {
            foreach (IWPropertyChannel channel in _channels)
            {
                ((IHaveRHuddleCompressor)channel?.GetRoomRObject()).HuddleCompressor.Gain = ((IHaveRHuddleCompressor)Reference?.GetRoomRObject()).HuddleCompressor.Gain;
            }
        }
        /// <summary>
        /// Available only with two or more channels; with zero or one channel the command is
        /// disabled.
        /// </summary>
        public bool CanApplyRefGainCommand(object e)
        {
            return _channels.Count > 1;
        }

        /// <summary>
        /// Same lazy, cached construction as ApplyReGainCommand, here for the Enable setting.
        /// </summary>
        public ICommand ApplyRefCompressorEnable
        {
            get
            {
                if (_applyRefCompressorEnable == null)
                {
                    _applyRefCompressorEnable = new RelayCommand(param => ExecuteApplyRefCompressorEnable(param), param => CanApplyRefCompressorEnable(param));
                }
                return _applyRefCompressorEnable;
            }
        }
        /// <summary>
        /// Copies the raw Enable byte from the reference to each channel, with no bool conversion
        /// involved.
        /// </summary>
        private void ExecuteApplyRefCompressorEnable(Object e)
        {
            foreach (IWPropertyChannel channel in _channels)
            {
                ((IHaveRHuddleCompressor)channel?.GetRoomRObject()).HuddleCompressor.Enable = ((IHaveRHuddleCompressor)Reference?.GetRoomRObject()).HuddleCompressor.Enable;
            }
        }
        /// <summary>
        /// Same two-or-more channel condition as the gain command.
        /// </summary>
        public bool CanApplyRefCompressorEnable(object e)
        {
            return _channels.Count > 1;
        }

        /// <summary>
        /// Same lazy, cached construction, here for the threshold.
        /// </summary>
        public ICommand ApplyRefThresholdCommand
        {
            get
            {
                if (_applyRefThresholdCommand == null)
                {
                    _applyRefThresholdCommand = new RelayCommand(param => ExecuteApplyRefThresholdCommand(param), param => CanApplyRefThresholdCommand(param));
                }
                return _applyRefThresholdCommand;
            }
        }
        /// <summary>
        /// Copies the reference threshold to each channel through the same direct cast.
        /// </summary>
        private void ExecuteApplyRefThresholdCommand(Object e)
        {
            foreach (IWPropertyChannel channel in _channels)
            {
                ((IHaveRHuddleCompressor)channel?.GetRoomRObject()).HuddleCompressor.Threshold = ((IHaveRHuddleCompressor)Reference?.GetRoomRObject()).HuddleCompressor.Threshold;
            }
        }
        public bool CanApplyRefThresholdCommand(object e)
        {
            return _channels.Count > 1;
        }

        /// <summary>
        /// Same lazy, cached construction, here for attack.
        /// </summary>
        public ICommand ApplyRefAttackCommand
        {
            get
            {
                if (_applyRefAttackCommand == null)
                {
                    _applyRefAttackCommand = new RelayCommand(param => ExecuteApplyRefAttackCommand(param), param => CanApplyRefAttackCommand(param));
                }
                return _applyRefAttackCommand;
            }
        }
        /// <summary>
        /// Copies the reference attack value to each channel.
        /// </summary>
        private void ExecuteApplyRefAttackCommand(Object e)
        {
            foreach (IWPropertyChannel channel in _channels)
            {
                ((IHaveRHuddleCompressor)channel?.GetRoomRObject()).HuddleCompressor.Attack = ((IHaveRHuddleCompressor)Reference?.GetRoomRObject()).HuddleCompressor.Attack;
            }
        }
        public bool CanApplyRefAttackCommand(object e)
        {
            return _channels.Count > 1;
        }

        /// <summary>
        /// Same lazy, cached construction, here for the ratio.
        /// </summary>
        public ICommand ApplyRefRatioCommand
        {
            get
            {
                if (_applyRefRatioCommand == null)
                {
                    _applyRefRatioCommand = new RelayCommand(param => ExecuteApplyRefRatioCommand(param), param => CanApplyRefRatioCommand(param));
                }
                return _applyRefRatioCommand;
            }
        }
        /// <summary>
        /// Copies the reference ratio byte to each channel unchanged.
        /// </summary>
        private void ExecuteApplyRefRatioCommand(Object e)
        {
            foreach (IWPropertyChannel channel in _channels)
            {
                ((IHaveRHuddleCompressor)channel?.GetRoomRObject()).HuddleCompressor.CompressorRatio = ((IHaveRHuddleCompressor)Reference?.GetRoomRObject()).HuddleCompressor.CompressorRatio;
            }
        }
        public bool CanApplyRefRatioCommand(object e)
        {
            return _channels.Count > 1;
        }

        /// <summary>
        /// Same lazy, cached construction, here for release.
        /// </summary>
        public ICommand ApplyRefReleaseCommand
        {
            get
            {
                if (_applyRefReleaseCommand == null)
                {
                    _applyRefReleaseCommand = new RelayCommand(param => ExecuteApplyRefReleaseCommand(param), param => CanApplyRefReleaseCommand(param));
                }
                return _applyRefReleaseCommand;
            }
        }
        /// <summary>
        /// Copies the reference release value to each channel.
        /// </summary>
        private void ExecuteApplyRefReleaseCommand(Object e)
        {
            foreach (IWPropertyChannel channel in _channels)
            {
                ((IHaveRHuddleCompressor)channel?.GetRoomRObject()).HuddleCompressor.Release = ((IHaveRHuddleCompressor)Reference?.GetRoomRObject()).HuddleCompressor.Release;
            }
        }
        /// <summary>
        /// Like every apply-from-reference command here, it needs more than one channel.
        /// </summary>
        public bool CanApplyRefReleaseCommand(object e)
        {
            return _channels.Count > 1;
        }

        #endregion
    }
}

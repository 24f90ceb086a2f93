/*
 * Presents one set of audio compressor settings for one or more channels and sends edits back to
 * their compressor objects. The constructor collects the compressor of each channel whose room
 * object offers one and listens to their change notifications. It then shows the Compressor view
 * either as an adorner over a UI element or inside a modal dialog. Each setting has a getter that
 * reads the reference channel and a setter that writes to a group-stamped reference, to every
 * collected compressor, or to the reference alone. Each setting also has fixed range and format
 * properties and a flag that is true when the compressors disagree. Compressor changes are
 * re-raised as view-model notifications while a flag stops the setters from writing them back, and
 * a set of commands copies one setting from the reference channel to all channels.
 */
using Common;
using PropertyChannels.View;
using PropertyChannels.Helpers;
using PropertyChannels.Enumerations;
using PropertyChannels.Interfaces;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using PropertyChannels.Properties;
using RmrProtocol_V10;
using static PropertyChannels.Helpers.PropertyAdorner;
using System.Windows;
using System.Windows.Documents;
using System.Threading;
using System.Windows.Threading;

namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// Represents the Compressor parameters view model. To be used with the CompressorVCBinding template.
    /// </summary>
    public class CompressorVM : ExtendedPropertiesBaseVM
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CompressorVM"/> class.
        /// </summary>
        /// <param name="propertyBase">The property base.</param>
        /// <param name="adornedElement">The adorned element.</param>
        /// <param name="adornedLocationElement">The adorned location element.</param>
        /// <param name="reference">The reference.</param>
        /// <param name="isAutoApply">if set to <c>true</c> [is automatic application].</param>
        /// <param name="editMode">The edit mode.</param>
        public CompressorVM(IPropertyBase propertyBase, UIElement adornedElement, UIElement adornedLocationElement, IWPropertyChannel reference, bool isAutoApply, EEditMode editMode, EExtendedPropertiesLayoutType layoutType = EExtendedPropertiesLayoutType.Adorner) :
            base(propertyBase, reference, isAutoApply, editMode)
        {
            // The layout type is stored before InitializeContructor runs because its switch reads
            // _layoutType to choose between the adorner, dialog and default hosting paths.
            _layoutType = layoutType;
            InitializeContructor(adornedElement, adornedLocationElement);
        }
        #endregion

        #region Private Variables

        /// <summary>
        /// Hosts the view over the adorned element. It is created in the Adorner and default
        /// layouts and stays null in the Dialog layout.
        /// </summary>
        private PropertyAdorner _propertyAdorner;
        /// <summary>
        /// True only while CCompressor_PropertyChanged is forwarding a compressor change. Every
        /// setting setter checks it and skips its write, so values that bindings push back while
        /// refreshing are not written to the compressors a second time.
        /// </summary>
        private bool _remoteChange = false;
        /// <summary>
        /// Compressors of each channel whose room object implements IHaveRCompressor, in channel
        /// order. The Common setters and most indeterminate checks iterate this list, so it decides
        /// which compressors an auto-applied edit reaches.
        /// </summary>
        private ObservableCollection<CCompressor> _compressors;
        /// <summary>
        /// The single view instance for this view model. Every layout hosts this same object, and
        /// its DataContext is set to this view model in the Adorner and Dialog layouts.
        /// </summary>
        private View.Compressor _vChannel;
        #endregion

        #region Initializer

        /// <summary>
        /// Initializes the contructor.
        /// </summary>
        /// <param name="adornedElement">The adorned element.</param>
        /// <param name="adornedLocationElement">The adorned location element.</param>
        private void InitializeContructor(UIElement adornedElement, UIElement adornedLocationElement)
        {
            // Name and LiveStatus changes on the property base are re-raised from this view model
            // by propertyBase_PropertyChanged. Dispose detaches this handler again.
            this._propertyBase.PropertyChanged += new PropertyChangedEventHandler(propertyBase_PropertyChanged);

            _compressors = new ObservableCollection<CCompressor>();

            // A null channel is passed over by the null-conditional call, and a room object
            // without a compressor is left out. As a result _compressors can be shorter than
            // _channels, and it stays empty when no channel matches.
            foreach (IWPropertyChannel channel in _channels)
            {
                if (channel?.GetRoomRObject() is IHaveRCompressor compressorChannel)
                {
                    _compressors.Add(compressorChannel.Compressor);
                    // These compressors are subscribed by hand because they are added before the
                    // CollectionChanged handler below is attached, so that handler never sees
                    // them.
                    compressorChannel.Compressor.PropertyChanged += CCompressor_PropertyChanged;
                }
            }

            // From here on, compressors added to or removed from the collection get their
            // PropertyChanged subscription added or removed by _compressor_CollectionChanged.
            _compressors.CollectionChanged += new NotifyCollectionChangedEventHandler(_compressor_CollectionChanged);

            _adornedUIElement = adornedElement;

            // One view is created per view model, and the layout chosen below decides only where
            // it is hosted.
            _vChannel = new View.Compressor();

            switch (_layoutType)
            {
                case EExtendedPropertiesLayoutType.Adorner:
                    {
                        // The adorner positions the view relative to the located element, using
                        // BottomRight as one origin and TopLeft as the other.
                        _propertyAdorner = new PropertyAdorner(adornedElement, adornedLocationElement, _vChannel, ERelativeOrigin.BottomRight, ERelativeOrigin.TopLeft);
                        // GetAdornerLayer returns null when no adorner layer exists above the
                        // element. In that case the adorner is created and wired but never added
                        // to a layer, so it is not shown.
                        AdornerLayer layer = AdornerLayer.GetAdornerLayer(_adornedUIElement);
                        if (layer != null)
                        {
                            layer.Add(_propertyAdorner);
                        }
                        // Once the adorner has loaded, keyboard focus moves to the close button.
                        // When the view raises CompressorLostFocus, the adorner is removed from
                        // the adorned element.
                        _propertyAdorner.Loaded += _propertyAdorner_Loaded;
                        _vChannel.CompressorLostFocus += _vChannel_LostFocus;
                        _vChannel.DataContext = this;
                    }
                    break;
                case EExtendedPropertiesLayoutType.Dialog:
                    {
                        // The view is placed in the dialog's presenter. Because ShowDialog blocks,
                        // the constructor does not return until the user closes the dialog.
                        PropertyDialog dialog = new PropertyDialog();
                        dialog.presenter.Content = _vChannel;
                        _vChannel.DataContext = this;

                        if (_vChannel != null)
                        {
                            (_vChannel as IPropertyChannelView).IsAdorner = false;
                        }
                        // The three title checks run one after another and each overwrites the
                        // title. If the property base implements more than one of these
                        // interfaces, the last match, IPropertyChannel, decides the title.
                        if (_propertyBase is IPropertyGroup)
                        {
                            dialog.Title = string.Format("{0} {1} ({2})", Properties.Resources.CompressorDlgTitle, (_propertyBase as IPropertyGroup).GroupName, Reference.Name);
                        }
                        if (_propertyBase is IPropertyAdHocGroup)
                        {
                            dialog.Title = string.Format("{0} {1} ({2})", Properties.Resources.CompressorDlgTitle, Common.Properties.Resources.CombinedChannelLabel, Reference.Name);
                        }
                        if (_propertyBase is IPropertyChannel)
                        {
                            dialog.Title = string.Format("{0} {1}", Properties.Resources.CompressorDlgTitle, Reference.Name);
                        }
                        dialog.ShowDialog();
                    }
                    break;
                default:
                    {
                        // Any other layout type builds the adorner with its default origins. It is
                        // not added to a layer here, and the Loaded and focus handlers are not
                        // attached.
                        _propertyAdorner = new PropertyAdorner(adornedElement, adornedLocationElement, _vChannel);
                    }
                    break;
            }



        }

        protected override void Dispose(bool disposing)
        {
            // Base disposal runs first, then every subscription made in InitializeContructor and
            // by the collection handler is removed. A newly created delegate for the same method
            // and target compares equal to the original, so removing a new handler instance
            // detaches the one added earlier.
            base.Dispose(disposing);
            this._propertyBase.PropertyChanged -= new PropertyChangedEventHandler(propertyBase_PropertyChanged);
            this._compressors.CollectionChanged -= new NotifyCollectionChangedEventHandler(_compressor_CollectionChanged);
            // Unsubscribes each compressor still held in the list, which covers both the ones
            // subscribed by hand in the constructor and any added later through the collection.
            foreach (CCompressor compressor in _compressors)
            {
                compressor.PropertyChanged -= CCompressor_PropertyChanged;
            }
        }
        /// <summary>
        /// Only Name and LiveStatus are forwarded under the same names. Any other property name
        /// raised by the property base is ignored.
        /// </summary>
        private void propertyBase_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Name":
                    {
                        RaisePropertyChanged("Name");
                    }
                    break;
                case "LiveStatus":
                    {
                        RaisePropertyChanged("LiveStatus");
                    }
                    break;
            }
        }

        /// <summary>
        /// NewItems or OldItems can be null depending on the collection action, hence the separate
        /// null checks before each loop.
        /// </summary>
        private void _compressor_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
                foreach (CCompressor compressor in e.NewItems)
                {
                    compressor.PropertyChanged += CCompressor_PropertyChanged;
                }

            if (e.OldItems != null)
                foreach (CCompressor compressor in e.OldItems)
                {
                    compressor.PropertyChanged -= CCompressor_PropertyChanged;
                }
        }

        /// <summary>
        /// Maps each compressor property to the view-model property of the same name plus its
        /// indeterminate flag, so bindings re-read both the value and the mixed-state indicator. A
        /// name that is not listed throws NotImplementedException.
        /// </summary>
        private void CCompressor_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Raising these notifications can make bindings write values back through the setters.
            // While this flag is set, those setters do nothing, so the compressors are not written
            // to again.
            _remoteChange = true;
            switch (e.PropertyName)
            {
                // Enable refreshes the flag named CompressorEnableIndeterminate, which is the name
                // the Enable indeterminate property uses in this class.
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
                case "DelayEnable":
                    RaisePropertyChanged("DelayEnable");
                    RaisePropertyChanged("DelayEnableIndeterminate");
                    break;
                case "DelayTime":
                    RaisePropertyChanged("DelayTime");
                    RaisePropertyChanged("DelayTimeIndeterminate");
                    break;
                // A group change also refreshes SelectedCompressorGroupRadioButton, which is
                // derived from CompressorGroup and would otherwise show the old selection.
                case "CompressorGroup":
                    RaisePropertyChanged("CompressorGroup");
                    RaisePropertyChanged("SelectedCompressorGroupRadioButton");
                    RaisePropertyChanged("CompressorGroupIndeterminate");
                    break;
                case "Compressor":
                    // This signifies that the reference entire object has been changed
                    // This would come from the Ad-Hoc group editor. 
                    // All Compressor settings will need to be updated
                    // rasing empty string results in all setting being refreshed via binding
                    RaisePropertyChanged(string.Empty);
                    break;
                default:
                    throw new NotImplementedException("There are parts of the compressor we are not handling changes for.");
            }
            // The flag is cleared once the notifications have been raised, so later user edits
            // pass through the setters again.
            _remoteChange = false;
        }

        private void _propertyAdorner_Loaded(object sender, RoutedEventArgs e)
        {
            // Focus is requested asynchronously at Input priority on the adorner's dispatcher. It
            // therefore runs after this Loaded handler returns and after any dispatcher work
            // queued at a higher priority.
            _propertyAdorner.Dispatcher.BeginInvoke(DispatcherPriority.Input, new ThreadStart(delegate ()
            {
                _vChannel.buttonClose.Focus();
            }));
        }

        #endregion

        #region Private Members

        /// <summary>
        /// When focus leaves the view, the adorner attached to _adornedUIElement is removed through
        /// the PropertyAdorner helper, which closes the editor.
        /// </summary>
        private void _vChannel_LostFocus(object sender, RoutedEventArgs e)
        {
            PropertyChannels.Helpers.PropertyAdorner.RemovePropertyAdorner(_adornedUIElement);
        }
        #endregion

        /// <summary>
        /// Exposes the view instance created in InitializeContructor so other code can reach the
        /// hosted controls.
        /// </summary>
        public View.Compressor ViewChannel
        {
            get { return _vChannel; }
        }


        /// <summary>
        /// The getter always reads the reference channel's compressor, even when several
        /// compressors are collected. While _remoteChange is set, the setter ignores the write.
        /// Otherwise, a group in a non-Normal edit mode goes through SetGroupGain, auto-apply
        /// writes to every collected compressor, and anything else writes only the reference. For
        /// example, three compressor channels with IsAutoApply true and a value of 5.0 set Gain to
        /// 5.0 on all three.
        /// </summary>
        public decimal Gain
        {
            get
            {
                return RefGain();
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

        /// <summary>
        /// Reads Gain through the reference channel's room object, cast to IHaveRCompressor.
        /// </summary>
        private decimal RefGain()
        {
            return (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.Gain;
        }

        /// <summary>
        /// Writes the same value to each collected compressor in list order. Any PropertyChanged
        /// those compressors raise comes back through CCompressor_PropertyChanged, which refreshes
        /// Gain and GainIndeterminate.
        /// </summary>
        private void SetCommonGain(decimal value)
        {
            foreach (CCompressor Compressor in _compressors)
            {
                Compressor.Gain = value;
            }
        }

        /// <summary>
        /// Only the reference compressor changes, so the other channels keep their own Gain and
        /// GainIndeterminate can become true.
        /// </summary>
        private void SetReferenceGain(decimal value)
        {
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.Gain = value;
        }

        /// <summary>
        /// Stamps the reference compressor with this group's Name and GroupID, writes the value,
        /// then resets GroupName to empty and GroupID to 0. The group identity is therefore present
        /// on the compressor only while the value is being set. Every step calls GetRoomRObject
        /// again instead of holding the compressor in a local variable.
        /// </summary>
        private void SetGroupGain(decimal value)
        {
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.Gain = value;
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupID = 0;
        }

        /// <summary>
        /// Gain runs from 0 to 20 in steps of 0.5, which gives 41 selectable values. The Gain
        /// setter does not clamp values to these bounds.
        /// </summary>
        public decimal Gain_Min
        {
            get
            {
                return 0.000m; //min value
            }
        }

        public decimal Gain_Max
        {
            get
            {
                return 20.000m; //max value
            }
        }

        public decimal Gain_Increment
        {
            get
            {
                return 0.500m; //increment value
            }
        }

        /// <summary>
        /// The "F1" format shows one decimal place, so a value of 2.5 displays as "2.5", which
        /// matches the 0.5 step.
        /// </summary>
        public string Gain_FormatString
        {
            get
            {
                return "F1"; //format string
            }
        }

        /// <summary>
        /// With ticks every 2 across the 0 to 20 range there are 10 intervals and 11 tick marks.
        /// </summary>
        public double Gain_TickFrequency
        {
            get
            {
                return 2.0;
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
        /// The first compressor seeds the comparison value, so it always matches itself. The method
        /// returns true at the first compressor whose Gain differs. For example, gains of 2.0, 2.0
        /// and 3.5 return true at the third compressor. An empty list or a list with one compressor
        /// returns false.
        /// </summary>
        private bool GetGainIndeterminate()
        {
            bool firstValue = true;
            decimal value = 0;
            foreach (CCompressor Compressor in _compressors)
            {
                if (firstValue)
                {
                    value = Compressor.Gain;
                    firstValue = false;
                }

                if (Compressor.Gain != value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The compressor stores Enable as a byte, and this property exposes it as a nullable bool
        /// through the helper conversions. Unlike Gain, the setter raises a notification named
        /// EnableIndeterminate after routing the write, still only when _remoteChange is false.
        /// </summary>
        public Nullable<bool> Enable
        {
            get
            {
                return RefEnable();
            }
            set
            {
                if (!_remoteChange)
                {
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
                    RaisePropertyChanged("EnableIndeterminate");
                }
            }
        }

        /// <summary>
        /// The conversion from the reference compressor's Enable byte to a nullable bool is done by
        /// Helpers.Common.ByteToBool, and the exact mapping lives in that helper.
        /// </summary>
        private Nullable<bool> RefEnable()
        {
            return PropertyChannels.Helpers.Common.ByteToBool((Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.Enable);
        }

        /// <summary>
        /// Each collected compressor receives whatever byte BoolToByte produces for the value, and
        /// that includes the null case.
        /// </summary>
        private void SetCommonEnable(Nullable<bool> value)
        {
            foreach (CCompressor Compressor in _compressors)
            {
                Compressor.Enable = PropertyChannels.Helpers.Common.BoolToByte(value);
            }
        }

        private void SetReferenceEnable(Nullable<bool> value)
        {
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.Enable = PropertyChannels.Helpers.Common.BoolToByte(value);
        }

        /// <summary>
        /// Uses the same stamp, write and clear sequence as SetGroupGain, except that GroupID is
        /// assigned before GroupName here.
        /// </summary>
        private void SetGroupEnable(Nullable<bool> value)
        {
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.Enable = PropertyChannels.Helpers.Common.BoolToByte(value);
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupID = 0;
        }

        public bool CompressorEnableIndeterminate
        {
            get
            {
                return GetCompressorEnableIndeterminate();
            }
        }

        /// <summary>
        /// Uses the same first-value comparison as GetGainIndeterminate, but it walks _channels and
        /// takes each room object rather than using the cached _compressors list. It compares the
        /// raw Enable bytes.
        /// </summary>
        private bool GetCompressorEnableIndeterminate()
        {
            bool firstValue = true;
            byte value = 0;
            foreach (IHaveRCompressor CompressorChannel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (firstValue)
                {
                    value = CompressorChannel.Compressor.Enable;
                    firstValue = false;
                }

                if (CompressorChannel.Compressor.Enable != value)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// The ratio is stored as a byte, while its range properties below are ushort. The routing
        /// is the same as for Gain.
        /// </summary>
        public byte CompressorRatio
        {
            get
            {
                return RefCompressorRatio();
            }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupCompressorRatio(value);
                    }
                    else if (IsAutoApply)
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

        /// <summary>
        /// Reads the ratio byte from the reference channel's compressor.
        /// </summary>
        private byte RefCompressorRatio()
        {
            return (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.CompressorRatio;
        }

        /// <summary>
        /// Writes the ratio to each collected compressor.
        /// </summary>
        private void SetCommonCompressorRatio(byte value)
        {
            foreach (CCompressor Compressor in _compressors)
            {
                Compressor.CompressorRatio = value;
            }
        }

        private void SetReferenceCompressorRatio(byte value)
        {
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.CompressorRatio = value;
        }

        /// <summary>
        /// Uses the same group stamp, write and clear sequence as the other group setters.
        /// </summary>
        private void SetGroupCompressorRatio(byte value)
        {
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.CompressorRatio = value;
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupID = 0;
        }

        /// <summary>
        /// The ratio runs from 1 to 20 in whole steps, with a tick on every step, which gives 20
        /// positions.
        /// </summary>
        public ushort CompressorRatio_Min
        {
            get
            {
                return (ushort)(1); //min value
            }
        }

        public ushort CompressorRatio_Max
        {
            get
            {
                return (ushort)(20); //max value
            }
        }

        public ushort CompressorRatio_Increment
        {
            get
            {
                return (ushort)(1); //increment value
            }
        }

        public double CompressorRatio_TickFrequency
        {
            get
            {
                return 1.0;
            }
        }

        /// <summary>
        /// The "F0" format shows no decimals, so a ratio of 4 displays as "4".
        /// </summary>
        public string CompressorRatio_FormatString
        {
            get
            {
                return "F0"; //format string
            }
        }

        public bool CompressorRatioIndeterminate
        {
            get
            {
                return GetCompressorRatioIndeterminate();
            }
        }

        /// <summary>
        /// Each byte ratio is widened to decimal for the comparison. Widening is exact, so two
        /// ratios compare equal only when their bytes are equal.
        /// </summary>
        private bool GetCompressorRatioIndeterminate()
        {
            bool firstValue = true;
            decimal value = 0;
            foreach (CCompressor Compressor in _compressors)
            {
                if (firstValue)
                {
                    value = Compressor.CompressorRatio;
                    firstValue = false;
                }

                if (Compressor.CompressorRatio != value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Release is a ushort that uses the same read-from-reference and routed-write pattern as
        /// Gain.
        /// </summary>
        public ushort Release
        {
            get
            {
                return RefRelease();
            }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupRelease(value);
                    }
                    else if (IsAutoApply)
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

        /// <summary>
        /// Reads Release from the reference channel's compressor.
        /// </summary>
        private ushort RefRelease()
        {
            return (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.Release;
        }

        /// <summary>
        /// Writes Release to each collected compressor.
        /// </summary>
        private void SetCommonRelease(ushort value)
        {
            foreach (CCompressor Compressor in _compressors)
            {
                Compressor.Release = value;
            }
        }

        private void SetReferenceRelease(ushort value)
        {
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.Release = value;
        }

        /// <summary>
        /// Stamps the group identity onto the reference compressor only for the duration of the
        /// Release write.
        /// </summary>
        private void SetGroupRelease(ushort value)
        {
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.Release = value;
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupID = 0;
        }

        /// <summary>
        /// Release runs from 100 to 2000 in steps of 1. Ticks every 100 give 19 intervals and 20
        /// tick marks.
        /// </summary>
        public ushort Release_Min
        {
            get
            {
                return (ushort)100; //min value
            }
        }

        public ushort Release_Max
        {
            get
            {
                return (ushort)2000; //max value
            }
        }

        public ushort Release_Increment
        {
            get
            {
                return (ushort)1; //increment value
            }
        }

        public double Release_TickFrequency
        {
            get
            {
                return 100;
            }
        }

        public string Release_FormatString
        {
            get
            {
                return "F0"; //format string
            }
        }

        public bool ReleaseIndeterminate
        {
            get
            {
                return GetReleaseIndeterminate();
            }
        }

        /// <summary>
        /// Each ushort Release is widened to decimal. The method returns true at the first
        /// compressor whose value differs from the first compressor's.
        /// </summary>
        private bool GetReleaseIndeterminate()
        {
            bool firstValue = true;
            decimal value = 0;
            foreach (CCompressor Compressor in _compressors)
            {
                if (firstValue)
                {
                    value = Compressor.Release;
                    firstValue = false;
                }

                if (Compressor.Release != value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Threshold is a decimal and, unlike the other settings, its range includes negative
        /// values. The routing is the same as for Gain.
        /// </summary>
        public decimal Threshold
        {
            get
            {
                return RefThreshold();
            }
            set
            {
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
                        SetReferenceThreshold(value);
                    }
                }
            }
        }

        /// <summary>
        /// Reads Threshold from the reference channel's compressor.
        /// </summary>
        private decimal RefThreshold()
        {
            return (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.Threshold;
        }

        /// <summary>
        /// Writes Threshold to each collected compressor.
        /// </summary>
        private void SetCommonThreshold(decimal value)
        {
            foreach (CCompressor Compressor in _compressors)
            {
                Compressor.Threshold = value;
            }
        }

        private void SetReferenceThreshold(decimal value)
        {
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.Threshold = value;
        }

        /// <summary>
        /// Stamps the group identity onto the reference compressor only for the duration of the
        /// Threshold write.
        /// </summary>
        private void SetGroupThreshold(decimal value)
        {
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.Threshold = value;
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupID = 0;
        }

        /// <summary>
        /// Threshold runs from -60 to 20 in steps of 1, which gives 81 values. Ticks every 4 give
        /// 20 intervals and 21 tick marks, and "F0" displays whole numbers such as -12.
        /// </summary>
        public decimal Threshold_Min
        {
            get
            {
                return -60.000m; //min value
            }
        }

        public decimal Threshold_Max
        {
            get
            {
                return 20.000m; //max value
            }
        }

        public decimal Threshold_Increment
        {
            get
            {
                return 1.000m; //increment value
            }
        }

        public double Threshold_TickFrequency
        {
            get
            {
                return 4.0;
            }
        }

        public string Threshold_FormatString
        {
            get
            {
                return "F0"; //format string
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
        /// The first compressor's Threshold is the seed value, and any later compressor that
        /// differs makes the result true.
        /// </summary>
        private bool GetThresholdIndeterminate()
        {
            bool firstValue = true;
            decimal value = 0;
            foreach (CCompressor Compressor in _compressors)
            {
                if (firstValue)
                {
                    value = Compressor.Threshold;
                    firstValue = false;
                }

                if (Compressor.Threshold != value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Attack is a ushort that uses the same routing as the other settings.
        /// </summary>
        public ushort Attack
        {
            get
            {
                return RefAttack();
            }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupAttack(value);
                    }
                    else if (IsAutoApply)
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

        /// <summary>
        /// Reads Attack from the reference channel's compressor.
        /// </summary>
        private ushort RefAttack()
        {
            return (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.Attack;
        }

        /// <summary>
        /// Writes Attack to each collected compressor.
        /// </summary>
        private void SetCommonAttack(ushort value)
        {
            foreach (CCompressor Compressor in _compressors)
            {
                Compressor.Attack = value;
            }
        }

        private void SetReferenceAttack(ushort value)
        {
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.Attack = value;
        }

        /// <summary>
        /// Stamps the group identity onto the reference compressor only for the duration of the
        /// Attack write.
        /// </summary>
        private void SetGroupAttack(ushort value)
        {
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.Attack = value;
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupID = 0;
        }

        /// <summary>
        /// Attack runs from 0 to 100 in steps of 1. Ticks every 5 give 20 intervals and 21 tick
        /// marks.
        /// </summary>
        public ushort Attack_Min
        {
            get
            {
                return (ushort)0; //min value
            }
        }

        public ushort Attack_Max
        {
            get
            {
                return (ushort)100; //max value
            }
        }

        public ushort Attack_Increment
        {
            get
            {
                return (ushort)1; //increment value
            }
        }

        public double Attack_TickFrequency
        {
            get
            {
                return 5;
            }
        }

        public string Attack_FormatString
        {
            get
            {
                return "F0"; //format string
            }
        }

        public bool AttackIndeterminate
        {
            get
            {
                return GetAttackIndeterminate();
            }
        }


        /// <summary>
        /// Each ushort Attack is widened to decimal and compared against the first compressor's
        /// value.
        /// </summary>
        private bool GetAttackIndeterminate()
        {
            bool firstValue = true;
            decimal value = 0;
            foreach (CCompressor Compressor in _compressors)
            {
                if (firstValue)
                {
                    value = Compressor.Attack;
                    firstValue = false;
                }

                if (Compressor.Attack != value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// This property is a constant true, so nothing in this view model ever hides the delay
        /// controls.
        /// </summary>
        public bool IsDelayVisible
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Works like Enable, converting between a stored byte and a nullable bool. After routing
        /// the write, the setter raises DelayEnableIndeterminate, the same flag
        /// CCompressor_PropertyChanged raises for DelayEnable.
        /// </summary>
        public Nullable<bool> DelayEnable
        {
            get
            {
                return RefDelayEnable();
            }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupDelayEnable(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonDelayEnable(value);
                    }
                    else
                    {
                        SetReferenceDelayEnable(value);
                    }
                    RaisePropertyChanged("DelayEnableIndeterminate");
                }
            }
        }

        /// <summary>
        /// Converts the reference compressor's DelayEnable byte through ByteToBool.
        /// </summary>
        private Nullable<bool> RefDelayEnable()
        {
            return PropertyChannels.Helpers.Common.ByteToBool((Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.DelayEnable);
        }

        /// <summary>
        /// Each collected compressor receives the byte that BoolToByte produces for the value.
        /// </summary>
        private void SetCommonDelayEnable(Nullable<bool> value)
        {
            foreach (CCompressor Compressor in _compressors)
            {
                Compressor.DelayEnable = PropertyChannels.Helpers.Common.BoolToByte(value);
            }
        }

        private void SetReferenceDelayEnable(Nullable<bool> value)
        {
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.DelayEnable = PropertyChannels.Helpers.Common.BoolToByte(value);
        }

        /// <summary>
        /// Stamps the group identity onto the reference compressor only for the duration of the
        /// DelayEnable write.
        /// </summary>
        private void SetGroupDelayEnable(Nullable<bool> value)
        {
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.DelayEnable = PropertyChannels.Helpers.Common.BoolToByte(value);
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupID = 0;
        }

        public bool DelayEnableIndeterminate
        {
            get
            {
                return GetDelayEnableIndeterminate();
            }
        }

        /// <summary>
        /// Compares the raw DelayEnable bytes over _compressors. Unlike the Enable check, it does
        /// not walk _channels.
        /// </summary>
        private bool GetDelayEnableIndeterminate()
        {
            bool firstValue = true;
            byte value = 0;
            foreach (CCompressor Compressor in _compressors)
            {
                if (firstValue)
                {
                    value = Compressor.DelayEnable;
                    firstValue = false;
                }

                if (Compressor.DelayEnable != value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// DelayTime is a decimal that uses the same routing as the other settings.
        /// </summary>
        public decimal DelayTime
        {
            get
            {
                return RefDelayTime();
            }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupDelayTime(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonDelayTime(value);
                    }
                    else
                    {
                        SetReferenceDelayTime(value);
                    }
                }
            }
        }

        /// <summary>
        /// Reads DelayTime from the reference channel's compressor.
        /// </summary>
        private decimal RefDelayTime()
        {
            return (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.DelayTime;
        }

        /// <summary>
        /// Writes DelayTime to each collected compressor.
        /// </summary>
        private void SetCommonDelayTime(decimal value)
        {
            foreach (CCompressor Compressor in _compressors)
            {
                Compressor.DelayTime = value;
            }
        }

        private void SetReferenceDelayTime(decimal value)
        {
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.DelayTime = value;
        }

        /// <summary>
        /// Stamps the group identity onto the reference compressor only for the duration of the
        /// DelayTime write.
        /// </summary>
        private void SetGroupDelayTime(decimal value)
        {
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.DelayTime = value;
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupID = 0;
        }

        /// <summary>
        /// DelayTime runs from 0 to 20 in steps of 1. Unlike the other settings, it has no
        /// tick-frequency property.
        /// </summary>
        public decimal DelayTime_Min
        {
            get
            {
                return 0.000m; //min value
            }
        }

        public decimal DelayTime_Max
        {
            get
            {
                return 20m; //max value
            }
        }

        public decimal DelayTime_Increment
        {
            get
            {
                return 1.000m; //increment value
            }
        }

        /// <summary>
        /// "F1" shows one decimal even though the step is whole, so 3 displays as "3.0".
        /// </summary>
        public string DelayTime_FormatString
        {
            get
            {
                return "F1"; //format string
            }
        }

        public bool DelayTimeIndeterminate
        {
            get
            {
                return GetDelayTimeIndeterminate();
            }
        }

        /// <summary>
        /// Returns true at the first compressor whose DelayTime differs from the first
        /// compressor's, and false for an empty list.
        /// </summary>
        private bool GetDelayTimeIndeterminate()
        {
            bool firstValue = true;
            decimal value = 0;
            foreach (CCompressor Compressor in _compressors)
            {
                if (firstValue)
                {
                    value = Compressor.DelayTime;
                    firstValue = false;
                }

                if (Compressor.DelayTime != value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The routing is the same as for the other settings. However, CompressorGroupIndeterminate
        /// is raised outside the _remoteChange check, so it fires on every set, including while a
        /// compressor change is being forwarded.
        /// </summary>
        public byte CompressorGroup
        {
            get
            {
                return RefCompressorGroup();
            }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupCompressorGroup(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonCompressorGroup(value);
                    }
                    else
                    {
                        SetReferenceCompressorGroup(value);
                    }
                }
                RaisePropertyChanged("CompressorGroupIndeterminate");
            }
        }

        /// <summary>
        /// Reads the group byte from the reference channel's compressor.
        /// </summary>
        private byte RefCompressorGroup()
        {
            return (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.CompressorGroup;
        }

        /// <summary>
        /// Writes the group byte to each collected compressor.
        /// </summary>
        private void SetCommonCompressorGroup(byte value)
        {
            foreach (CCompressor Compressor in _compressors)
            {
                Compressor.CompressorGroup = value;
            }
        }

        /// <summary>
        /// Stamps the group identity onto the reference compressor only for the duration of the
        /// CompressorGroup write.
        /// </summary>
        private void SetGroupCompressorGroup(byte value)
        {
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.CompressorGroup = value;
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupID = 0;
        }

        /// <summary>
        /// Writes the group byte only to the reference compressor.
        /// </summary>
        private void SetReferenceCompressorGroup(byte value)
        {
            (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.CompressorGroup = value;
        }

        /// <summary>
        /// The numeric enum values sit one above the stored group byte, so None is 1 for byte 0 and
        /// Group1 is 2 for byte 1. The property below maps the two with explicit switch cases
        /// rather than relying on that offset.
        /// </summary>
        public enum ENullCompressorGroupStates : int
        {
            /// <summary>
            /// A Null selection.
            /// </summary>
            Null,
            /// <summary>
            /// None compressor group.
            /// </summary>
            None,
            /// <summary>
            /// Compressor Group 1.
            /// </summary>
            Group1,
            /// <summary>
            /// Compressor Group 2.
            /// </summary>
            Group2,
            /// <summary>
            /// Compressor Group 3.
            /// </summary>
            Group3,
            /// <summary>
            /// Compressor Group 4.
            /// </summary>
            Group4
        };

        /// <summary>
        /// The getter maps byte 0 to None and bytes 1 to 4 to Group1 to Group4. Any other byte, for
        /// example 7, maps to Null. The setter sends None to Group4 through the CompressorGroup
        /// setter and its routing, while Null leaves the group unchanged.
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
                    default:
                        break;
                }
            }
        }

        public bool CompressorGroupIndeterminate
        {
            get
            {
                return GetCompressorGroupIndeterminate();
            }
        }

        /// <summary>
        /// Uses the same first-value comparison as GetCompressorEnableIndeterminate, walking
        /// _channels and comparing each room object's CompressorGroup byte.
        /// </summary>
        private bool GetCompressorGroupIndeterminate()
        {
            bool firstValue = true;
            byte value = 0;
            foreach (IHaveRCompressor CompressorChannel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (firstValue)
                {
                    value = CompressorChannel.Compressor.CompressorGroup;
                    firstValue = false;
                }

                if (CompressorChannel.Compressor.CompressorGroup != value)
                {
                    return true;
                }
            }
            return false;
        }

        #region Apply Reference Command Handlers

        #region ApplyReGainCommand

        /// <summary>
        /// Gets the apply reference changes command.
        /// </summary>
        ///
        /// <value>
        /// The apply reference changes command.
        /// </value>
        private System.Windows.Input.ICommand _applyRefGainCommand;

        /// <summary>
        /// The command is created on first read and cached, so every binding shares one instance.
        /// Its CanExecute check comes from CanApplyRefGainCommand.
        /// </summary>
        public System.Windows.Input.ICommand ApplyReGainCommand
        {
            get
            {
                if (_applyRefGainCommand == null)
                {
                    _applyRefGainCommand = new Common.RelayCommand(
                        (System.Action<object>)((param) => this.ExecuteApplyRefGainCommand(param)),
                        (System.Predicate<object>)((param) => this.CanApplyRefGainCommand(param)));
                }
                return _applyRefGainCommand;
            }
        }

        /// <summary>
        /// Executes the apply reference changes command.
        /// </summary>
        private void ExecuteApplyRefGainCommand(object e)
        {
            // Copies the reference channel's Gain to every channel, including the reference
            // itself, where the write repeats the current value. The reference value is read again
            // on each pass through the loop.
            foreach (IWPropertyChannel compressorChannel in _channels)
            {
                (compressorChannel?.GetRoomRObject() as IHaveRCompressor).Compressor.Gain = (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.Gain;
            }
        }

        /// <summary>
        /// The command is enabled only when there are two or more channels. With a single channel,
        /// the reference is the only target, so there is nothing to copy.
        /// </summary>
        public bool CanApplyRefGainCommand(object e)
        {
            return _channels.Count > 1;
        }

        #endregion

        #region ApplyRefCompressorEnable

        /// <summary>
        /// Gets the apply reference changes command.
        /// </summary>
        ///
        /// <value>
        /// The apply reference changes command.
        /// </value>
        private System.Windows.Input.ICommand _applyRefCompressorEnable;

        /// <summary>
        /// The command is created lazily and cached in the same way as ApplyReGainCommand.
        /// </summary>
        public System.Windows.Input.ICommand ApplyRefCompressorEnable
        {
            get
            {
                if (_applyRefCompressorEnable == null)
                {
                    _applyRefCompressorEnable = new Common.RelayCommand(
                        (System.Action<object>)((param) => this.ExecuteApplyRefCompressorEnable(param)),
                        (System.Predicate<object>)((param) => this.CanApplyRefCompressorEnable(param)));
                }
                return _applyRefCompressorEnable;
            }
        }

        /// <summary>
        /// Executes the apply reference changes command.
        /// </summary>
        private void ExecuteApplyRefCompressorEnable(object e)
        {
            // Copies the raw Enable byte directly, without converting it through the nullable-bool
            // helpers that the Enable property uses.
            foreach (IWPropertyChannel compressorChannel in _channels)
            {
                (compressorChannel?.GetRoomRObject() as IHaveRCompressor).Compressor.Enable = (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.Enable;
            }
        }

        public bool CanApplyRefCompressorEnable(object e)
        {
            return _channels.Count > 1;
        }

        #endregion

        #region ApplyRefThresholdCommand

        /// <summary>
        /// Gets the apply reference changes command.
        /// </summary>
        ///
        /// <value>
        /// The apply reference changes command.
        /// </value>
        private System.Windows.Input.ICommand _applyRefThresholdCommand;

        /// <summary>
        /// The command is created lazily and cached, and it is enabled only for two or more
        /// channels.
        /// </summary>
        public System.Windows.Input.ICommand ApplyRefThresholdCommand
        {
            get
            {
                if (_applyRefThresholdCommand == null)
                {
                    _applyRefThresholdCommand = new Common.RelayCommand(
                        (System.Action<object>)((param) => this.ExecuteApplyRefThresholdCommand(param)),
                        (System.Predicate<object>)((param) => this.CanApplyRefThresholdCommand(param)));
                }
                return _applyRefThresholdCommand;
            }
        }

        /// <summary>
        /// Executes the apply reference changes command.
        /// </summary>
        private void ExecuteApplyRefThresholdCommand(object e)
        {
            // Each channel's Threshold is set to the reference channel's Threshold, and the
            // reference is included in the loop.
            foreach (IWPropertyChannel compressorChannel in _channels)
            {
                (compressorChannel?.GetRoomRObject() as IHaveRCompressor).Compressor.Threshold = (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.Threshold;
            }
        }

        public bool CanApplyRefThresholdCommand(object e)
        {
            return _channels.Count > 1;
        }

        #endregion

        #region ApplyRefAttackCommand

        /// <summary>
        /// Gets the apply reference changes command.
        /// </summary>
        ///
        /// <value>
        /// The apply reference changes command.
        /// </value>
        private System.Windows.Input.ICommand _applyRefAttackCommand;

        /// <summary>
        /// The command is created lazily and cached, and it is enabled only for two or more
        /// channels.
        /// </summary>
        public System.Windows.Input.ICommand ApplyRefAttackCommand
        {
            get
            {
                if (_applyRefAttackCommand == null)
                {
                    _applyRefAttackCommand = new Common.RelayCommand(
                        (System.Action<object>)((param) => this.ExecuteApplyRefAttackCommand(param)),
                        (System.Predicate<object>)((param) => this.CanApplyRefAttackCommand(param)));
                }
                return _applyRefAttackCommand;
            }
        }

        /// <summary>
        /// Executes the apply reference changes command.
        /// </summary>
        private void ExecuteApplyRefAttackCommand(object e)
        {
            // Each channel's Attack is set to the reference channel's Attack, and the reference is
            // included in the loop.
            foreach (IWPropertyChannel compressorChannel in _channels)
            {
                (compressorChannel?.GetRoomRObject() as IHaveRCompressor).Compressor.Attack = (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.Attack;
            }
        }

        public bool CanApplyRefAttackCommand(object e)
        {
            return _channels.Count > 1;
        }

        #endregion

        #region ApplyRefRatioCommand

        /// <summary>
        /// Gets the apply reference changes command.
        /// </summary>
        ///
        /// <value>
        /// The apply reference changes command.
        /// </value>
        private System.Windows.Input.ICommand _applyRefRatioCommand;

        /// <summary>
        /// The command is created lazily and cached, and it is enabled only for two or more
        /// channels.
        /// </summary>
        public System.Windows.Input.ICommand ApplyRefRatioCommand
        {
            get
            {
                if (_applyRefRatioCommand == null)
                {
                    _applyRefRatioCommand = new Common.RelayCommand(
                        (System.Action<object>)((param) => this.ExecuteApplyRefRatioCommand(param)),
                        (System.Predicate<object>)((param) => this.CanApplyRefRatioCommand(param)));
                }
                return _applyRefRatioCommand;
            }
        }

        /// <summary>
        /// Executes the apply reference changes command.
        /// </summary>
        private void ExecuteApplyRefRatioCommand(object e)
        {
            // Each channel's CompressorRatio byte is set to the reference channel's ratio.
            foreach (IWPropertyChannel compressorChannel in _channels)
            {
                (compressorChannel?.GetRoomRObject() as IHaveRCompressor).Compressor.CompressorRatio = (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.CompressorRatio;
            }
        }

        public bool CanApplyRefRatioCommand(object e)
        {
            return _channels.Count > 1;
        }

        #endregion

        #region ApplyRefReleaseCommand

        /// <summary>
        /// Gets the apply reference changes command.
        /// </summary>
        ///
        /// <value>
        /// The apply reference changes command.
        /// </value>
        private System.Windows.Input.ICommand _applyRefReleaseCommand;

        /// <summary>
        /// The command is created lazily and cached, and it is enabled only for two or more
        /// channels.
        /// </summary>
        public System.Windows.Input.ICommand ApplyRefReleaseCommand
        {
            get
            {
                if (_applyRefReleaseCommand == null)
                {
                    _applyRefReleaseCommand = new Common.RelayCommand(
                        (System.Action<object>)((param) => this.ExecuteApplyRefReleaseCommand(param)),
                        (System.Predicate<object>)((param) => this.CanApplyRefReleaseCommand(param)));
                }
                return _applyRefReleaseCommand;
            }
        }

        /// <summary>
        /// Executes the apply reference changes command.
        /// </summary>
        private void ExecuteApplyRefReleaseCommand(object e)
        {
            // Each channel's Release is set to the reference channel's Release, and the reference
            // is included in the loop.
            foreach (IWPropertyChannel compressorChannel in _channels)
            {
                (compressorChannel?.GetRoomRObject() as IHaveRCompressor).Compressor.Release = (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.Release;
            }
        }

        public bool CanApplyRefReleaseCommand(object e)
        {
            return _channels.Count > 1;
        }

        #endregion


        #region ApplyRefDelayEnableCommand

        /// <summary>
        /// Gets the apply reference changes command.
        /// </summary>
        ///
        /// <value>
        /// The apply reference changes command.
        /// </value>
        private System.Windows.Input.ICommand _applyRefDelayEnableCommand;

        /// <summary>
        /// The command is created lazily and cached, and it is enabled only for two or more
        /// channels.
        /// </summary>
        public System.Windows.Input.ICommand ApplyRefDelayEnableCommand
        {
            get
            {
                if (_applyRefDelayEnableCommand == null)
                {
                    _applyRefDelayEnableCommand = new Common.RelayCommand(
                        (System.Action<object>)((param) => this.ExecuteApplyRefDelayEnableCommand(param)),
                        (System.Predicate<object>)((param) => this.CanApplyRefDelayEnableCommand(param)));
                }
                return _applyRefDelayEnableCommand;
            }
        }

        /// <summary>
        /// Executes the apply reference changes command.
        /// </summary>
        private void ExecuteApplyRefDelayEnableCommand(object e)
        {
            // Copies the raw DelayEnable byte from the reference channel to every channel.
            foreach (IWPropertyChannel compressorChannel in _channels)
            {
                (compressorChannel?.GetRoomRObject() as IHaveRCompressor).Compressor.DelayEnable = (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.DelayEnable;
            }
        }

        public bool CanApplyRefDelayEnableCommand(object e)
        {
            return _channels.Count > 1;
        }

        #endregion

        #region ApplyRefDelayTimeCommand

        /// <summary>
        /// Gets the apply reference changes command.
        /// </summary>
        ///
        /// <value>
        /// The apply reference changes command.
        /// </value>
        private System.Windows.Input.ICommand _applyRefDelayTimeCommand;

        /// <summary>
        /// The command is created lazily and cached, and it is enabled only for two or more
        /// channels.
        /// </summary>
        public System.Windows.Input.ICommand ApplyRefDelayTimeCommand
        {
            get
            {
                if (_applyRefDelayTimeCommand == null)
                {
                    _applyRefDelayTimeCommand = new Common.RelayCommand(
                        (System.Action<object>)((param) => this.ExecuteApplyRefDelayTimeCommand(param)),
                        (System.Predicate<object>)((param) => this.CanApplyRefDelayTimeCommand(param)));
                }
                return _applyRefDelayTimeCommand;
            }
        }

        /// <summary>
        /// Executes the apply reference changes command.
        /// </summary>
        private void ExecuteApplyRefDelayTimeCommand(object e)
        {
            // Each channel's DelayTime is set to the reference channel's DelayTime. Any
            // PropertyChanged the compressors raise is forwarded by CCompressor_PropertyChanged.
            foreach (IWPropertyChannel compressorChannel in _channels)
            {
                (compressorChannel?.GetRoomRObject() as IHaveRCompressor).Compressor.DelayTime = (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.DelayTime;
            }
        }

        public bool CanApplyRefDelayTimeCommand(object e)
        {
            return _channels.Count > 1;
        }

        #endregion

        #endregion


    }
}

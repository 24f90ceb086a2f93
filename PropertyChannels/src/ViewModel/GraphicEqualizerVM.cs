/*
 * Drives the graphic equalizer panel for a channel, a group or a combined selection. It gathers
 * each channel's equalizer, builds one EQBandVM per band of the reference equalizer, and shows the
 * view either in an adorner over a UI element or in a modal dialog. The EqAction enable flag is
 * read from the reference and written to the reference, to every equalizer, or to the reference
 * tagged with a group identity, in the same way that EQBandVM routes gains. While equalizer change
 * notifications are re-raised, _remoteChange is set so that the setters ignore the writes coming
 * back from bindings. Dispose removes the handlers and disposes each band view model.
 */
namespace PropertyChannels.ViewModel
{
    using Common;
    using PropertyChannels.Enumerations;
    using PropertyChannels.Helpers;
    using PropertyChannels.Interfaces;
    using PropertyChannels.Properties;
    using RmrProtocol_V10;
    using EEditMode = RoomRWrappers.Interfaces.EEditMode;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading;
    using System.Windows;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Threading;

    /// <summary>
    /// Control for managing the UI representation of a <see cref="CGraphicEqualizer"/> class.
    /// </summary>
    public class GraphicEqualizerVM : ExtendedPropertiesBaseVM
    {
        /// <summary>
        /// Set in the Adorner and default layouts. The Dialog layout leaves it null.
        /// </summary>
        private PropertyAdorner _propertyAdorner;
        // local variable for determining whether or not a property changed originated as a result of a remote event
        bool _remoteChange;
        /// <summary>
        /// Holds only the equalizers of channels whose room object provides one, because null
        /// channels are skipped when this is filled.
        /// </summary>
        ObservableCollection<CGraphicEqualizer> _graphicEqualizers;
        // required for the Adorner layer addition
        View.GraphicEqualizer _vChannel;   // View discription is closer to the XAML UserControl. It is implemented as such.
        // control commands
        ICommand _applyRefEqActionCommand;

        #region Construction and Initialization
        /// <summary>
        /// The only constructor for a GraphicEqualizerVM. 
        /// </summary>
        /// <param name="propertyBase"></param>
        /// <param name="adornedElement"></param>
        /// <param name="adornedLocationElement"></param>
        /// <param name="reference"></param>
        /// <param name="isAutoApply"></param>
        /// <param name="editMode"></param>
        public GraphicEqualizerVM(IPropertyBase propertyBase, UIElement adornedElement, UIElement adornedLocationElement, IWPropertyChannel reference, bool isAutoApply, EEditMode editMode, EExtendedPropertiesLayoutType layoutType = EExtendedPropertiesLayoutType.Adorner)
            : base(propertyBase, reference, isAutoApply, editMode)
        {
            // Stored before InitializeContructor, which picks the layout. EQBandVMs is also
            // created first, because InitializeEqBands clears and fills it.
            this._layoutType = layoutType;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            EQBandVMs = new ObservableCollection<EQBandVM>();
            InitializeContructor(adornedElement, adornedLocationElement);
        }


        void InitializeContructor(UIElement adornedElement, UIElement adornedLocationElement)
        {
            _graphicEqualizers = new ObservableCollection<CGraphicEqualizer>();
            // build list of channels for Group management
            foreach (IWPropertyChannel channel in _channels)
            {
                // A null channel yields null and is skipped. A room object that does not implement
                // IHaveRGraphicEqualizer throws InvalidCastException from the direct cast.
                IHaveRGraphicEqualizer hasRGraphicEqualizer = (IHaveRGraphicEqualizer)channel?.GetRoomRObject();
                if (hasRGraphicEqualizer != null)
                {
                    _graphicEqualizers.Add(hasRGraphicEqualizer.GraphicEqualizer);
                    // handle property changed events coming from Reference
                    hasRGraphicEqualizer.GraphicEqualizer.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
                }
            }
            // setup the EQ band collection
            InitializeEqBands();
            // handle property changed events coming from _graphicEqualizers
            _graphicEqualizers.CollectionChanged += new NotifyCollectionChangedEventHandler(_graphicEqualizers_CollectionChanged);
            // remember the Adorned Element
            _adornedUIElement = adornedElement;

            
            // The same view is created for every layout type. Only the Adorner and Dialog branches
            // set its DataContext to this view model.
            _vChannel = new View.GraphicEqualizer();

            // for Adorner layout
            switch (LayoutType)
            {
                case EExtendedPropertiesLayoutType.Adorner:
                    // The adorner is added only when the element has an adorner layer. Focus moves
                    // to the close button once the adorner has loaded, and losing focus removes
                    // the adorner again.
                    _propertyAdorner = new PropertyAdorner(adornedElement, adornedLocationElement, _vChannel,
                                                            PropertyAdorner.ERelativeOrigin.BottomRight, PropertyAdorner.ERelativeOrigin.TopLeft);
                    AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(_adornedUIElement);
                    if (adornerLayer != null)
                    {
                        adornerLayer.Add(_propertyAdorner);
                    }

                    _propertyAdorner.Loaded += _propertyAdorner_Loaded;
                    // handle control events
                    _vChannel.GraphicEQLostFocus += _vChannel_AGCLostFocus;
                    _vChannel.DataContext = this;
                    break;
                case EExtendedPropertiesLayoutType.Dialog:
                    // ShowDialog blocks, so the constructor does not return until the dialog is
                    // closed. The title checks are independent ifs, so when several interfaces
                    // match, the last one wins.
                    View.PropertyDialog propertyDialog = new View.PropertyDialog();
                    propertyDialog.presenter.Content = _vChannel;
                    _vChannel.DataContext = this;
                    ((IPropertyChannelView)_vChannel).IsAdorner = false;
                    if (_propertyBase is IPropertyGroup)
                    {
                        propertyDialog.Title = string.Format("{0} {1} ({2})", Resources.GraphicEquilizerDlgTitle, (_propertyBase as IPropertyGroup).GroupName, Reference.Name);
                    }
                    if (_propertyBase is IPropertyAdHocGroup)
                    {
                        propertyDialog.Title = string.Format("{0} {1} ({2})", Resources.GraphicEquilizerDlgTitle, global::Common.Properties.Resources.CombinedChannelLabel, Reference.Name);
                    }
                    if (_propertyBase is IPropertyChannel)
                    {
                        propertyDialog.Title = string.Format("{0} {1}", Resources.GraphicEquilizerDlgTitle, Reference.Name);
                    }
                    propertyDialog.ShowDialog();
                    break;
                default:
                    // This adorner is created but never added to a layer, and no DataContext is
                    // assigned in this branch.
                    _propertyAdorner = new PropertyAdorner(adornedElement, adornedLocationElement, _vChannel);
                    break;
            }
        }


        void InitializeEqBands()
        {
            EQBandVMs.Clear();
            // For each band of the reference equalizer, the band with the same ID is collected
            // from every channel, using the ID as an index into that channel's band list. For
            // example, reference band ID 4 gathers EQBand[4] from each channel and gets the label
            // "500 Hz".
            foreach (CEQBand eqBand in (Reference?.GetRoomRObject() as IHaveRGraphicEqualizer).GraphicEqualizer.EQBand)
            {
                ObservableCollection<CEQBand> eqBands = new ObservableCollection<CEQBand>();

                foreach (IWPropertyChannel channel in _channels)
                {
                    IHaveRGraphicEqualizer hasRGraphicEqualizer = (IHaveRGraphicEqualizer)channel.GetRoomRObject();
                    eqBands.Add(hasRGraphicEqualizer.GraphicEqualizer.EQBand[(int)eqBand.ID]);
                }


                // GroupID and Name become the group identity of the band. EQBandVM treats any
                // GroupID above zero as a group.
                EQBandVM eqBandVM = new EQBandVM(eqBands, eqBand, GroupID, Name, EQBandLabel((int)eqBand.ID), IsAutoApply, EditMode);
                EQBandVMs.Add(eqBandVM);
            }
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // The base class is disposed first, and then the handlers added in construction are
            // removed.
            base.Dispose(disposing);
            // dispose the PropertyBase reference
            _propertyBase.PropertyChanged -= new PropertyChangedEventHandler(property_PropertyChanged);
            // dispose channels handler
            _graphicEqualizers.CollectionChanged -= new NotifyCollectionChangedEventHandler(_graphicEqualizers_CollectionChanged);
            foreach (CGraphicEqualizer graphicEqualizer in _graphicEqualizers)
            {
                graphicEqualizer.PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
            }

            foreach (EQBandVM eqBandVM in EQBandVMs)
            {
                // Each band view model detaches from the channel bands and the reference band it
                // subscribed to.
                eqBandVM.Dispose();
            }
        }
        #endregion

        #region Component Events

        void property_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only Name and LiveStatus from the property base are forwarded. All other names are
            // ignored.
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

        void _graphicEqualizers_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (IWPropertyChannel newItem in e.NewItems)
                {
                    (newItem as INotifyPropertyChanged).PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
                }
            }

            if (e.OldItems != null)
            {
                foreach (IWPropertyChannel oldItem in e.OldItems)
                {
                    (oldItem as INotifyPropertyChanged).PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
                }
            }
        }

        void channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The flag is held for the duration of the notifications, so that EqAction writes
            // triggered by refreshed bindings are ignored. An empty property name asks the
            // bindings to refresh every property.
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "EqAction":
                    RaisePropertyChanged("EqAction");
                    RaisePropertyChanged("EqActionIndeterminate");
                    break;
                case "GrapicEqualizer":
                    RaisePropertyChanged(string.Empty);
                    break;
            }
            _remoteChange = false;
        }

        void _vChannel_AGCLostFocus(object sender, RoutedEventArgs e)
        {
            // Clicking away from the panel removes the adorner from the element it decorates.
            PropertyAdorner.RemovePropertyAdorner(_adornedUIElement);
        }

        void _propertyAdorner_Loaded(object sender, RoutedEventArgs e)
        {
            // The call is queued at Input priority, so the close button gets focus only after
            // loading has finished.
            _propertyAdorner.Dispatcher.BeginInvoke(DispatcherPriority.Input, (ThreadStart)(() => _vChannel.buttonClose.Focus()));
        }

        #endregion

        string EQBandLabel(int idx)
        {
            // Indices 0 through 9 map to fixed labels, and any other band ID shows "Unknown".
            switch (idx)
            { 
                case 0: return "32.25 Hz";
                case 1: return "62.5 Hz";
                case 2: return "125 Hz";
                case 3: return "250 Hz";
                case 4: return "500 Hz";
                case 5: return "1000 Hz";
                case 6: return "2000 Hz";
                case 7: return "4000 Hz";
                case 8: return "8000 Hz";
                case 9: return "16000 Hz";
                default: return "Unknown";
            }
        }

        #region Properties

        public View.GraphicEqualizer ViewChannel
        {
            get { return _vChannel; }
        }

        /// <summary>
        /// Corresponds to <see cref="CGraphicEqualizer.EqAction"/>
        /// </summary>
        public bool? EqAction
        {
            // The getter reads only the reference equalizer and converts its byte to a bool?
            // through ByteToBool.
            get { return RefEqAction(); }
            set
            {
                if (!_remoteChange)
                {
                    // Unlike EQBandVM, the group path is chosen by property type, and it is taken
                    // in every edit mode except Normal. Otherwise auto-apply writes every
                    // equalizer, and without it only the reference is written.
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupEqAction(value);
                    }
                    else
                    {
                        if (IsAutoApply)
                        {
                            SetCommonEqAction(value);
                        }
                        else
                        {
                            SetReferenceEqAction(value);
                        }
                    }
                }
            }
        }
        private bool? RefEqAction()
        {
            return (Reference?.GetRoomRObject() as IHaveRGraphicEqualizer).GraphicEqualizer.EqAction.ByteToBool();
        }
        void SetCommonEqAction(bool? value)
        {
            byte byteValue = value.BoolToByte();
            // When switching on, EqAction is first cleared on every channel, and then each
            // collected equalizer is set. _channels[0] means at least one channel must exist.
            if (value == true && _channels[0].GetRoomRObject() is IHaveRGraphicEqualizer )
            {
                // if set to true, clear all others first
                foreach (IHaveRGraphicEqualizer channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    channel.GraphicEqualizer.EqAction = false.BoolToByte();
                }
            }
            // Update the common RGraphicEqualizers
            foreach (CGraphicEqualizer graphicEqualizer in _graphicEqualizers)
            {
                graphicEqualizer.EqAction = byteValue;
            }
        }
        void SetReferenceEqAction(bool? value)
        {          
            // Update the local RfaChannel.RGraphicEqualizer
            (Reference?.GetRoomRObject() as IHaveRGraphicEqualizer).GraphicEqualizer.EqAction = value.BoolToByte();
        }
        /// <summary>
        /// Uses the same tag, write, untag order as SetGroupEqFilter. GetRoomRObject is called
        /// again for each step.
        /// </summary>
        void SetGroupEqAction(bool? value)
        {
            // Update the local RfaChannel.RGraphicEqualizer
            (Reference?.GetRoomRObject() as IHaveRGraphicEqualizer).GraphicEqualizer.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRGraphicEqualizer).GraphicEqualizer.GroupName = this.Name;
            (Reference?.GetRoomRObject() as IHaveRGraphicEqualizer).GraphicEqualizer.EqAction = value.BoolToByte();
            (Reference?.GetRoomRObject() as IHaveRGraphicEqualizer).GraphicEqualizer.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRGraphicEqualizer).GraphicEqualizer.GroupID = 0;
        }
        public bool EqActionIndeterminate
        {
            get { return GetEqActionIndeterminate(); }
        }
        /// <summary>
        /// Uses the same first-versus-rest comparison on the raw byte as the band flag. An empty
        /// channel list or a single channel returns false.
        /// </summary>
        bool GetEqActionIndeterminate()
        {
            bool first = true;
            byte value = 0;
            foreach (IWPropertyChannel channel in _channels)
            {
                IHaveRGraphicEqualizer hasRGraphicEqualizer = (IHaveRGraphicEqualizer)channel.GetRoomRObject();
                if (first)
                {
                    value = hasRGraphicEqualizer.GraphicEqualizer.EqAction;
                    first = false;
                }
                if (hasRGraphicEqualizer.GraphicEqualizer.EqAction != value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Assigned once in the constructor and then filled by InitializeEqBands.
        /// </summary>
        public ObservableCollection<EQBandVM> EQBandVMs { get;}
        #endregion
        // ------------------------ Commands -------------------------------
        /// <summary>
        /// Instance of ICommand to call ExecuteApplyRefEqActionCommand()
        /// </summary>
        public ICommand ApplyRefEqActionCommand
        {
            get
            {
                // Created on first access and then cached.
                if (this._applyRefEqActionCommand == null)
                {
                    this._applyRefEqActionCommand = new RelayCommand(
                            param => this.ExecuteApplyRefEqActionCommand(param),
                            param => this.CanApplyRefEqActionCommand(param)
                        );
                }
                return this._applyRefEqActionCommand;
            }
        }
        /// <summary>
        /// Applies the value of Reference Equalizer to all Channel Equalizers
        /// </summary>
        /// <param name="e"></param>
        private void ExecuteApplyRefEqActionCommand(object e)
        {
            foreach (IHaveRGraphicEqualizer hasRGraphicEqualizer in _channels.Select(p => p.GetRoomRObject()))
            {
                // Every channel receives the reference's raw byte. Notifications come back through
                // channel_PropertyChanged for the equalizers subscribed during construction.
                hasRGraphicEqualizer.GraphicEqualizer.EqAction = (Reference?.GetRoomRObject() as IHaveRGraphicEqualizer).GraphicEqualizer.EqAction;
            }
        }

        /// <summary>
        /// Prevents passing to ExecuteApplyRefEqActionCommand when no
        /// channels are selected. When only one channel is selected and saved 
        /// as a GraphicEqualizerVM, ApplyRefEqActionCommand will default to 
        /// the value of the local reference.
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public bool CanApplyRefEqActionCommand(object e)
        {
            // At least two channels are required. With one channel the command is disabled.
            return _channels.Count > 1;
        }
    }
}

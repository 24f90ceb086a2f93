/*
 * View model behind a noise-cancellation editor, shown either as an adorner next to a UI element
 * or as a modal dialog. At construction it collects the noise-cancellation object of each channel
 * in _channels whose room object exposes one. It subscribes to changes on those objects and on the
 * property base, and relays them as property-change notifications for the bound view. The level
 * and enable setters write to the reference channel as a group member, to every collected object,
 * or to the reference channel alone, depending on property type, edit mode and auto-apply. The
 * getters read the reference channel, and the Indeterminate properties report whether the
 * collected objects disagree.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using PropertyChannels.Enumerations;
using PropertyChannels.Interfaces;
using PropertyChannels.Properties;
using PropertyChannels.View;
using RmrProtocol_V10;
using PropertyChannels.Helpers;
using System.Collections.Specialized;
using System.Threading;
using System.Windows.Threading;

namespace PropertyChannels.ViewModel
{
    public class NoiseCancellerVM : ExtendedPropertiesBaseVM
    {
        /// <summary>
        /// Used only in the Adorner layout. Its Loaded event moves focus into the view.
        /// </summary>
        private PropertyAdorner _propertyAdorner;

        /// <summary>
        /// True only while model change notifications are being relayed, so setter calls made
        /// during that relay do not write values back to the model objects.
        /// </summary>
        private bool _remoteChange;
        /// <summary>
        /// One entry per channel that has a noise-cancellation object. Channels without one are
        /// skipped, so this can hold fewer items than _channels.
        /// </summary>
        private ObservableCollection<CNoiseCancellation> _noiseCancelers;

        /// <summary>
        /// The view control. It is created in both layouts, and its DataContext is this instance.
        /// </summary>
        private NoiseCanceler _vChannel;

        public NoiseCancellerVM(IPropertyBase propertyBase, System.Windows.UIElement adornedElement,
            System.Windows.UIElement adornedLocationElement, IWPropertyChannel reference,
            bool isAutoApply, EEditMode editMode, EExtendedPropertiesLayoutType layoutType = EExtendedPropertiesLayoutType.Adorner)
            : base(propertyBase, reference, isAutoApply, editMode)
        {
            // This must be stored before InitializeContructor runs, because that method switches
            // on it.
            _layoutType = layoutType;

            propertyBase.PropertyChanged += (property_PropertyChanged);

            InitializeContructor(adornedElement, adornedLocationElement);
        }

        /// <summary>
        /// In the Dialog layout this ends in ShowDialog, which blocks, so the constructor returns
        /// only after the dialog has closed.
        /// </summary>
        private void InitializeContructor(UIElement adornedElement,
            UIElement adornedLocationElement)
        {
            #region Setup _noiseCancelers collection and handlers

            _noiseCancelers = new ObservableCollection<CNoiseCancellation>();

            foreach (IWPropertyChannel refChannel in _channels)
            {
                // A null channel is skipped through ?., and a room object without noise
                // cancellation yields null through the as cast.
                RmrProtocol_V10.IHaveRNoiseCancellation haveNoiseCanceller = refChannel?.GetRoomRObject() as RmrProtocol_V10.IHaveRNoiseCancellation;
                if (haveNoiseCanceller != null)
                {
                    _noiseCancelers.Add(haveNoiseCanceller.NoiseCancellation);
                }
            }

            _noiseCancelers.CollectionChanged += _channels_CollectionChanged;

            // Existing items are subscribed here. Items added later are handled by
            // _channels_CollectionChanged.
            foreach (CNoiseCancellation noiseCanceller in _noiseCancelers)
            {
                noiseCanceller.PropertyChanged += noiseCanceler_PropertyChanged;
            }

            #endregion Setup _noiseCancelers collection and handlers

            _adornedUIElement = adornedElement;

            _vChannel = new NoiseCanceler();

            switch (_layoutType)
            {
                case EExtendedPropertiesLayoutType.Adorner:

                    _propertyAdorner = new PropertyAdorner(adornedElement, adornedLocationElement, _vChannel,
                        PropertyAdorner.ERelativeOrigin.BottomRight,
                        PropertyAdorner.ERelativeOrigin.TopLeft);

                    // GetAdornerLayer returns null when the element has no adorner layer above it.
                    // In that case the adorner is created but never added to a layer.
                    var layer = AdornerLayer.GetAdornerLayer(_adornedUIElement);

                    if (layer != null)
                    {
                        layer.Add(_propertyAdorner);
                    }

                    _propertyAdorner.Loaded += _propertyAdorner_Loaded;

                    // Losing focus removes the adorner, which closes the editor.
                    _vChannel.NoiseCancellerLostFocus += _vChannel_LostFocus;

                    _vChannel.DataContext = this;

                    break;

                case EExtendedPropertiesLayoutType.Dialog:

                    var popup = new PropertyDialog();

                    popup.presenter.Content = _vChannel;

                    _vChannel.DataContext = this;

                    // IsAdorner is set to false so the view knows it is hosted in a dialog rather
                    // than an adorner.
                    if (_vChannel != null)
                    {
                        ((IPropertyChannelView)_vChannel).IsAdorner = false;
                    }

                    #region Set Popup Title.

                    // The three checks run in sequence, and each later match overwrites the title.
                    // If the property base implements more than one interface, the channel form
                    // takes precedence, then the ad hoc group form. For a group the title reads as
                    // the dialog title, then the group name, then the reference name in
                    // parentheses.
                    if (_propertyBase is IPropertyGroup)
                    {
                        popup.Title = string.Format("{0} {1} ({2})",
                                                    Resources.NoiseCancellerDlgTitle,
                                                    (_propertyBase as IPropertyGroup).GroupName,
                                                    Reference.Name);
                    }
                    if (_propertyBase is IPropertyAdHocGroup)
                    {
                        popup.Title = string.Format("{0} {1} ({2})",
                                                    Resources.NoiseCancellerDlgTitle,
                                                    Common.Properties.Resources.CombinedChannelLabel,
                                                    Reference.Name);
                    }
                    if (_propertyBase is IPropertyChannel)
                    {
                        popup.Title = string.Format("{0} {1}",
                                                    Resources.NoiseCancellerDlgTitle,
                                                    Reference.Name);
                    }

                    #endregion

                    popup.ShowDialog();
                    break;
            }
        }

        /// <summary>
        /// Only Name and LiveStatus are relayed from the property base. All other names are
        /// ignored.
        /// </summary>
        void property_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Name": // _propertyBase Name 
                    {
                        RaisePropertyChanged("Name");
                        break;
                    }
                case "LiveStatus":
                    {
                        RaisePropertyChanged("LiveStatus");
                        break;
                    }
            }
        }

        /// <summary>
        /// Attaches the change handler to items added to the collection and detaches it from
        /// removed ones. Either list can be null depending on the action, hence the checks.
        /// </summary>
        private void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (CMicrophone mic in e.NewItems)
                {
                    mic.PropertyChanged += noiseCanceler_PropertyChanged;
                }
            }
            if (e.OldItems != null)
            {
                foreach (CMicrophone mic in e.OldItems)
                {
                    mic.PropertyChanged -= noiseCanceler_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Every model change raises both the value and its Indeterminate flag, because a change on
        /// one channel can make the channels agree or disagree.
        /// </summary>
        private void noiseCanceler_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "Enable":
                    {
                        RaisePropertyChanged("NoiseCancellerEnable");
                        RaisePropertyChanged("NoiseCancellerEnableIndeterminante");
                        break;
                    }
                case "NoiseCancellationLevel":
                    {
                        RaisePropertyChanged("NoiseCancellationLevel");
                        RaisePropertyChanged("NoiseCancellationLevelIndeterminate");
                        break;
                    }
            }
            _remoteChange = false;
        }

        private void _propertyAdorner_Loaded(object sender, RoutedEventArgs e)
        {
            // Focus is queued at Input priority instead of being set inside Loaded, so it runs
            // after the dispatcher has finished work queued at higher priority.
            _propertyAdorner.Dispatcher.BeginInvoke(
                DispatcherPriority.Input, new ThreadStart(delegate
                {
                    _vChannel.buttonClose.Focus();
                }));
        }

        private void _vChannel_LostFocus(object sender, RoutedEventArgs e)
        {
            PropertyAdorner.RemovePropertyAdorner(_adornedUIElement);// closes property as the buttonClose command is linked to remove the adorner
        }

        public NoiseCanceler ViewChannel
        {
            get { return _vChannel; }
        }

        #region Noise Canceller Level Slider

        /// <summary>
        /// The getter shows only the reference channel's depth. When several channels differ,
        /// NoiseCancellationLevelIndeterminate reports that.
        /// </summary>
        public byte NoiseCancellationLevel
        {
            get
            {
                return RefNoiseCancellationLevel();
            }
            set
            {
                if (!_remoteChange) // Protect against remote changes 
                {
                    // The checks have a precedence: a group outside Normal edit mode writes
                    // through the group path even when auto-apply is on. Otherwise auto-apply
                    // writes to every collected object, and without it only the reference channel
                    // is changed.
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupNoiseCancellationLevel(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonNoiseCancellationLevel(value);
                    }
                    else
                    {
                        SetReferenceNoiseCancellationLevel(value);
                    }
                }
            }
        }

        private byte RefNoiseCancellationLevel()
        {
            return (Reference?.GetRoomRObject() as IHaveRNoiseCancellation).NoiseCancellation.NoiseCancellationDepth;
        }

        /// <summary>
        /// Each assignment can raise that object's PropertyChanged, which reaches
        /// noiseCanceler_PropertyChanged and refreshes the bound values.
        /// </summary>
        private void SetCommonNoiseCancellationLevel(byte value)
        {
            foreach (CNoiseCancellation noiseCanceller in _noiseCancelers)
            {
                noiseCanceller.NoiseCancellationDepth = value;
            }
        }

        private void SetReferenceNoiseCancellationLevel(byte value)
        {
            (Reference?.GetRoomRObject() as IHaveRNoiseCancellation).NoiseCancellation.NoiseCancellationDepth = value;
        }

        /// <summary>
        /// The group name and ID are set on the reference object only for the duration of the depth
        /// write and are reset to empty and 0 right after it. This keeps them from carrying over
        /// into later single-channel writes.
        /// </summary>
        private void SetGroupNoiseCancellationLevel(byte value)
        {
            (Reference?.GetRoomRObject() as IHaveRNoiseCancellation).NoiseCancellation.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRNoiseCancellation).NoiseCancellation.GroupID = GroupID;

            (Reference?.GetRoomRObject() as IHaveRNoiseCancellation).NoiseCancellation.NoiseCancellationDepth = value;

            (Reference?.GetRoomRObject() as IHaveRNoiseCancellation).NoiseCancellation.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRNoiseCancellation).NoiseCancellation.GroupID = 0;
        }

        /// <summary>
        /// The slider bounds come from the reference channel's object, not from the other collected
        /// objects.
        /// </summary>
        public byte NoiseCancellationLevel_Min
        {
            get
            {
                return (Reference?.GetRoomRObject() as IHaveRNoiseCancellation).NoiseCancellation.Level_Min;
            }
        }

        public byte NoiseCancellationLevel_Max
        {
            get
            {
                return (Reference?.GetRoomRObject() as IHaveRNoiseCancellation).NoiseCancellation.Level_Max;
            }
        }

        /// <summary>
        /// The slider steps and ticks are fixed at 1 per unit of depth.
        /// </summary>
        public byte NoiseCancellationLevel_Increment
        {
            get { return 1; }
        }
        public double NoiseCancellationLevel_TickFrequency
        {
            get { return 1; }
        }

        public bool NoiseCancellationLevelIndeterminate
        {
            get { return GetNoiseCancellationLevelIndeterminate(); }
        }

        /// <summary>
        /// Compares every depth with the first one. For depths 3, 3, 5 it returns true at the third
        /// item, and for an empty or single-item collection it returns false. Byte values fit
        /// exactly in a float, so the comparison is exact.
        /// </summary>
        private bool GetNoiseCancellationLevelIndeterminate()
        {
            bool first = true;
            float value = 0f;
            foreach (CNoiseCancellation noiseCanceller in _noiseCancelers)
            {
                if (first)
                {
                    value = noiseCanceller.NoiseCancellationDepth;
                    first = false;
                }
                if (noiseCanceller.NoiseCancellationDepth != value)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion Noise Canceller Level Slider

        #region Noise Canceller Enable

        /// <summary>
        /// Nullable so that a three-state binding can pass null. Conversion between this value and
        /// the stored byte goes through Helpers.Common.
        /// </summary>
        public bool? NoiseCancellerEnable
        {
            get
            {
                return RefNoiseCancellerEnable();
            }
            set
            {
                if (!_remoteChange) // Protect against remote changes 
                {
                    // The target is chosen with the same precedence as the level setter.
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupNoiseCancellerEnable(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonNoiseCancellerEnable(value);
                    }
                    else
                    {
                        SetReferenceNoiseCancellerEnable(value);
                    }
                    RaisePropertyChanged("NoiseCancelerEnableIndeterminante");
                }
            }
        }

        private bool? RefNoiseCancellerEnable()
        {
            return Helpers.Common.ByteToBool((Reference?.GetRoomRObject() as IHaveRNoiseCancellation).NoiseCancellation.Enable);
        }

        private void SetReferenceNoiseCancellerEnable(bool? value)
        {
            (Reference?.GetRoomRObject() as IHaveRNoiseCancellation).NoiseCancellation.Enable = Helpers.Common.BoolToByte(value);
        }

        /// <summary>
        /// This follows the same pattern as SetGroupNoiseCancellationLevel: the group identity is
        /// set around the Enable write and then cleared to empty and 0.
        /// </summary>
        private void SetGroupNoiseCancellerEnable(bool? value)
        {
            (Reference?.GetRoomRObject() as IHaveRNoiseCancellation).NoiseCancellation.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRNoiseCancellation).NoiseCancellation.GroupName = Name;

            (Reference?.GetRoomRObject() as IHaveRNoiseCancellation).NoiseCancellation.Enable = Helpers.Common.BoolToByte(value);

            (Reference?.GetRoomRObject() as IHaveRNoiseCancellation).NoiseCancellation.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRNoiseCancellation).NoiseCancellation.GroupID = 0;
        }

        private void SetCommonNoiseCancellerEnable(bool? value)
        {
            // The value is converted once, and the same byte is written to every collected object.
            byte newValue = Helpers.Common.BoolToByte(value);
            foreach (CNoiseCancellation noiseCanceller in _noiseCancelers)
            {
                noiseCanceller.Enable = newValue;
            }
        }

        public bool NoiseCancellerEnableIndeterminante
        {
            get
            {
                return GetNoiseCancellerEnableIndeterminante();
            }
        }

        /// <summary>
        /// Compares raw Enable bytes against the first object. For example, 1, 1, 0 returns true,
        /// while an empty collection returns false.
        /// </summary>
        private bool GetNoiseCancellerEnableIndeterminante()
        {
            bool first = true;
            byte value = 0x00;
            foreach (CNoiseCancellation noiseCanceller in _noiseCancelers)
            {
                if (first)
                {
                    value = noiseCanceller.Enable;
                    first = false;
                }
                if (noiseCanceller.Enable != value)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion Noise Canceller Enable
    }
}

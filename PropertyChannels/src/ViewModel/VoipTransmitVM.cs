/*
 * Exposes mute, gain and gain-range settings of one or more CVoipTransmit objects to a
 * VoipTransmit view, and routes edits back to those objects. Each constructor sets Context, hooks
 * the parent property object's changes and then calls InitializeContructor, which hooks channel
 * changes, builds the view and enables metering. Channel change events set _remoteChange while
 * this model re-raises its own notifications, and setters do nothing during that window. Setters
 * pick among three write paths: a group-tagged write through the reference, a write to every
 * channel when auto-apply is on, or a write to the reference alone. Dispose and ReferenceChanging
 * turn metering off, and ReferenceChanged turns it back on.
 */
using System.Collections.Specialized;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using RmrProtocol_V10;
using PropertyChannels.Enumerations;
using PropertyChannels.View;
using PropertyChannels.Interfaces;
using C1_WPFControlsLibrary.ControlsCommon;
using Common;

namespace PropertyChannels.ViewModel
{
    public class VoipTransmitVM : PropertyBaseVM
    {
        /// <summary>
        /// True only while channel_PropertyChanged is re-raising notifications. Every setter
        /// returns early while it is set, so a value arriving from a channel is not written back to
        /// the channels.
        /// </summary>
        bool _remoteChange;

        #region Constructor

        /// <summary>
        /// Constructor for Dialog
        /// </summary>
        /// <param name="propertyBase">parent grouping if this is a child channel, null if this is a group</param>
        /// <param name="reference"></param>
        public VoipTransmitVM(IPropertyBase propertyBase, IWPropertyChannel reference)
            : base(propertyBase, reference)
        {
            // Dialog layout gets its margin and alignment in InitializeContructor.
            Context = EExtendedPropertiesLayoutType.Dialog;

            // Forwards the parent's Name and LiveStatus changes (see property_PropertyChanged).
            // Dispose removes this handler.
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);

            // Must come after Context is assigned, because InitializeContructor reads Context to
            // choose the dialog layout.
            InitializeContructor();
        }

        /// <summary>
        /// Constructor for OverlayProperty (Adorner - Default)
        /// </summary>
        /// <param name="propertyBase">parent grouping if this is a child channel, null if this is a group</param>
        /// <param name="reference"></param>
        /// <param name="context"></param>
        public VoipTransmitVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner)
            : base(propertyBase, reference)
        {
            Context = context;

            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);

            InitializeContructor();
        }

        /// <summary>
        /// Detailed Constructor For OverlayPropety (Adorner - Default)
        /// </summary>
        /// <param name="propertyBase">parent grouping if this is a child channel, null if this is a group</param>
        /// <param name="reference"></param>
        /// <param name="context"></param>
        /// <param name="editMode"></param>
        /// <param name="canEditRuntime"></param>
        public VoipTransmitVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false)
            : base(propertyBase, reference, editMode, canEditRuntime)
        {
            // Same steps as the other constructors, but also passes editMode and canEditRuntime to
            // the base, which affect EditMode and therefore which write path setters take.
            Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);

            InitializeContructor();
        }

        /// <summary>
        ///  Full sig for constructor
        /// </summary>
        /// <param name="commMgr">Communication Manager</param>
        /// <param name="kernelMgr">Kernel Manager</param>
        /// <param name="kernel">Kernel that the property for is being opened under</param>
        /// <param name="physRoom">Physical Room that the property for the Kernel is being opened within</param>
        /// <param name="subroom">Subroom that the Kernel is within</param>
        /// <param name="config">Config file</param>
        /// <param name="propertyBase">parent grouping if this is a child channel, null if this is a group</param>
        /// <param name="reference"></param>
        /// <param name="context"></param>
        /// <param name="editMode"></param>
        /// <param name="canEditRuntime"></param>
        public VoipTransmitVM(ICommunicationManager commMgr, Model.Interfaces.IKernelManager kernelMgr, Model.Kernel kernel, Model.PhysicalRoom physRoom, Model.Subroom subroom, Model.Config config, IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false, bool allowExpandingGroups = false)
            : base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
        {
            Context = context; 
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);

            InitializeContructor();
        }

        /// <summary>
        /// Shared setup for every constructor: change subscriptions, view creation with this as its
        /// data context, the adorned element, and metering on the reference channel.
        /// </summary>
        private void InitializeContructor()
        {
            // Keeps subscriptions current: channels added or removed later are hooked or unhooked
            // in _channels_CollectionChanged.
            _channels.CollectionChanged += new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);
            // Hooks the channels already present. Each channel wrapper must implement
            // INotifyPropertyChanged, or the cast throws.
            foreach (var channel in _channels)
            {
                ((INotifyPropertyChanged)channel).PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
            }

            //Setup view
            _vChannel = new VoipTransmit();
            // Bindings in the view resolve against this view model.
            _vChannel.DataContext = this;

            if (Context == EExtendedPropertiesLayoutType.Dialog)
            {
                // Dialog layout only: 10 units of bottom spacing and left alignment. Other
                // contexts keep the view's defaults.
                ViewChannel.Margin = new Thickness(0, 0, 0, 10);
                ViewChannel.HorizontalAlignment = HorizontalAlignment.Left;
            }

            // The view's viewBox becomes the element the adorner is placed against.
            AdornedLocationElement = (_vChannel as VoipTransmit).viewBox;

            // Turns on output metering and audio presence on the reference's CVoipTransmit so
            // OutputMeterLevel and AudioPresenceValue receive updates. Dispose and
            // ReferenceChanging turn them off.
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CVoipTransmit).MetersEnable = true;
                (Reference?.GetRoomRObject() as CVoipTransmit).AudioPresence.Enable = true;
            }
        }

        #endregion

        #region Disposable

        /// <summary>
        /// Undoes InitializeContructor and the constructor subscription in reverse spirit: metering
        /// off, handlers removed, then base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            //Dispose of viewmodel
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CVoipTransmit).MetersEnable = false;
                (Reference?.GetRoomRObject() as CVoipTransmit).AudioPresence.Enable = false;
            }

            // Removing with a new delegate instance works because delegates compare equal by
            // target and method.
            _channels.CollectionChanged -= new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);
            _propertyBase.PropertyChanged -= new PropertyChangedEventHandler(property_PropertyChanged);
            // Mirrors the per-channel subscription made in InitializeContructor on each channel
            // wrapper.
            foreach (var channel in _channels)
            {
                ((INotifyPropertyChanged)channel).PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Pairs with ReferenceChanged: this turns meters and audio presence off on the reference's
        /// object, and that one turns them on.
        /// </summary>
        protected override void ReferenceChanging()
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CVoipTransmit).MetersEnable = false;
                (Reference?.GetRoomRObject() as CVoipTransmit).AudioPresence.Enable = false;
            }
        }

        protected override void ReferenceChanged()
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CVoipTransmit).MetersEnable = true;
                (Reference?.GetRoomRObject() as CVoipTransmit).AudioPresence.Enable = true;
            }
        }

        /// <summary>
        /// Keeps channel subscriptions in step with the collection. Here the handler goes on each
        /// item's room object, and each room object must be a CVoipTransmit, or the foreach cast
        /// throws.
        /// </summary>
        private void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (CVoipTransmit newItem in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    newItem.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
                }
            }

            if (e.OldItems != null)
            {
                foreach (CVoipTransmit oldItem in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    oldItem.PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
                }
            }
        }

        /// <summary>
        /// Only Name and LiveStatus from the parent are re-raised. Other names are ignored.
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
        /// Translates a channel property change into this model's notifications. _remoteChange
        /// brackets the whole switch so setters reached during re-notification stay inert.
        /// </summary>
        private void channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "Mute":
                    RaisePropertyChanged("Mute");
                    RaisePropertyChanged("MuteIndeterminate");
                    break;
                // Gain, GainMin and GainMax share one refresh set, because GainIndeterminate
                // compares all three values across channels.
                case "Gain":
                    RaisePropertyChanged("Gain");
                    RaisePropertyChanged("GainMax");
                    RaisePropertyChanged("GainMin");
                    RaisePropertyChanged("GainIndeterminate");
                    RaisePropertyChanged("RangeIndeterminate");
                    break;
                case "GainMin":
                    RaisePropertyChanged("Gain");
                    RaisePropertyChanged("GainMax");
                    RaisePropertyChanged("GainMin");
                    RaisePropertyChanged("GainIndeterminate");
                    RaisePropertyChanged("RangeIndeterminate");
                    break;
                case "GainMax":
                    RaisePropertyChanged("Gain");
                    RaisePropertyChanged("GainMax");
                    RaisePropertyChanged("GainMin");
                    RaisePropertyChanged("GainIndeterminate");
                    RaisePropertyChanged("RangeIndeterminate");
                    break;
                case "ChannelName":
                    RaisePropertyChanged("ChannelName");
                    break;
                case "AudioPresenceValue":
                    RaisePropertyChanged(e.PropertyName);
                    break;
                case "OutputMeterLevel":
                    RaisePropertyChanged("OutputMeterLevel");
                    break;
                // An empty property name tells WPF bindings that every property of this model may
                // have changed.
                case "VoipTransmit":
                    RaisePropertyChanged(string.Empty);
                    break;
            }
            _remoteChange = false;
        }

        #endregion

        #region Mute

        /// <summary>
        /// Reads always come from the reference channel. Writes follow the routing below unless a
        /// remote change is in progress.
        /// </summary>
        public EActiveState Mute
        {
            get
            {
                return ReferenceMute();
            }
            set
            {
                if (_remoteChange) return;

                // Group in a non-Normal edit mode: write once through the group-tagged reference.
                // Otherwise auto-apply writes every channel, else only the reference.
                if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    SetGroupMute(value);
                else if (IsAutoApply)
                    SetCommonMute(value);
                else
                    SetReferenceMute(value);
            }
        }

        /// <summary>
        /// True as soon as any channel's Mute byte differs from the first channel's. An empty or
        /// single-channel list gives false. Example: Mute values 1, 1, 0 return true at the third
        /// channel.
        /// </summary>
        public bool MuteIndeterminate
        {
            get
            {
                bool init = true;
                byte value = 0;
                foreach (CVoipTransmit channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (init)
                    {
                        value = channel.Mute;
                        init = false;
                    }
                    if (channel.Mute != value)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// The byte state is turned into an EActiveState by the shared helper, the inverse of
        /// ActiveStateToByte used by the setters.
        /// </summary>
        private EActiveState ReferenceMute()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CVoipTransmit).Mute);
        }
        private void SetCommonMute(EActiveState value)
        {
            // Converted once and then written to each channel's CVoipTransmit.
            var newValue = Helpers.Common.ActiveStateToByte(value);
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as CVoipTransmit).Mute = newValue;
            }
        }
        private void SetReferenceMute(EActiveState value)
        {
            (Reference?.GetRoomRObject() as CVoipTransmit).Mute = Helpers.Common.ActiveStateToByte(value);
        }
        /// <summary>
        /// Tags the reference with this group's name and ID for the length of one write, then
        /// resets them to empty and 0 so later writes are untagged again.
        /// </summary>
        private void SetGroupMute(EActiveState value)
        {
            Reference.GroupName = ChannelName;
            Reference.GroupID = GroupID;

            (Reference?.GetRoomRObject() as CVoipTransmit).Mute = Helpers.Common.ActiveStateToByte(value);

            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        #endregion

        #region Gain

        /// <summary>
        /// Same read and write routing as Mute, applied to the decimal gain.
        /// </summary>
        public decimal Gain
        {
            get
            {
                return ReferenceGain();
            }
            set
            {
                if (_remoteChange) return;

                if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    SetGroupGain(value);
                else if (IsAutoApply)
                    SetCommonGain(value);
                else
                    SetReferenceGain(value);
            }
        }

        private decimal ReferenceGain()
        {
            return (Reference?.GetRoomRObject() as CVoipTransmit).Gain;
        }
        private void SetCommonGain(decimal value)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as CVoipTransmit).Gain = value;
            }
        }
        private void SetReferenceGain(decimal value)
        {
            (Reference?.GetRoomRObject() as CVoipTransmit).Gain = value;
        }
        /// <summary>
        /// Same tag, write and clear pattern as SetGroupMute. Here the ID is set before the name.
        /// </summary>
        private void SetGroupGain(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;

            (Reference?.GetRoomRObject() as CVoipTransmit).Gain = value;

            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Fixed slider range, separate from the per-channel GainMin and GainMax values: -65 to 20
        /// in 0.5 steps, which is 170 increments or 171 positions.
        /// </summary>
        public decimal Gain_Min
        {
            get { return -65.000m; }
        }

        public decimal Gain_Max
        {
            get { return 20.000m; }
        }

        public decimal Gain_Increment
        {
            get { return 0.500m; }
        }


        public bool GainIndeterminate
        {
            get { return GetGainIndeterminate(); }
        }

        /// <summary>
        /// Returns true when any channel differs from the first in Gain, GainMin or GainMax.
        /// Example: gains 0, 0 with GainMax values 20, 10 return true at the second channel. An
        /// empty list returns false.
        /// </summary>
        private bool GetGainIndeterminate()
        {
            bool init = true;
            decimal gain = 0, min = 0, max = 0;
            foreach (CVoipTransmit channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (init)
                {
                    gain = channel.Gain;
                    min = channel.GainMin;
                    max = channel.GainMax;
                    init = false;
                }
                if (channel.Gain != gain || channel.GainMin != min || channel.GainMax != max)
                    return true;
            }
            return false;
        }
        #endregion

        #region GainMin

        /// <summary>
        /// Per-channel lower gain limit, with the same routing as Gain. A change re-raises the
        /// whole gain set through channel_PropertyChanged.
        /// </summary>
        public decimal GainMin
        {
            get
            {
                return ReferenceGainMin();
            }
            set
            {
                if (_remoteChange) return;

                if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    SetGroupGainMin(value);
                else if (IsAutoApply)
                    SetCommonGainMin(value);
                else
                    SetReferenceGainMin(value);
            }
        }

        private decimal ReferenceGainMin()
        {
            return (Reference?.GetRoomRObject() as CVoipTransmit).GainMin;
        }
        private void SetCommonGainMin(decimal value)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as CVoipTransmit).GainMin = value;
            }
        }
        private void SetReferenceGainMin(decimal value)
        {
            (Reference?.GetRoomRObject() as CVoipTransmit).GainMin = value;
        }
        private void SetGroupGainMin(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;

            (Reference?.GetRoomRObject() as CVoipTransmit).GainMin = value;

            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        #endregion

        #region GainMax

        /// <summary>
        /// Per-channel upper gain limit, with the same routing as Gain.
        /// </summary>
        public decimal GainMax
        {
            get
            {
                return ReferenceGainMax();
            }
            set
            {
                if (_remoteChange) return;

                if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    SetGroupGainMax(value);
                else if (IsAutoApply)
                    SetCommonGainMax(value);
                else
                    SetReferenceGainMax(value);
            }
        }

        private decimal ReferenceGainMax()
        {
            return (Reference?.GetRoomRObject() as CVoipTransmit).GainMax;
        }
        private void SetCommonGainMax(decimal value)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as CVoipTransmit).GainMax = value;
            }
        }
        private void SetReferenceGainMax(decimal value)
        {
            (Reference?.GetRoomRObject() as CVoipTransmit).GainMax = value;
        }
        private void SetGroupGainMax(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;

            (Reference?.GetRoomRObject() as CVoipTransmit).GainMax = value;

            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        #endregion

        #region Properties 

        /// <summary>
        /// Groups and single channels use different brushes, looked up by key in the application
        /// resources.
        /// </summary>
        public Brush ChannelColor
        {
            get
            {
                if (_propertyType == EPropertyType.Group)
                    return (Brush)Application.Current.Resources["VoIPTxGroupColorBrush"];
                return (Brush)Application.Current.Resources["VoIPTxColorBrush"];
            }
        }

        /// <summary>
        /// Reads the reference's meter. A change notification arrives through
        /// channel_PropertyChanged when metering is enabled.
        /// </summary>
        public decimal OutputMeterLevel
        {
            get
            {
                return (Reference?.GetRoomRObject() as CVoipTransmit).OutputMeter.Level;
            }
        }

        public EAudioPresenceValue AudioPresenceValue
        {
            get
            {
                // The numeric presence value is cast directly to EAudioPresenceValue, so the two
                // numberings must agree.
                return (EAudioPresenceValue)(Reference?.GetRoomRObject() as CVoipTransmit).AudioPresence.PresenceValue;
            }
        }

        #endregion

        #region ICommands

        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        ICommand _applyRefGainCommand;
        /// <summary>
        /// Applies the reference gain setting to all channels in the group. Does not expand the group.
        /// </summary>
        public ICommand ApplyRefGainCommand
        {
            get
            {
                if (_applyRefGainCommand == null)
                {
                    _applyRefGainCommand = new RelayCommand(param => this.ExecuteApplyRefGainCommand(param), param => this.CanApplyRefGainCommand(param));
                }
                return _applyRefGainCommand;
            }
        }

        /// <summary>
        /// Copies the reference's Gain, GainMax and GainMin. In group edit mode each value is
        /// reassigned to the reference itself while it is group-tagged, which sends that write with
        /// the group ID. Otherwise each channel receives the reference's values in the order Gain,
        /// GainMax, GainMin.
        /// </summary>
        private void ExecuteApplyRefGainCommand(object e)
        {
            Common.Helpers.UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                // The group write happens only when the list has at least one channel.
                if (_channels.Count > 0)
                {
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as CVoipTransmit).Gain = (Reference?.GetRoomRObject() as CVoipTransmit).Gain;
                    (Reference?.GetRoomRObject() as CVoipTransmit).GainMax = (Reference?.GetRoomRObject() as CVoipTransmit).GainMax;
                    (Reference?.GetRoomRObject() as CVoipTransmit).GainMin = (Reference?.GetRoomRObject() as CVoipTransmit).GainMin;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (var channel in _channels)
                {
                    (channel.GetRoomRObject() as CVoipTransmit).Gain = (Reference?.GetRoomRObject() as CVoipTransmit).Gain;
                    (channel.GetRoomRObject() as CVoipTransmit).GainMax = (Reference?.GetRoomRObject() as CVoipTransmit).GainMax;
                    (channel.GetRoomRObject() as CVoipTransmit).GainMin = (Reference?.GetRoomRObject() as CVoipTransmit).GainMin;
                }
            }
            // Refreshes the indeterminate flag once all three values have been written.
            RaisePropertyChanged("GainIndeterminate");
        }

        /// <summary>
        /// Needs two or more channels, so the command is disabled for an empty or single-channel
        /// list even though the group branch runs with one.
        /// </summary>
        public bool CanApplyRefGainCommand(object e)
        {
            return _channels.Count > 1;
        }

        ICommand _applyRefMuteCommand;
        /// <summary>
        /// Applies the reference mute setting to all channels in the group. Does not expand the group.
        /// </summary>
        public ICommand ApplyRefMuteCommand
        {
            get
            {
                if (_applyRefMuteCommand == null)
                {
                    _applyRefMuteCommand = new RelayCommand(param => this.ExecuteApplyRefMuteCommand(param), param => this.CanApplyRefMuteCommand(param));
                }
                return _applyRefMuteCommand;
            }
        }

        /// <summary>
        /// Same two paths as ExecuteApplyRefGainCommand, for the Mute byte only.
        /// </summary>
        private void ExecuteApplyRefMuteCommand(object e)
        {
            Common.Helpers.UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as CVoipTransmit).Mute = (Reference?.GetRoomRObject() as CVoipTransmit).Mute;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (var channel in _channels)
                {
                    (channel.GetRoomRObject() as CVoipTransmit).Mute = (Reference?.GetRoomRObject() as CVoipTransmit).Mute;
                }
            }
            // Refreshes MuteIndeterminate once the writes are done.
            RaisePropertyChanged("MuteIndeterminate");
        }

        /// <summary>
        /// Same two-channel minimum as CanApplyRefGainCommand.
        /// </summary>
        public bool CanApplyRefMuteCommand(object e)
        {
            return _channels.Count > 1;
        }
        #endregion
    }
}

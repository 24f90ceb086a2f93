/*
 * Edits the beamforming zone, mute command, LED blink mode, mount style and locate timeout
 * settings of one or more beamforming microphone channels, plus the device name and serial number
 * when a single device is shown. Every displayed value is read from the Reference channel. Edits
 * go to the reference alone, to every channel in _channels when auto-apply is on, or to the
 * reference tagged with the group's ID and name when a group is edited outside Normal mode. The
 * Indeterminate properties compare a value across all channels so the view can show a mixed state,
 * and the ApplyRef commands copy the reference's value to every channel. InitializeAndShowLayout
 * must run after construction: it subscribes to channel and zone change events and shows the view
 * as an adorner or as a modal dialog, and Dispose removes those subscriptions.
 */
using Common;
using Common.Converters;
using PropertyChannels.Enumerations;
using PropertyChannels.Helpers;
using PropertyChannels.Interfaces;
using PropertyChannels.View;
using RmrProtocol_V10;
using WBeamForm2DeviceProps = RoomRWrappers.WBeamForm2DeviceProps;
using IPLinkDeviceProps = RoomRWrappers.Interfaces.IPLinkDeviceProps;
using EBFMMountStyle = RoomRWrappers.Enumerations.EBFMMountStyle;
using EBFMMuteLEDMode = RoomRWrappers.Enumerations.EBFMMuteLEDMode;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;

namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// This is the view model for the BeamformerZones view.
    /// </summary>
    public class BeamFormingZonesVM : ExtendedPropertiesBaseVM, IDataErrorInfo
    {

        #region  ADORNER PROPERTIES

        /// <summary>
        /// The actual dais Adorner
        /// </summary>
        private PropertyAdorner _propertyAdorner;

        /// <summary>
        /// True only while Channel_PropertyChanged or Zone_PropertyChanged is re-raising
        /// notifications. Every setter checks it and skips its write, and SendCommands returns
        /// false while it is set, so values arriving from the device are not written back through
        /// the setters.
        /// </summary>
        private bool _remoteChange;
        /// <summary>
        /// Supplies device props looked up by LocationID and the list of all object names for the
        /// uniqueness check. It also receives the device name once the indexer accepts it.
        /// </summary>
        private Model.Kernel _kernel;
        /// <summary>
        /// The device name as typed in the view. It only reaches the kernel's device props when the
        /// indexer validates the "DeviceName" property without error.
        /// </summary>
        private string _candidateName;
        /// <summary>
        /// The name read from the device props at construction. The indexer compares it with
        /// _candidateName to decide whether to validate, and uses it to restore the props name. It
        /// stays null for templates, because the constructor skips the lookup for them.
        /// </summary>
        private string _originalName;

        /// <summary>
        /// May be null, in which case SendCommands is false and locate timeout changes are only
        /// stored locally.
        /// </summary>
        private ICommunicationManager _comManager;

        /// <summary>
        /// Stores the dependencies, hooks the property base's notifications and builds the macro
        /// list. No channel or zone events are subscribed here; that happens in
        /// InitializeAndShowLayout.
        /// </summary>
        public BeamFormingZonesVM(ICommunicationManager comManager, Model.Kernel kernel, Model.PhysicalRoom physicalRoom, Model.Subroom subroom, Model.Config config, IPropertyBase propertyBase, IWPropertyChannel reference, bool isAutoApply, EEditMode editMode, EExtendedPropertiesLayoutType layoutType = EExtendedPropertiesLayoutType.Adorner)
            :
           base(propertyBase, reference, isAutoApply, editMode)
        {
            // Defaults to Adorner when the caller omits the argument, and selects the branch taken
            // in InitializeAndShowLayout.
            _layoutType = layoutType;

            // Lets Name and LiveStatus changes on the property base reach bindings on this view
            // model; see _propertyBase_PropertyChanged.
            _propertyBase.PropertyChanged += _propertyBase_PropertyChanged;

            _kernel = kernel;
            _comManager = comManager;

            // With no physical room the list starts empty, so after the insert below it holds only
            // the blank entry.
            if (physicalRoom != null)
            {
                _macroList = new ObservableCollection<string>(physicalRoom.GetAllMacroNames());
            }
            else
            {
                _macroList = new ObservableCollection<string>();
            }

            // Puts a blank choice at index 0, ahead of the macro names. For example, macros "A"
            // and "B" give the list "", "A", "B".
            _macroList.Insert(0, string.Empty);

            // Templates have no device props to look up, so both name fields stay null. DeviceName
            // and SerialNumber return empty strings for templates instead.
            if (_propertyType != EPropertyType.Template)
            {
                // The name captured here is the baseline for the indexer. _candidateName starts
                // equal to it, so validation treats the name as unchanged until the user edits it.
                _originalName = _kernel.GetPlinkDevicePropsByLocationID(Reference.LocationID).Name;
                _candidateName = _originalName;
            }
        }

        /// <summary>
        /// Initializes and shows the layout.
        /// </summary>
        internal void InitializeAndShowLayout(UIElement adornedElement, UIElement adornedLocationElement)
        {
            // Subscribed before the loop so that channels added to or removed from _channels later
            // are hooked or unhooked in _channels_CollectionChanged.
            _channels.CollectionChanged += _channels_CollectionChanged;

            // Each channel's object is cast to IHaveRBFZones and then to INotifyPropertyChanged.
            // An object lacking INotifyPropertyChanged makes the explicit cast throw
            // InvalidCastException.
            foreach (var channel in _channels)
            {
                var beamFormingMicrophone = (IHaveRBFZones)channel.GetRoomRObject();
                ((INotifyPropertyChanged)beamFormingMicrophone).PropertyChanged += Channel_PropertyChanged;

                // Each zone's own notifications go to Zone_PropertyChanged. That handler only
                // reacts to "Enable" and refreshes all six zone properties.
                foreach (var zone in beamFormingMicrophone.BFZones)
                {
                    zone.PropertyChanged += Zone_PropertyChanged;
                }
            }

            // Kept so that _vChannel_LostFocus can remove the adorner from the same element later.
            _adornedUIElement = adornedElement;
            // A new view instance is created on every call and shared with ViewChannel.
            _vChannel = new BeamFormingZones();

            switch (_layoutType)
            {
                // The view is wrapped in a PropertyAdorner that is anchored on adornedElement and
                // positioned by adornedLocationElement with the BottomRight and TopLeft origins.
                case EExtendedPropertiesLayoutType.Adorner:
                    _propertyAdorner = new PropertyAdorner(adornedElement, adornedLocationElement, (_vChannel), PropertyAdorner.ERelativeOrigin.BottomRight, PropertyAdorner.ERelativeOrigin.TopLeft);
                    // When the element has no adorner layer the adorner is not added and nothing
                    // appears. The lost-focus handler and the DataContext are still set either
                    // way.
                    var adornerLayer = AdornerLayer.GetAdornerLayer(_adornedUIElement);
                    if (adornerLayer != null)
                    {
                        adornerLayer.Add(_propertyAdorner);
                    }
                    // The view removes itself when it raises BeamformerZonesLostFocus; see
                    // _vChannel_LostFocus.
                    _vChannel.BeamformerZonesLostFocus += _vChannel_LostFocus;
                    _vChannel.DataContext = this;

                    break;
                // Hosts the view inside a PropertyDialog. There is no lost-focus handler in this
                // case, because closing the dialog ends the session.
                case EExtendedPropertiesLayoutType.Dialog:
                    var propertyDialog = new PropertyDialog();
                    propertyDialog.presenter.Content = _vChannel;
                    _vChannel.DataContext = this;

                    // Tells the view it is shown inside the dialog rather than an adorner.
                    if (_vChannel != null)
                    {
                        (_vChannel as IPropertyChannelView).IsAdorner = false;
                    }

                    // The three title checks are separate ifs, so a property base implementing
                    // several of these interfaces ends with the title of the last one that
                    // matches. A channel title replaces an ad-hoc title, which replaces a group
                    // title.
                    if (_propertyBase is IPropertyGroup)
                    {
                        propertyDialog.Title = String.Format("{0} {1} ({2})", PropertyChannels.Properties.Resources.BeamformerZonesDlgTitle, (_propertyBase as IPropertyGroup).GroupName, Reference.Name);
                    }
                    if (_propertyBase is IPropertyAdHocGroup)
                    {
                        propertyDialog.Title = String.Format("{0} {1} ({2})", PropertyChannels.Properties.Resources.BeamformerZonesDlgTitle, Common.Properties.Resources.CombinedChannelLabel, Reference.Name);
                    }
                    if (_propertyBase is IPropertyChannel)
                    {
                        propertyDialog.Title = String.Format("{0} {1}", PropertyChannels.Properties.Resources.BeamformerZonesDlgTitle, Reference.Name);
                    }


                    // ShowDialog blocks until the dialog closes, so in the Dialog layout
                    // InitializeAndShowLayout does not return until the user is done.
                    propertyDialog.ShowDialog();
                    break;
            }

        }

        /// <summary>
        /// Runs the base disposal first, then detaches Channel_PropertyChanged and
        /// Zone_PropertyChanged from the channels currently in _channels and from their zones. Here
        /// the objects are cast to IHaveRBFConfig, and BFZones is read through that interface.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            foreach (var channel in _channels)
            {
                var beamFormingMicrophone = (IHaveRBFConfig)channel.GetRoomRObject();
                ((INotifyPropertyChanged)beamFormingMicrophone).PropertyChanged -= Channel_PropertyChanged;

                foreach (var zone in beamFormingMicrophone.BFZones)
                {
                    zone.PropertyChanged -= Zone_PropertyChanged;
                }
            }
        }

        #endregion  // ADORNER PROPERTIES


        /// <summary>
        /// Only Name and LiveStatus are forwarded under the same names; changes to any other
        /// property of the base are ignored here.
        /// </summary>
        private void _propertyBase_PropertyChanged(object sender, PropertyChangedEventArgs e)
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
        /// Register and deregister notifications as items are added or removed from the property
        /// channels collection.
        /// </summary>
        private void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // NewItems and OldItems are each null for collection actions that do not carry them,
            // so both are checked separately; a Replace action carries both. The foreach with an
            // explicit CBeamFormingMicrophone type casts each room object, and any other object
            // type throws InvalidCastException.
            if (e.NewItems != null)
            {
                foreach (CBeamFormingMicrophone newItem in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    newItem.PropertyChanged += Channel_PropertyChanged;
                }
            }

            // Removed channels lose the channel handler so they stop refreshing this view model.
            if (e.OldItems != null)
            {
                foreach (CBeamFormingMicrophone oldItem in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    oldItem.PropertyChanged -= Channel_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Respond to external changes to the device properties.
        /// </summary>
        private void Channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Setting the flag before raising means that any setter reached while bindings refresh
            // skips its write. SendCommands also reads false while it is set.
            _remoteChange = true;

            switch (e.PropertyName)
            {
                // Device property names are mapped to the view-model properties that depend on
                // them. For example, a change of "BFMode" refreshes MountStyle, its indeterminate
                // flag and IsZone6Visible, because all three read BFMode.
                case "LedBlinkMode":
                    RaisePropertyChanged("LedBlinkMode");
                    RaisePropertyChanged("LedBlinkModeIndeterminate");
                    break;
                case "BFMode":
                    RaisePropertyChanged("MountStyle");
                    RaisePropertyChanged("MountStyleIndeterminate");
                    RaisePropertyChanged("IsZone6Visible");
                    break;
                case "MuteOffCommand":
                    RaisePropertyChanged("MuteOffCommand");
                    RaisePropertyChanged("MuteOffCommandIndeterminate");
                    break;
                case "MuteOnCommand":
                    RaisePropertyChanged("MuteOnCommand");
                    RaisePropertyChanged("MuteOnCommandIndeterminate");
                    break;
            }

            // Cleared once all notifications for this change have been raised, so user edits are
            // honoured again.
            _remoteChange = false;
        }

        /// <summary>
        /// The zone is not identified from the sender, so any zone's Enable change refreshes all
        /// six Enable values and all six indeterminate flags.
        /// </summary>
        private void Zone_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;

            if (e.PropertyName == "Enable")
            {
                RaisePropertyChanged("Zone1Enable");
                RaisePropertyChanged("Zone2Enable");
                RaisePropertyChanged("Zone3Enable");
                RaisePropertyChanged("Zone4Enable");
                RaisePropertyChanged("Zone5Enable");
                RaisePropertyChanged("Zone6Enable");

                RaisePropertyChanged("Zone1EnableIndeterminate");
                RaisePropertyChanged("Zone2EnableIndeterminate");
                RaisePropertyChanged("Zone3EnableIndeterminate");
                RaisePropertyChanged("Zone4EnableIndeterminate");
                RaisePropertyChanged("Zone5EnableIndeterminate");
                RaisePropertyChanged("Zone6EnableIndeterminate");
            }

            _remoteChange = false;
        }



        // ************************************* DATA ******************************************

        /// <summary>
        /// It is okay to send commands when:
        /// * EditMode is not ConnectedOffline (ie, the device is actually connected), and
        /// * _remoteChange is false (ie, we aren't responding to changes in the device), and
        /// * there is a communication manager (ie, there is a LAN connection between the Tablet and
        ///     the master).
        /// </summary>
        private bool SendCommands
        {
            // Returns true only when EditMode is anything other than Normal, no remote change is
            // being handled, and a communication manager exists. Only the locate timeout setters
            // use it.
            get { return EditMode != EEditMode.Normal && !_remoteChange && _comManager != null; }
        }

        /// <summary>
        /// The View
        /// </summary>
        public PropertyChannels.View.BeamFormingZones ViewChannel
        {
            get
            {
                return _vChannel;
            }
        }

        /// <summary>
        /// Shows zone 1 (BFZones[0]) of the reference as a nullable bool. The setter chooses one of
        /// three write paths, and the Zone2 to Zone6 properties follow the same pattern on
        /// BFZones[1] to [5].
        /// </summary>
        public bool? Zone1Enable
        {
            // Converted from the stored byte by ByteToBool, so the view binds to a bool? rather
            // than the raw byte.
            get { return RefZone1Enable(); }
            set
            {
                // Edits arriving while a remote change is being handled are dropped, which keeps
                // device-originated values from being written back.
                if (!_remoteChange)
                {
                    // The group case is checked first. A group edited outside Normal mode writes
                    // only the reference, with group tags, even when IsAutoApply is true. A Group
                    // in Normal mode with IsAutoApply true takes the SetCommon path instead.
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupZone1Enable(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonZone1Enable(value);
                    }
                    else
                    {
                        SetReferenceZone1Enable(value);
                    }

                    // Only the indeterminate flag is raised here, because the new value may now
                    // differ from, or match, the other channels.
                    RaisePropertyChanged("Zone1EnableIndeterminate");
                }
            }
        }

        /// <summary>
        /// Zone 1 lives at index 0. A null Reference, or an object that is not IHaveRBFZones,
        /// becomes null through ?. or as, and is then dereferenced, which throws
        /// NullReferenceException.
        /// </summary>
        private bool? RefZone1Enable()
        {
            return Helpers.Common.ByteToBool((Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[0].Enable);
        }

        /// <summary>
        /// Writes the same converted byte into zone index 0 of every channel. With an empty
        /// _channels nothing changes.
        /// </summary>
        private void SetCommonZone1Enable(bool? value)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as IHaveRBFZones).BFZones[0].Enable = Helpers.Common.BoolToByte(value);
            }
        }

        /// <summary>
        /// Changes only the reference channel; the other channels keep their values, which can make
        /// Zone1EnableIndeterminate true.
        /// </summary>
        private void SetReferenceZone1Enable(bool? value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[0].Enable = Helpers.Common.BoolToByte(value);
        }

        /// <summary>
        /// GroupID and GroupName are set before Enable and cleared to 0 and empty after it, so
        /// whatever reacts to the Enable assignment sees the group's identity. The zone is left
        /// untagged once the method returns.
        /// </summary>
        private void SetGroupZone1Enable(bool? value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[0].GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[0].GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[0].Enable = Helpers.Common.BoolToByte(value);
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[0].GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[0].GroupID = 0;
        }

        /// <summary>
        /// Recomputed on every read by scanning all channels; nothing is cached.
        /// </summary>
        public bool Zone1EnableIndeterminate
        {
            get { return GetZone1EnableIndeterminate(); }
        }

        /// <summary>
        /// The first channel's byte becomes the baseline, and the first channel that differs
        /// returns true. For bytes 1, 1, 0 the result is true at the third channel. For one
        /// channel, or an empty _channels, the result is false.
        /// </summary>
        private bool GetZone1EnableIndeterminate()
        {
            bool first = true;
            // The 0 is only a placeholder; it is overwritten by the first channel before any
            // comparison.
            byte val = 0;

            foreach (var channel in _channels)
            {
                var mic = channel.GetRoomRObject() as IHaveRBFZones;

                if (first)
                {
                    val = mic.BFZones[0].Enable;
                    first = false;
                }

                if (mic.BFZones[0].Enable != val)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Zone 2 (BFZones[1]) uses the same three-way dispatch and remote-change guard as
        /// Zone1Enable.
        /// </summary>
        public bool? Zone2Enable
        {
            get { return RefZone2Enable(); }
            set
            {
                if (!_remoteChange)
                {
                    // A group outside Normal mode takes precedence over auto-apply, exactly as for
                    // zone 1.
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupZone2Enable(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonZone2Enable(value);
                    }
                    else
                    {
                        SetReferenceZone2Enable(value);
                    }

                    RaisePropertyChanged("Zone2EnableIndeterminate");
                }
            }
        }

        private bool? RefZone2Enable()
        {
            // Index 1 corresponds to the property named Zone2.
            return Helpers.Common.ByteToBool((Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[1].Enable);
        }

        private void SetCommonZone2Enable(bool? value)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as IHaveRBFZones).BFZones[1].Enable = Helpers.Common.BoolToByte(value);
            }
        }

        private void SetReferenceZone2Enable(bool? value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[1].Enable = Helpers.Common.BoolToByte(value);
        }

        /// <summary>
        /// Same tag-write-untag order as SetGroupZone1Enable, applied to zone index 1.
        /// </summary>
        private void SetGroupZone2Enable(bool? value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[1].GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[1].GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[1].Enable = Helpers.Common.BoolToByte(value);
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[1].GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[1].GroupID = 0;
        }

        public bool Zone2EnableIndeterminate
        {
            get { return GetZone2EnableIndeterminate(); }
        }

        /// <summary>
        /// Same first-value comparison as for zone 1, on index 1.
        /// </summary>
        private bool GetZone2EnableIndeterminate()
        {
            bool first = true;
            byte val = 0;

            foreach (var channel in _channels)
            {
                var mic = channel.GetRoomRObject() as IHaveRBFZones;

                if (first)
                {
                    val = mic.BFZones[1].Enable;
                    first = false;
                }

                if (mic.BFZones[1].Enable != val)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Zone 3 (BFZones[2]) uses the same dispatch as the other zone properties.
        /// </summary>
        public bool? Zone3Enable
        {
            get { return RefZone3Enable(); }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupZone3Enable(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonZone3Enable(value);
                    }
                    else
                    {
                        SetReferenceZone3Enable(value);
                    }

                    RaisePropertyChanged("Zone3EnableIndeterminate");
                }
            }
        }

        private bool? RefZone3Enable()
        {
            return Helpers.Common.ByteToBool((Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[2].Enable);
        }

        private void SetCommonZone3Enable(bool? value)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as IHaveRBFZones).BFZones[2].Enable = Helpers.Common.BoolToByte(value);
            }
        }

        private void SetReferenceZone3Enable(bool? value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[2].Enable = Helpers.Common.BoolToByte(value);
        }

        /// <summary>
        /// The Enable write on index 2 happens while the group ID and name are set, and both tags
        /// are cleared afterwards.
        /// </summary>
        private void SetGroupZone3Enable(bool? value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[2].GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[2].GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[2].Enable = Helpers.Common.BoolToByte(value);
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[2].GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[2].GroupID = 0;
        }

        public bool Zone3EnableIndeterminate
        {
            get { return GetZone3EnableIndeterminate(); }
        }

        /// <summary>
        /// Returns true as soon as any channel's zone 3 byte differs from the first channel's.
        /// </summary>
        private bool GetZone3EnableIndeterminate()
        {
            bool first = true;
            byte val = 0;

            foreach (var channel in _channels)
            {
                var mic = channel.GetRoomRObject() as IHaveRBFZones;

                if (first)
                {
                    val = mic.BFZones[2].Enable;
                    first = false;
                }

                if (mic.BFZones[2].Enable != val)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Zone 4 (BFZones[3]) uses the same dispatch pattern.
        /// </summary>
        public bool? Zone4Enable
        {
            get { return RefZone4Enable(); }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupZone4Enable(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonZone4Enable(value);
                    }
                    else
                    {
                        SetReferenceZone4Enable(value);
                    }

                    RaisePropertyChanged("Zone4EnableIndeterminate");
                }
            }
        }

        private bool? RefZone4Enable()
        {
            return Helpers.Common.ByteToBool((Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[3].Enable);
        }

        private void SetCommonZone4Enable(bool? value)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as IHaveRBFZones).BFZones[3].Enable = Helpers.Common.BoolToByte(value);
            }
        }

        private void SetReferenceZone4Enable(bool? value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[3].Enable = Helpers.Common.BoolToByte(value);
        }

        /// <summary>
        /// Tags the reference's zone index 3 with the group, writes Enable, then clears the tags.
        /// </summary>
        private void SetGroupZone4Enable(bool? value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[3].GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[3].GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[3].Enable = Helpers.Common.BoolToByte(value);
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[3].GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[3].GroupID = 0;
        }

        public bool Zone4EnableIndeterminate
        {
            get { return GetZone4EnableIndeterminate(); }
        }

        /// <summary>
        /// First-value comparison over index 3; false when there are fewer than two channels.
        /// </summary>
        private bool GetZone4EnableIndeterminate()
        {
            bool first = true;
            byte val = 0;

            foreach (var channel in _channels)
            {
                var mic = channel.GetRoomRObject() as IHaveRBFZones;

                if (first)
                {
                    val = mic.BFZones[3].Enable;
                    first = false;
                }

                if (mic.BFZones[3].Enable != val)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Zone 5 (BFZones[4]) uses the same dispatch pattern.
        /// </summary>
        public bool? Zone5Enable
        {
            get { return RefZone5Enable(); }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupZone5Enable(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonZone5Enable(value);
                    }
                    else
                    {
                        SetReferenceZone5Enable(value);
                    }

                    RaisePropertyChanged("Zone5EnableIndeterminate");
                }
            }
        }

        private bool? RefZone5Enable()
        {
            return Helpers.Common.ByteToBool((Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[4].Enable);
        }

        private void SetCommonZone5Enable(bool? value)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as IHaveRBFZones).BFZones[4].Enable = Helpers.Common.BoolToByte(value);
            }
        }

        private void SetReferenceZone5Enable(bool? value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[4].Enable = Helpers.Common.BoolToByte(value);
        }

        /// <summary>
        /// Same ordered tag, write and untag sequence on zone index 4.
        /// </summary>
        private void SetGroupZone5Enable(bool? value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[4].GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[4].GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[4].Enable = Helpers.Common.BoolToByte(value);
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[4].GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[4].GroupID = 0;
        }

        public bool Zone5EnableIndeterminate
        {
            get { return GetZone5EnableIndeterminate(); }
        }

        /// <summary>
        /// First-value comparison over index 4.
        /// </summary>
        private bool GetZone5EnableIndeterminate()
        {
            bool first = true;
            byte val = 0;

            foreach (var channel in _channels)
            {
                var mic = channel.GetRoomRObject() as IHaveRBFZones;

                if (first)
                {
                    val = mic.BFZones[4].Enable;
                    first = false;
                }

                if (mic.BFZones[4].Enable != val)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Zone 6 (BFZones[5]) follows the same pattern. Its visibility in the view is controlled
        /// separately by IsZone6Visible.
        /// </summary>
        public bool? Zone6Enable
        {
            get { return RefZone6Enable(); }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupZone6Enable(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonZone6Enable(value);
                    }
                    else
                    {
                        SetReferenceZone6Enable(value);
                    }

                    RaisePropertyChanged("Zone6EnableIndeterminate");
                }
            }
        }

        private bool? RefZone6Enable()
        {
            return Helpers.Common.ByteToBool((Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[5].Enable);
        }

        private void SetCommonZone6Enable(bool? value)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as IHaveRBFZones).BFZones[5].Enable = Helpers.Common.BoolToByte(value);
            }
        }

        private void SetReferenceZone6Enable(bool? value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[5].Enable = Helpers.Common.BoolToByte(value);
        }

        /// <summary>
        /// Same ordered tag, write and untag sequence on zone index 5.
        /// </summary>
        private void SetGroupZone6Enable(bool? value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[5].GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[5].GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[5].Enable = Helpers.Common.BoolToByte(value);
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[5].GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[5].GroupID = 0;
        }

        public bool Zone6EnableIndeterminate
        {
            get { return GetZone6EnableIndeterminate(); }
        }

        /// <summary>
        /// First-value comparison over index 5.
        /// </summary>
        private bool GetZone6EnableIndeterminate()
        {
            bool first = true;
            byte val = 0;

            foreach (var channel in _channels)
            {
                var mic = channel.GetRoomRObject() as IHaveRBFZones;

                if (first)
                {
                    val = mic.BFZones[5].Enable;
                    first = false;
                }

                if (mic.BFZones[5].Enable != val)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True only when the reference's BFMode is 1 or 2. It is re-raised when the device reports
        /// a BFMode change and after every MountStyle edit.
        /// </summary>
        public bool IsZone6Visible
        {
            get
            {
                return ((Reference?.GetRoomRObject() as IHaveRBFConfig).BFMode == 1 ||
                       (Reference?.GetRoomRObject() as IHaveRBFConfig).BFMode == 2);
            }
        }


        /// <summary>
        /// Built once in the constructor, with a blank first entry, and exposed unchanged through
        /// MacroList.
        /// </summary>
        private ObservableCollection<string> _macroList;

        /// <summary>
        /// A plain string, passed through with no conversion, using the same three-way dispatch and
        /// guard as the zone properties.
        /// </summary>
        public string MuteOffCommand
        {
            get { return RefMuteOffCommand(); }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupMuteOffCommand(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonMuteOffCommand(value);
                    }
                    else
                    {
                        SetReferenceMuteOffCommand(value);
                    }

                    RaisePropertyChanged("MuteOffCommandIndeterminate");
                }
            }
        }

        private string RefMuteOffCommand()
        {
            // Returns the reference's stored string as it is, which may be null or empty.
            return (Reference?.GetRoomRObject() as IHaveRBFConfig).MuteOffCommand;
        }

        private void SetReferenceMuteOffCommand(string value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFConfig).MuteOffCommand = value;
        }

        /// <summary>
        /// Group tags are set on the IHaveRBFConfig object itself rather than on a zone, around the
        /// single MuteOffCommand assignment.
        /// </summary>
        private void SetGroupMuteOffCommand(string value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFConfig).GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRBFConfig).GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRBFConfig).MuteOffCommand = value;
            (Reference?.GetRoomRObject() as IHaveRBFConfig).GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRBFConfig).GroupID = 0;
        }

        /// <summary>
        /// Assigns the same string reference to every channel's config.
        /// </summary>
        private void SetCommonMuteOffCommand(string value)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as IHaveRBFConfig).MuteOffCommand = value;
            }
        }

        public bool MuteOffCommandIndeterminate
        {
            get { return GetMuteOffCommandIndeterminate(); }
        }

        /// <summary>
        /// The C# string != operator compares text, so two channels holding equal text count as the
        /// same. A null on one channel and an empty string on another count as different, making
        /// the result true.
        /// </summary>
        private bool GetMuteOffCommandIndeterminate()
        {
            bool first = true;
            // Overwritten by the first channel before the first comparison, so this initial empty
            // string never decides the result.
            string val = string.Empty;

            foreach (var channel in _channels)
            {
                var mic = channel.GetRoomRObject() as IHaveRBFConfig;

                if (first)
                {
                    val = mic.MuteOffCommand;
                    first = false;
                }

                if (mic.MuteOffCommand != val)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Mirrors MuteOffCommand for the MuteOnCommand string.
        /// </summary>
        public string MuteOnCommand
        {
            get { return RefMuteOnCommand(); }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupMuteOnCommand(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonMuteOnCommand(value);
                    }
                    else
                    {
                        SetReferenceMuteOnCommand(value);
                    }

                    RaisePropertyChanged("MuteOnCommandIndeterminate");
                }
            }
        }

        private string RefMuteOnCommand()
        {
            return (Reference?.GetRoomRObject() as IHaveRBFConfig).MuteOnCommand;
        }

        private void SetReferenceMuteOnCommand(string value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFConfig).MuteOnCommand = value;
        }

        /// <summary>
        /// Group tags surround the MuteOnCommand write, as in SetGroupMuteOffCommand.
        /// </summary>
        private void SetGroupMuteOnCommand(string value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFConfig).GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRBFConfig).GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRBFConfig).MuteOnCommand = value;
            (Reference?.GetRoomRObject() as IHaveRBFConfig).GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRBFConfig).GroupID = 0;
        }

        private void SetCommonMuteOnCommand(string value)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as IHaveRBFConfig).MuteOnCommand = value;
            }
        }

        public bool MuteOnCommandIndeterminate
        {
            get { return GetMuteOnCommandIndeterminate(); }
        }

        /// <summary>
        /// Same text comparison as GetMuteOffCommandIndeterminate, on MuteOnCommand.
        /// </summary>
        private bool GetMuteOnCommandIndeterminate()
        {
            bool first = true;
            string val = string.Empty;

            foreach (var channel in _channels)
            {
                var mic = channel.GetRoomRObject() as IHaveRBFConfig;

                if (first)
                {
                    val = mic.MuteOnCommand;
                    first = false;
                }

                if (mic.MuteOnCommand != val)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the same collection instance on every read, so the view can bind to it once.
        /// </summary>
        public ObservableCollection<string> MacroList
        {
            get { return _macroList; }
        }

        /// <summary>
        /// Stored on the config as a byte and exposed as EBFMMuteLEDMode through casts in both
        /// directions.
        /// </summary>
        public EBFMMuteLEDMode LedBlinkMode
        {
            get { return RefLedBlinkMode(); }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupLedBlinkMode(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonLedBlinkMode(value);
                    }
                    else
                    {
                        SetReferenceLedBlinkMode(value);
                    }

                    RaisePropertyChanged("LedBlinkModeIndeterminate");
                }
            }
        }

        private EBFMMuteLEDMode RefLedBlinkMode()
        {
            // The byte is cast straight to the enum, so a stored value with no matching member
            // still comes through as that number.
            return (EBFMMuteLEDMode)(Reference?.GetRoomRObject() as IHaveRBFConfig).LedBlinkMode;
        }

        private void SetReferenceLedBlinkMode(EBFMMuteLEDMode value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFConfig).LedBlinkMode = (byte)value;
        }

        private void SetGroupLedBlinkMode(EBFMMuteLEDMode value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFConfig).GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRBFConfig).GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRBFConfig).LedBlinkMode = (byte)value;
            (Reference?.GetRoomRObject() as IHaveRBFConfig).GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRBFConfig).GroupID = 0;
        }

        /// <summary>
        /// Writes the enum's byte value to every channel.
        /// </summary>
        private void SetCommonLedBlinkMode(EBFMMuteLEDMode value)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as IHaveRBFConfig).LedBlinkMode = (byte)value;
            }
        }

        public bool LedBlinkModeIndeterminate
        {
            get { return GetLedBlinkModeIndeterminate(); }
        }

        private bool GetLedBlinkModeIndeterminate()
        {
            bool first = true;
            // Overwritten by the first channel's value before any comparison.
            EBFMMuteLEDMode val = 0;

            foreach (var channel in _channels)
            {
                var mic = channel.GetRoomRObject() as IHaveRBFConfig;

                if (first)
                {
                    val = (EBFMMuteLEDMode)mic.LedBlinkMode;
                    first = false;
                }

                // The baseline was cast from a byte to the enum and back, which gives the same
                // byte, so the comparison is effectively byte against byte.
                if (mic.LedBlinkMode != (byte)val)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Builds a new list of the enum's descriptions on every read.
        /// </summary>
        public List<string> LedBlinkModeList
        {
            get
            {
                return Helpers.Common.GetEnumDescriptions(typeof(EBFMMuteLEDMode));
            }
        }

        /// <summary>
        /// Lets the view bind with description strings. The getter maps the current enum value to
        /// its description, and the setter maps a description back to the enum. The setter assigns
        /// through LedBlinkMode, so the remote-change guard and the three-way dispatch still apply.
        /// </summary>
        public string SelectedLedBlinkMode
        {
            get
            {
                return Common.Converters.EnumDescription.GetDescription((LedBlinkMode));
            }
            set
            {

                LedBlinkMode = Helpers.Common.GetValueFromDescription<EBFMMuteLEDMode>(value);
            }
        }

        /// <summary>
        /// The getter reads the reference's BFMode byte as EBFMMountStyle. The setter writes BFMode
        /// on the channel objects and also BeamConfiguration on the matching device props, except
        /// for a template in the reference-only path.
        /// </summary>
        public EBFMMountStyle MountStyle
        {
            get { return (EBFMMountStyle)(Reference?.GetRoomRObject() as IHaveRBFConfig).BFMode; }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupMountStyle(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonBFMode(value);
                    }
                    else
                    {
                        SetReferenceMountStyle(value);
                    }

                    // Unlike the other setters, this one also re-raises MountStyle,
                    // SelectedMountStyle and IsZone6Visible, since all of them read the BFMode
                    // that was just written.
                    RaisePropertyChanged("MountStyleIndeterminate");
                    RaisePropertyChanged("MountStyle");
                    RaisePropertyChanged("SelectedMountStyle");
                    RaisePropertyChanged("IsZone6Visible");
                }
            }
        }

        /// <summary>
        /// Writes the channel's BFMode first. Templates stop there because they have no device
        /// props. Otherwise the props are cast to WBeamForm2DeviceProps, and any other type makes
        /// the cast throw InvalidCastException.
        /// </summary>
        private void SetReferenceMountStyle(EBFMMountStyle value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFConfig).BFMode = (byte)value;
            if (IsTemplate)
                return;

            // BeamConfiguration is a short, so the same enum value is stored as a byte on the
            // channel and as a short on the device props.
            var deviceProps = ((WBeamForm2DeviceProps)_kernel.GetPlinkDevicePropsByLocationID(Reference.LocationID)).GetRoomRObject();
            deviceProps.BeamConfiguration = (short)value;
        }

        /// <summary>
        /// BFMode is written on the reference with group tags, following the zone pattern.
        /// BeamConfiguration is then written on the device props of every channel in _channels, not
        /// only the reference, and those writes carry no group tags.
        /// </summary>
        private void SetGroupMountStyle(EBFMMountStyle value)
        {
            (Reference?.GetRoomRObject() as IHaveRBFConfig).GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRBFConfig).GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRBFConfig).BFMode = (byte)value;
            (Reference?.GetRoomRObject() as IHaveRBFConfig).GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRBFConfig).GroupID = 0;

            // Must also update Beam Forming Mode in CBeamForm2DeviceProps not iBeamForm2Channels
            foreach (var channel in _channels)
            {
                // Each channel's device props are found by that channel's LocationID.
                var deviceProps = ((WBeamForm2DeviceProps)_kernel.GetPlinkDevicePropsByLocationID(channel.LocationID)).GetRoomRObject();
                deviceProps.BeamConfiguration = (short)value;
            }
        }

        /// <summary>
        /// For each channel, sets both the channel's BFMode and its device props' BeamConfiguration
        /// to the same value, so the two never drift apart on this path.
        /// </summary>
        private void SetCommonBFMode(EBFMMountStyle value)
        {
            foreach (var channel in _channels)
            {
                var beamFormSettings = channel.GetRoomRObject() as IHaveRBFConfig;
                beamFormSettings.BFMode = (byte)value;

                var deviceProps = ((WBeamForm2DeviceProps)_kernel.GetPlinkDevicePropsByLocationID(channel.LocationID)).GetRoomRObject();
                deviceProps.BeamConfiguration = (short)value;
            }
        }

        /// <summary>
        /// Description strings for the mount style selector; SelectedMountStyle converts between
        /// these strings and the enum.
        /// </summary>
        public List<string> MountStyleList
        {
            get { return Common.CommonMethods.GetEnumDescriptions(typeof(EBFMMountStyle)); }
        }

        /// <summary>
        /// The description-string counterpart of MountStyle. The setter routes through MountStyle,
        /// so the notifications raised there also refresh this property.
        /// </summary>
        public string SelectedMountStyle
        {
            get
            {
                return Common.Converters.EnumDescription.GetDescription(MountStyle);
            }
            set
            {
                MountStyle = Helpers.Common.GetValueFromDescription<EBFMMountStyle>(value);
            }
        }

        public bool MountStyleIndeterminate
        {
            get { return GetMountStyleIndeterminate(); }
        }

        /// <summary>
        /// Compares each channel's BFMode byte against the first channel's, as the other
        /// indeterminate checks do.
        /// </summary>
        private bool GetMountStyleIndeterminate()
        {
            bool first = true;
            // Overwritten by the first channel before any comparison.
            var val = default(EBFMMountStyle);

            foreach (var channel in _channels)
            {
                var mic = channel.GetRoomRObject() as IHaveRBFConfig;

                if (first)
                {
                    val = (EBFMMountStyle)mic.BFMode;
                    first = false;
                }

                if (mic.BFMode != (byte)val)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Is the Mount Style enabled?
        /// </summary>
        public bool IsMountStyleEnabled
        {
            // Always true, whatever the mode or channel count.
            get { return true; }
        }


        /// <summary>
        /// Collapsed while EditMode is MacroRecord and for templates; Visible in every other case.
        /// </summary>
        public Visibility MacroMuteVisibility
        {
            get
            {
                if (EditMode == EEditMode.MacroRecord)
                    return Visibility.Collapsed;

                return (IsTemplate) ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        /// <summary>
        /// Lives on the device props rather than the channel object. There is no group branch, so
        /// the setter chooses only between every channel (auto-apply) and the reference.
        /// </summary>
        public uint LocateTimeout
        {
            get { return RefLocateTimeout(); }
            set
            {
                if (!_remoteChange)
                {
                    if (IsAutoApply)
                    {
                        SetCommonLocateTimeout(value);
                    }
                    else
                    {
                        SetReferenceLocateTimeout(value);
                    }

                    // Only the indeterminate flag is raised; LocateTimeout itself is not re-raised
                    // here.
                    RaisePropertyChanged("LocateTimeoutIndeterminate");
                }
            }
        }

        /// <summary>
        /// Templates have no device props, so they read as 0, which lies outside the 1 to 60 range
        /// exposed to the view.
        /// </summary>
        private uint RefLocateTimeout()
        {
            if (IsTemplate)
                return 0U;

            IPLinkDeviceProps props = _kernel.GetPlinkDevicePropsByLocationID(Reference.LocationID);
            // The props object is cast to CBeamForm2DeviceProps with as, so any other type yields
            // null and is then dereferenced.
            return (props.GetRoomRObject() as CBeamForm2DeviceProps).LocateTimeout;
        }

        private void SetReferenceLocateTimeout(uint value)
        {
            // The (byte) cast keeps only the low 8 bits. Values in the view's 1 to 60 range are
            // stored unchanged, while 300 would be stored as 44 (300 minus 256).
            IPLinkDeviceProps props = _kernel.GetPlinkDevicePropsByLocationID(Reference.LocationID);
            (props.GetRoomRObject() as CBeamForm2DeviceProps).LocateTimeout = (byte)value;

            // The value is sent only when SendCommands is true. Otherwise the change stays in the
            // device props.
            if (SendCommands)
            {
                // The command carries the group ID, the name, the device's LocationID and the
                // LocateTimeout property ID. It sends the full uint as UINT32, not the truncated
                // byte that was stored.
                IRCommand cmd = ExtPacketHelpers.PropertyToIRCommand(GroupID, Name, props.LocationID,
                                                                     CBeamForm2DeviceProps.LocateTimeout_PropertyID,
                                                                     Constants.EDataType.UINT32, value);
                _comManager.SendCommand(cmd);
            }
        }

        /// <summary>
        /// Stores the value and, when sending is allowed, sends one command per channel, each
        /// addressed to that channel's device LocationID. SendCommands is re-evaluated on every
        /// iteration.
        /// </summary>
        private void SetCommonLocateTimeout(uint value)
        {
            foreach (var channel in _channels)
            {
                IPLinkDeviceProps props = _kernel.GetPlinkDevicePropsByLocationID(channel.LocationID);
                (props.GetRoomRObject() as CBeamForm2DeviceProps).LocateTimeout = (byte)value;

                if (SendCommands)
                {
                    IRCommand cmd = ExtPacketHelpers.PropertyToIRCommand(GroupID, Name, props.LocationID,
                                                                         CBeamForm2DeviceProps.LocateTimeout_PropertyID,
                                                                         Constants.EDataType.UINT32, value);
                    _comManager.SendCommand(cmd);
                }
            }
        }

        public bool LocateTimeoutIndeterminate
        {
            get { return GetLocateTimeoutIndeterminate(); }
        }

        /// <summary>
        /// Scans the device props of every channel rather than the channel objects, and returns
        /// true on the first value that differs from the first channel's.
        /// </summary>
        private bool GetLocateTimeoutIndeterminate()
        {
            bool first = true;
            uint val = 0U;

            foreach (var channel in _channels)
            {
                // The kernel lookup runs once per channel, and both the baseline and the
                // comparison read from that one props object.
                IPLinkDeviceProps props = _kernel.GetPlinkDevicePropsByLocationID(channel.LocationID);
                if (first)
                {
                    val = (props.GetRoomRObject() as CBeamForm2DeviceProps).LocateTimeout;
                    first = false;
                }

                if ((props.GetRoomRObject() as CBeamForm2DeviceProps).LocateTimeout != val)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The lower bound offered to the view. The setters themselves do not enforce this bound or
        /// the upper one.
        /// </summary>
        public int LocateTimeout_Min
        {
            get { return 1; }
        }

        /// <summary>
        /// The upper bound offered to the view. It fits in the byte that SetReferenceLocateTimeout
        /// stores.
        /// </summary>
        public int LocateTimeout_Max
        {
            get { return 60; }
        }

        /// <summary>
        /// The step size offered to the view.
        /// </summary>
        public int Locate_Inc
        {
            get { return 1; }
        }


        /// <summary>
        /// Reading and writing touch only _candidateName. The kernel's device name changes later,
        /// when the indexer validates "DeviceName".
        /// </summary>
        public string DeviceName
        {
            get
            {
                if (IsTemplate)
                {
                    return string.Empty;
                }

                return _candidateName;
            }
            set
            {
                // Edits are ignored for templates, which have no device props.
                if (IsTemplate)
                {
                    return;
                }

                _candidateName = value;
            }
        }

        /// <summary>
        /// Exposed to the view as the name length limit; the indexer does not check length.
        /// </summary>
        public int MaxDeviceNameLength
        {
            get
            {
                return 64;
            }
        }

        /// <summary>
        /// Unlike DeviceName, the serial number is written straight to the device props with no
        /// candidate value or validation step.
        /// </summary>
        public string SerialNumber
        {
            get
            {
                if (IsTemplate)
                {
                    return string.Empty;
                }

                return _kernel.GetPlinkDevicePropsByLocationID(Reference.LocationID).SerialNumber;
            }
            set
            {
                if (IsTemplate)
                {
                    return;
                }

                _kernel.GetPlinkDevicePropsByLocationID(Reference.LocationID).SerialNumber = value;
            }
        }

        /// <summary>
        /// Exposed to the view as the serial number length limit; the setter does not check length.
        /// </summary>
        public int MaxSerialNumberLength
        {
            get
            {
                return 20;
            }
        }

        /// <summary>
        /// True only in Normal mode, for a single channel that is not a template, which are also
        /// the only cases where the name and serial fields map to one device.
        /// </summary>
        public bool AreNameSerialVisible
        {
            get { return EditMode == EEditMode.Normal && IsSingleChannel && !IsTemplate; }
        }

        /// <summary>
        /// False only when the edited property is a group.
        /// </summary>
        public bool IsNotGroupEnabled
        {
            get { return _propertyType != EPropertyType.Group; }
        }

        /// <summary>
        /// Removes the adorner from the element saved in InitializeAndShowLayout.
        /// </summary>
        private void _vChannel_LostFocus(object sender, RoutedEventArgs e)
        {
            PropertyAdorner.RemovePropertyAdorner(_adornedUIElement);
        }

        /// <summary>
        /// The view created by InitializeAndShowLayout; it stays null until that method runs.
        /// </summary>
        private PropertyChannels.View.BeamFormingZones _vChannel;

        #region Apply Ref
        /// <summary>
        /// The ApplyRef commands are created lazily on first read and reused afterwards. Each one
        /// copies the reference's current value to every channel, the reference included, then
        /// refreshes the matching indeterminate flag.
        /// </summary>
        private ICommand _applyRefMuteOnCommand;

        public ICommand ApplyRefMuteOnCommand
        {
            get
            {
                if (_applyRefMuteOnCommand == null)
                {
                    _applyRefMuteOnCommand = new RelayCommand(param => ExecuteApplyRefMuteOnCommand(param),
                                                              param => CanApplyRefMuteOnCommand(param));
                }
                return _applyRefMuteOnCommand;
            }
        }

        /// <summary>
        /// Copies the reference's MuteOnCommand to every channel directly, bypassing the setter's
        /// group and auto-apply branching.
        /// </summary>
        private void ExecuteApplyRefMuteOnCommand(object e)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as IHaveRBFConfig).MuteOnCommand = (Reference?.GetRoomRObject() as IHaveRBFConfig).MuteOnCommand;
            }
            RaisePropertyChanged("MuteOnCommandIndeterminate");
        }

        /// <summary>
        /// Check to see whether commands should be disabled.
        /// </summary>
        public bool CanApplyRefMuteOnCommand(object e)
        {
            // Enabled only when there are at least two channels; with one channel there is nothing
            // to copy to.
            return _channels.Count > 1;
        }

        private ICommand _applyRefMuteOffCommand;

        public ICommand ApplyRefMuteOffCommand
        {
            get
            {
                if (_applyRefMuteOffCommand == null)
                {
                    _applyRefMuteOffCommand = new RelayCommand(param => ExecuteApplyRefMuteOffCommand(param),
                                                              param => CanApplyRefMuteOffCommand(param));
                }
                return _applyRefMuteOffCommand;
            }
        }

        /// <summary>
        /// Copies the reference's MuteOffCommand string to every channel.
        /// </summary>
        private void ExecuteApplyRefMuteOffCommand(object e)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as IHaveRBFConfig).MuteOffCommand = (Reference?.GetRoomRObject() as IHaveRBFConfig).MuteOffCommand;
            }
            RaisePropertyChanged("MuteOffCommandIndeterminate");
        }

        /// <summary>
        /// Check to see whether commands should be disabled.
        /// </summary>
        public bool CanApplyRefMuteOffCommand(object e)
        {
            // Enabled only for two or more channels.
            return _channels.Count > 1;
        }

        private ICommand _applyRefZone1EnableCommand;

        public ICommand ApplyRefZone1EnableCommand
        {
            get
            {
                if (_applyRefZone1EnableCommand == null)
                {
                    _applyRefZone1EnableCommand = new RelayCommand(param => ExecuteApplyRefZone1EnableCommand(param),
                                                              param => CanApplyRefZone1EnableCommand(param));
                }
                return _applyRefZone1EnableCommand;
            }
        }

        /// <summary>
        /// Copies the reference's zone index 0 Enable byte as it is, without the bool conversion
        /// used by the setters.
        /// </summary>
        private void ExecuteApplyRefZone1EnableCommand(object e)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as IHaveRBFZones).BFZones[0].Enable = (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[0].Enable;
            }
            RaisePropertyChanged("Zone1EnableIndeterminate");
        }

        /// <summary>
        /// Check to see whether commands should be disabled.
        /// </summary>
        public bool CanApplyRefZone1EnableCommand(object e)
        {
            // Enabled only for two or more channels.
            return _channels.Count > 1;
        }

        private ICommand _applyRefZone2EnableCommand;

        public ICommand ApplyRefZone2EnableCommand
        {
            get
            {
                if (_applyRefZone2EnableCommand == null)
                {
                    _applyRefZone2EnableCommand = new RelayCommand(param => ExecuteApplyRefZone2EnableCommand(param),
                                                              param => CanApplyRefZone2EnableCommand(param));
                }
                return _applyRefZone2EnableCommand;
            }
        }

        /// <summary>
        /// Copies the reference's zone index 1 Enable byte to every channel.
        /// </summary>
        private void ExecuteApplyRefZone2EnableCommand(object e)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as IHaveRBFZones).BFZones[1].Enable = (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[1].Enable;
            }
            RaisePropertyChanged("Zone2EnableIndeterminate");
        }

        /// <summary>
        /// Check to see whether commands should be disabled.
        /// </summary>
        public bool CanApplyRefZone2EnableCommand(object e)
        {
            // Enabled only for two or more channels.
            return _channels.Count > 1;
        }

        private ICommand _applyRefZone3EnableCommand;

        public ICommand ApplyRefZone3EnableCommand
        {
            get
            {
                if (_applyRefZone3EnableCommand == null)
                {
                    _applyRefZone3EnableCommand = new RelayCommand(param => ExecuteApplyRefZone3EnableCommand(param),
                                                              param => CanApplyRefZone3EnableCommand(param));
                }
                return _applyRefZone3EnableCommand;
            }
        }

        /// <summary>
        /// Copies the reference's zone index 2 Enable byte to every channel.
        /// </summary>
        private void ExecuteApplyRefZone3EnableCommand(object e)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as IHaveRBFZones).BFZones[2].Enable = (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[2].Enable;
            }
            RaisePropertyChanged("Zone3EnableIndeterminate");
        }

        /// <summary>
        /// Check to see whether commands should be disabled.
        /// </summary>
        public bool CanApplyRefZone3EnableCommand(object e)
        {
            // Enabled only for two or more channels.
            return _channels.Count > 1;
        }

        private ICommand _applyRefZone4EnableCommand;

        public ICommand ApplyRefZone4EnableCommand
        {
            get
            {
                if (_applyRefZone4EnableCommand == null)
                {
                    _applyRefZone4EnableCommand = new RelayCommand(param => ExecuteApplyRefZone4EnableCommand(param),
                                                              param => CanApplyRefZone4EnableCommand(param));
                }
                return _applyRefZone4EnableCommand;
            }
        }

        /// <summary>
        /// Copies the reference's zone index 3 Enable byte to every channel.
        /// </summary>
        private void ExecuteApplyRefZone4EnableCommand(object e)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as IHaveRBFZones).BFZones[3].Enable = (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[3].Enable;
            }
            RaisePropertyChanged("Zone4EnableIndeterminate");
        }

        /// <summary>
        /// Check to see whether commands should be disabled.
        /// </summary>
        public bool CanApplyRefZone4EnableCommand(object e)
        {
            // Enabled only for two or more channels.
            return _channels.Count > 1;
        }

        private ICommand _applyRefZone5EnableCommand;

        public ICommand ApplyRefZone5EnableCommand
        {
            get
            {
                if (_applyRefZone5EnableCommand == null)
                {
                    _applyRefZone5EnableCommand = new RelayCommand(param => ExecuteApplyRefZone5EnableCommand(param),
                                                              param => CanApplyRefZone5EnableCommand(param));
                }
                return _applyRefZone5EnableCommand;
            }
        }

        /// <summary>
        /// Copies the reference's zone index 4 Enable byte to every channel.
        /// </summary>
        private void ExecuteApplyRefZone5EnableCommand(object e)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as IHaveRBFZones).BFZones[4].Enable = (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[4].Enable;
            }
            RaisePropertyChanged("Zone5EnableIndeterminate");
        }

        /// <summary>
        /// Check to see whether commands should be disabled.
        /// </summary>
        public bool CanApplyRefZone5EnableCommand(object e)
        {
            // Enabled only for two or more channels.
            return _channels.Count > 1;
        }

        private ICommand _applyRefZone6EnableCommand;

        public ICommand ApplyRefZone6EnableCommand
        {
            get
            {
                if (_applyRefZone6EnableCommand == null)
                {
                    _applyRefZone6EnableCommand = new RelayCommand(param => ExecuteApplyRefZone6EnableCommand(param),
                                                              param => CanApplyRefZone6EnableCommand(param));
                }
                return _applyRefZone6EnableCommand;
            }
        }

        /// <summary>
        /// Copies the reference's zone index 5 Enable byte to every channel.
        /// </summary>
        private void ExecuteApplyRefZone6EnableCommand(object e)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as IHaveRBFZones).BFZones[5].Enable = (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[5].Enable;
            }
            RaisePropertyChanged("Zone6EnableIndeterminate");
        }

        /// <summary>
        /// Check to see whether commands should be disabled.
        /// </summary>
        public bool CanApplyRefZone6EnableCommand(object e)
        {
            // Enabled only for two or more channels.
            return _channels.Count > 1;
        }

        private ICommand _applyRefLedBlinkModeCommand;

        public ICommand ApplyRefLedBlinkModeCommand
        {
            get
            {
                if (_applyRefLedBlinkModeCommand == null)
                {
                    _applyRefLedBlinkModeCommand = new RelayCommand(param => ExecuteApplyRefLedBlinkModeCommand(param),
                                                              param => CanApplyRefLedBlinkModeCommand(param));
                }
                return _applyRefLedBlinkModeCommand;
            }
        }

        /// <summary>
        /// Copies the raw LedBlinkMode byte from the reference, so no enum conversion is involved.
        /// </summary>
        private void ExecuteApplyRefLedBlinkModeCommand(object e)
        {
            foreach (var channel in _channels)
            {
                (channel.GetRoomRObject() as IHaveRBFConfig).LedBlinkMode = (Reference?.GetRoomRObject() as IHaveRBFConfig).LedBlinkMode;
            }
            RaisePropertyChanged("LedBlinkModeIndeterminate");
        }

        /// <summary>
        /// Check to see whether commands should be disabled.
        /// </summary>
        public bool CanApplyRefLedBlinkModeCommand(object e)
        {
            // Enabled only for two or more channels.
            return _channels.Count > 1;
        }
        #endregion  // Apply Ref

        #region Validation

        /// <summary>
        /// Maps a property name to its messages, with errors ahead of warnings. While an entry
        /// exists, the indexer returns its messages and skips name validation.
        /// </summary>
        private Dictionary<string, List<string>> errors = new Dictionary<string, List<string>>();

        /// <summary>
        /// Always empty; per-property messages come only from the indexer.
        /// </summary>
        public string Error
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Validates Device Name as the user enters it.
        /// </summary>
        public string this[string deviceName]
        {
            // WPF passes the name of the property being validated, despite the parameter name. The
            // checks run in order: recorded messages, then the unchanged-name case, then the
            // DeviceName rules. A name that passes all the rules is written to the kernel at once,
            // as a side effect of validation.
            get
            {
                // Messages are joined with newlines, so an error and then a warning show as two
                // lines with the error first.
                if (errors.ContainsKey(deviceName))
                {
                    return string.Join(Environment.NewLine, errors[deviceName]);
                }
                // Covers both a name never edited and one typed back to its original. For example,
                // if "Mic2" was accepted earlier and the user retypes the original "Mic1", the
                // props name is set back to "Mic1". For templates both fields are null, so this
                // branch always returns empty.
                if (_candidateName == _originalName)
                {
                    // error panel was triggered, nothing was changed
                    if (deviceName == "DeviceName" && _originalName != null && _kernel.GetPlinkDevicePropsByLocationID(Reference.LocationID).Name != _originalName)
                    {
                        _kernel.GetPlinkDevicePropsByLocationID(Reference.LocationID).Name = _originalName;
                    }
                    return string.Empty;
                }
                if (deviceName == "DeviceName")
                {
                    // validate name
                    if (_candidateName == string.Empty)
                    {
                        // A blank candidate is rejected before the pattern and uniqueness checks.
                        return Common.Properties.Resources.NameValidationNameCannotBeBlank;
                    }
                    // The pattern object is built again on every validation call.
                    var regex = new System.Text.RegularExpressions.Regex(new UtahsystemRegex().GENERIC_NAME_REGEX);
                    if (!regex.IsMatch(_candidateName))
                    {
                        return Common.Properties.Resources.NameValInvalidChars;
                    }
                    List<string> existingNames = _kernel.GetAllObjectNames();
                    if (_candidateName != _originalName)
                    {
                        // The comparison ignores case, so "MIC1" is rejected when "mic1" already
                        // exists anywhere among the kernel's object names.
                        if (existingNames.Select(r => r.ToLowerInvariant()).Contains(_candidateName.ToLowerInvariant()))
                        {
                            return Common.Properties.Resources.NonUniqueName;
                        }
                    }
                    // Reached only after every check passes; the new name takes effect
                    // immediately, without waiting for any Apply.
                    _kernel.GetPlinkDevicePropsByLocationID(Reference.LocationID).Name = _candidateName;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// If isWarning is true, add warning to end of errors[propertyname].
        /// If isWarning is false, add error to beginning of errors[propertyname] so it is shown over top any warnings.
        /// </summary>
        public void AddError(string deviceName, string error, bool isWarning)
        {
            // Creates the list on first use. An identical message that is already present is not
            // added again.
            if (!errors.ContainsKey(deviceName))
            {
                errors[deviceName] = new List<string>();
            }
            if (!errors[deviceName].Contains(error))
            {
                // Warnings are appended and errors inserted at the front. For example, adding
                // warning W and then error E gives E, W, so the indexer shows E first.
                if (isWarning)
                {
                    errors[deviceName].Add(error);
                }
                else
                {
                    errors[deviceName].Insert(0, error);
                }
            }
        }

        /// <summary>
        /// Does nothing when the message is absent. Drops the key once its list is empty, so the
        /// indexer goes back to name validation for that property.
        /// </summary>
        public void RemoveError(string deviceName, string error)
        {
            if (errors.ContainsKey(deviceName) && errors[deviceName].Contains(error))
            {
                errors[deviceName].Remove(error);
                if (errors[deviceName].Count == 0)
                    errors.Remove(deviceName);
            }
        }

        #endregion  // Validation

    }
}

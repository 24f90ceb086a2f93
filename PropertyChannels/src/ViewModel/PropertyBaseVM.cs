/*
 * A WPF view-model base that wraps one property source (a single channel, a template, an ad-hoc
 * set of channels or a named group) and exposes its channels through bindable properties and copy,
 * paste, default, apply-reference, apply-template and save-as-template commands. The constructors
 * classify the source into _propertyType, build the _channels working list, then pick a selected
 * reference. The full constructor also subscribes to physical room events and, for groups, builds
 * one child view-model per member channel. Paste and apply-reference first run
 * ValidateSetLineInput, which can prompt and edit gating-group membership before any payload is
 * written. Subclasses supply ReferenceChanging and ReferenceChanged, which run around every switch
 * of the selected reference.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Common;
using Common.Dialogs;
using Common.Helpers;
using Common.Properties;
using static Common.Utahsystem;
using Model;
using Model.Interfaces;
using PropertyChannels.Enumerations;
using PropertyChannels.Helpers;
using PropertyChannels.Interfaces;
using PropertyChannels.View;
using RmrProtocol_V10;
using ViewModelSupport;

namespace PropertyChannels.ViewModel
{
    public abstract class PropertyBaseVM : ViewModelBase
    {
        #region members

        /// <summary>
        /// Working list that every command, EditMode and CanEditRuntime loop iterates. For AdHoc
        /// and Group it is whatever the source's Channels returns; for Single and Template it is a
        /// new one-item collection.
        /// </summary>
        protected ObservableCollection<IWPropertyChannel> _channels;
        /// <summary>
        /// Fixed by the constructor from the source's interfaces; nearly every property and command
        /// branches on it.
        /// </summary>
        protected EPropertyType _propertyType;
        protected IPropertyBase _propertyBase;
        /// <summary>
        /// Only subclasses assign it, through Context; IsFlowChannel is true when it is Adorner.
        /// </summary>
        private EExtendedPropertiesLayoutType _context;
        private UIElement _adornedLocationElement;
        protected FrameworkElement _vChannel;
        /// <summary>
        /// The channel whose values are shown and used as the payload source by ApplyRefAllCommand;
        /// read and written through Reference and SelectedReference.
        /// </summary>
        private IWPropertyChannel _reference;
        /// <summary>
        /// Lazily built sorted copy used only for AdHoc sources; once built it is reused, so later
        /// changes to _channels do not show up in it.
        /// </summary>
        private ObservableCollection<IWPropertyChannel> _ReferenceList;
        private EEditMode _editMode;
        private bool _canEditRuntime;
        /// <summary>
        /// Starts true; the Single and Template branches of the constructor set it to false, while
        /// AdHoc keeps the default.
        /// </summary>
        private bool _isAutoApply = true;
        private IKernelManager _kernelMgr;
        private readonly Kernel _kernel;
        private PhysicalRoom _physicalRoom;
        private readonly Subroom _subroom;
        private readonly Config _config;
        private bool _isGroupExpanded;
        /// <summary>
        /// Only the full constructor assigns it, and only for groups, so it stays false for every
        /// other source type.
        /// </summary>
        private readonly bool _allowExpandingGroups;
        private readonly ObservableCollection<PropertyBaseVM> _groupChannels;

        #endregion //members
        #region ctor
        /// <summary>
        /// The type checks run in a fixed order: AdHoc, then Single, then Group, then Template. An
        /// object that implements several of these interfaces takes the first match. If the source
        /// is a PropertyListGroupVM, RebuildReferenceList sets SelectedReference here, which calls
        /// the abstract hooks while the subclass constructor body has not run yet.
        /// </summary>
        public PropertyBaseVM(IPropertyBase propertyBase, IWPropertyChannel reference)
        {
            _propertyBase = propertyBase;
            _reference = reference;
            _groupChannels = new ObservableCollection<PropertyBaseVM>();

            if (_propertyBase is IPropertyAdHocGroup)
            {
                _propertyType = EPropertyType.AdHoc;
            }
            else if (_propertyBase is IPropertyChannel)
            {
                _propertyType = EPropertyType.Single;
            }
            else if (_propertyBase is IPropertyGroup)
            {
                _propertyType = EPropertyType.Group;
            }
            else if (_propertyBase is IPropertyTemplate)
            {
                _propertyType = EPropertyType.Template;
            }
            else
            {
                // Any source that implements none of the four interfaces is rejected, so every
                // later switch can assume one of the four types.
                throw new Exception("Invalid property type: " + _propertyBase.ToString());
            }

            switch (_propertyType)
            {
                case EPropertyType.AdHoc:
                    _channels = (_propertyBase as IPropertyAdHocGroup).Channels;
                    break;
                case EPropertyType.Group:
                    _channels = (_propertyBase as IPropertyGroup).Channels;
                    // Groups always auto-apply; the setter also raises PropertyChanged for
                    // IsAutoApply.
                    IsAutoApply = true;
                    break;
                case EPropertyType.Single:
                    // Wrapping the single channel in a collection lets every loop over _channels
                    // treat all four source types the same way.
                    _channels = new ObservableCollection<IWPropertyChannel>(new List<IWPropertyChannel>() { (_propertyBase as IPropertyChannel).Channel });
                    IsAutoApply = false;
                    break;
                case EPropertyType.Template:
                    _channels = new ObservableCollection<IWPropertyChannel>(new List<IWPropertyChannel>() { (_propertyBase as IPropertyTemplate).Channel });
                    IsAutoApply = false;
                    break;
            }
            RebuildReferenceList();
        }
        /// <summary>
        /// Pushes canEditRuntime and then editMode onto every channel in _channels through the
        /// property setters.
        /// </summary>
        public PropertyBaseVM(IPropertyBase propertyBase, IWPropertyChannel reference, EEditMode editMode, bool canEditRuntime)
            : this(propertyBase, reference)
        {
            CanEditRuntime = canEditRuntime;
            EditMode = editMode;
        }
        /// <summary>
        /// CommMgr, kernel, room, subroom and config are assigned before UpdateGroupChannels
        /// because it passes them on to each child view-model. The handlers attached here are
        /// detached again in Dispose.
        /// </summary>
        public PropertyBaseVM(ICommunicationManager commMgr, IKernelManager kernelMgr, Kernel kernel, PhysicalRoom physRoom, Subroom subroom, Config config, IPropertyBase propertyBase, IWPropertyChannel reference, EEditMode editMode, bool canEditRuntime, bool allowExpandingGroups)
            : this(propertyBase, reference, editMode, canEditRuntime)
        {
            CommMgr = commMgr;
            _kernelMgr = kernelMgr;
            _kernel = kernel;
            _physicalRoom = physRoom;
            if (_physicalRoom != null)
            {
                _physicalRoom.ObjectNameChanged += _physicalRoom_ObjectNameChanged;
                _physicalRoom.GroupChangedEvent += _physicalRoom_GroupChangedEvent;
            }
            _subroom = subroom;
            _config = config;

            if (_propertyType == EPropertyType.Group)
            {
                // Child view-models are always built with allowExpandingGroups false, so they
                // cannot expand further.
                UpdateGroupChannels();
                _allowExpandingGroups = allowExpandingGroups;
            }
        }

        /// <summary>
        /// Reacts only to changes of the group this view-model shows, matched by name, and rebuilds
        /// the reference list while keeping the selected channel by ID where possible.
        /// </summary>
        private void _physicalRoom_GroupChangedEvent(PhysicalRoom sender, GroupChangedEventArgs e)
        {
            if (IsGroup && e.Group.Name == (_propertyBase as IPropertyGroup).GroupName)
            {
                RebuildReferenceList();
            }
        }

        /// <summary>
        /// ChannelName is computed live, so when the renamed logical component's new name equals
        /// it, this view-model's label has changed and bindings are told to re-read it.
        /// </summary>
        private void _physicalRoom_ObjectNameChanged(ObjectNameChangedEventArg e)
        {
            if (e.ObjectType == ENameableObjectType.LogicalComponent)
            {
                if (e.NewName == ChannelName)
                {
                    RaisePropertyChanged("ChannelName");
                }
            }
        }

        #endregion //ctor
        /// <summary>
        /// An empty property name tells WPF bindings that every property on this object has
        /// changed.
        /// </summary>
        public void RefreshAllProperties()
        {
            RaisePropertyChanged(string.Empty);
        }
        /// <summary>
        /// Hook that group child view-models run when their CustomForceReferesh callback fires; it
        /// receives the parent group view-model.
        /// </summary>
        protected virtual void OverridePropertyRefresh(PropertyBaseVM baseVM)
        {
        }
        
        /// <summary>
        /// Disposes the existing children, then for each member channel looks up its property
        /// object through a PropertyListChannelVM built from the channel ID. It creates a
        /// view-model of the type returned by RoutableTypeToChannelVMType for the channel's
        /// routable type.
        /// </summary>
        private void UpdateGroupChannels()
        {
            CleanupGroupChannels();
            foreach (IWPropertyChannel channel in _channels)
            {
                PropertyListChannelVM vmChannel = new PropertyListChannelVM(_physicalRoom, _config, channel.ID, (ERoutableType)channel.RoutableType);
                // Activator picks the constructor at runtime. The target type needs one that takes
                // exactly these arguments in this order, or creation throws. If the created object
                // is not a PropertyBaseVM, the `as` cast adds null.
                GroupChannels.Add(Activator.CreateInstance(
                    Helpers.Common.RoutableTypeToChannelVMType(channel.RoutableType),
                    CommMgr, _kernelMgr, _kernel, _physicalRoom, _subroom, _config, vmChannel, vmChannel.Channel, EExtendedPropertiesLayoutType.Dialog, EditMode, CanEditRuntime, false) as PropertyBaseVM);
            }
            foreach (PropertyBaseVM channelVM in GroupChannels)
            {
                // Each foreach iteration has its own channelVM variable, so each lambda calls
                // OverridePropertyRefresh on its own child, with this group view-model as the
                // argument.
                channelVM.Register("CustomForceReferesh", () => { channelVM.OverridePropertyRefresh(this); });
            }
        }

        private void CleanupGroupChannels()
        {
            foreach (PropertyBaseVM channelVM in GroupChannels)
            {
                //No need to deregister channels, as we are just "completely" getting rid of the groupned items
                channelVM.Dispose();
            }
        }
        #region DataBinding
        /// <summary>
        /// Always true; its name is the key registered for each group child in UpdateGroupChannels.
        /// </summary>
        public bool CustomForceReferesh
        {
            get { return true; }
        }
        
        /// <summary>
        /// A group shows its group name and a single channel shows its own name. Anything else,
        /// such as an AdHoc set with 0 or 3 channels, shows the combined label.
        /// </summary>
        public string ChannelName
        {
            get
            {
                if (_propertyType == EPropertyType.Group)
                {
                    return (_propertyBase as IPropertyGroup).GroupName;
                }
                else if (_channels.Count == 1)
                {
                    return _channels[0].Name;
                }
                else
                {
                    return Resources.CombinedChannelLabel;
                }
            }
        }
        public string SortValue
        {
            get
            {
                // The sort index is zero-padded to four digits, so a plain string sort orders by
                // type first. For example, index 7 and name "Mic 1" give "0007Mic 1", which sorts
                // before "0012A". Indices above 9999 lose the fixed width.
                return RoutableTypeSortValue() + ChannelName;
            }
        }
        /// <summary>
        /// Non-group sources report 0.
        /// </summary>
        public uint GroupID
        {
            get
            {
                if (_propertyType == EPropertyType.Group)
                {
                    return (_propertyBase as IPropertyGroup).GroupID;
                }
                return 0;
            }
        }
        public EExtendedPropertiesLayoutType Context
        {
            get { return _context; }
            protected set { _context = value; }
        }

        public UIElement AdornedLocationElement
        {
            get { return _adornedLocationElement; }
            protected set { _adornedLocationElement = value; }
        }

        public FrameworkElement ViewChannel
        {
            get { return _vChannel; }
        }

        public bool IsFlowChannel
        {
            get { return _context == EExtendedPropertiesLayoutType.Adorner; }
        }
        /// <summary>
        /// Setting a non-null reference refreshes every bound property. Setting it to null sends no
        /// notification.
        /// </summary>
        public IWPropertyChannel Reference
        {
            get { return _reference; }
            set
            {
                _reference = value;
                if (_reference != null)
                {
                    RaisePropertyChanged(string.Empty);
                }
            }
        }
        /// <summary>
        /// The reference picker only makes sense when there is more than one channel to choose
        /// from, or for a group.
        /// </summary>
        public bool ReferenceVisible
        {
            get { return (_propertyType == EPropertyType.Group || _channels.Count > 1); }
        }
        public bool IsAutoApplyVisible
        {
            get { return (_propertyType != EPropertyType.Group); }
        }
        /// <summary>
        /// AdHoc returns a cached, sorted copy of its channels. A PropertyListGroupVM source
        /// returns that group's own Channels. Every other case, including Single, Template and
        /// groups of another type, returns null.
        /// </summary>
        public ObservableCollection<IWPropertyChannel> ReferenceList
        {
            get
            {
                if (_propertyType == EPropertyType.AdHoc)
                {
                    if (_ReferenceList == null)
                    {
                        List<IWPropertyChannel> newReferences = new List<IWPropertyChannel>(_channels);
                        newReferences.Sort(new ChannelComparer());
                        _ReferenceList = new ObservableCollection<IWPropertyChannel>(newReferences);
                    }
                    return _ReferenceList;
                }
                else
                {
                    var groupBase = _propertyBase as PropertyListGroupVM;
                    if (groupBase != null)
                    {
                        return (groupBase).Channels;
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// Only PropertyListGroupVM sources are affected. After the group regenerates its channels,
        /// the old selection is matched by ID, since the items may be new objects. Otherwise the
        /// first channel is chosen, or null if the group is empty. For example, if ID 5 was
        /// selected and the rebuilt list holds IDs 3 and 5, the new item with ID 5 is selected; if
        /// it holds only 3, item 3 is selected.
        /// </summary>
        private void RebuildReferenceList()
        {
            PropertyListGroupVM groupBase = _propertyBase as PropertyListGroupVM;
            if (groupBase != null)
            {
                groupBase.RebuildChannels();

                bool newSelected = false;
                if (SelectedReference != null)
                {
                    foreach (IWPropertyChannel newItem in groupBase.Channels)
                    {
                        if (newItem.ID == SelectedReference.ID)
                        {
                            SelectedReference = newItem;
                            newSelected = true;
                            break;
                        }
                    }
                }
                if (!newSelected)
                {
                    if (groupBase.Channels.Count > 0)
                    {
                        SelectedReference = groupBase.Channels[0];
                    }
                    else
                    {
                        SelectedReference = null;
                    }
                }
            }
        }
        /// <summary>
        /// Implemented by subclasses; the SelectedReference setter calls these around the change,
        /// so ReferenceChanging still sees the old Reference.
        /// </summary>
        protected abstract void ReferenceChanging();
        protected abstract void ReferenceChanged();
        /// <summary>
        /// The setter compares by reference, so assigning the same instance does not run the hooks
        /// or refresh the bindings.
        /// </summary>
        public IWPropertyChannel SelectedReference
        {
            get { return Reference; }
            set
            {
                if (value != Reference)
                {
                    ReferenceChanging();
                    Reference = value;
                    ReferenceChanged();
                }
            }
        }
        /// <summary>
        /// Meters are shown only in Runtime edit mode with a selected reference. EditMode raises
        /// the change notification for this property.
        /// </summary>
        public bool AreMetersAvailable
        {
            get { return (_editMode == EEditMode.Runtime && Reference != null); }
        }
        public bool IsSyncAvailable
        {
            get { return (EditMode != EEditMode.MacroRecord); }
        }
        /// <summary>
        /// Pushes the mode onto every channel in _channels, then notifies both EditMode and
        /// AreMetersAvailable, since the latter depends on it.
        /// </summary>
        public EEditMode EditMode
        {
            get { return _editMode; }
            set
            {
                _editMode = value;
                foreach (IWPropertyChannel channel in _channels)
                {
                    channel.EditMode = _editMode;
                }
                RaisePropertyChanged("EditMode");
                RaisePropertyChanged("AreMetersAvailable");
            }
        }
        /// <summary>
        /// Propagates to every channel but raises no PropertyChanged.
        /// </summary>
        public bool CanEditRuntime
        {
            get { return _canEditRuntime; }
            set
            {
                _canEditRuntime = value;
                foreach (IWPropertyChannel channel in _channels)
                {
                    channel.CanEditRuntime = _canEditRuntime;
                }
            }
        }
        public bool IsAutoApply
        {
            get { return _isAutoApply; }
            set
            {
                _isAutoApply = value;
                RaisePropertyChanged("IsAutoApply");
            }
        }
        public ICommunicationManager CommMgr
        {
            get;
            private set;
        }
        public IKernelManager KernelMgr
        {
            get { return _kernelMgr; }
        }
        public Kernel Kernel
        {
            get { return _kernel; }
        }
        public PhysicalRoom PhysicalRoom
        {
            get { return _physicalRoom; }
        }
        public Subroom Subroom
        {
            get { return _subroom; }
        }
        public Config Config
        {
            get { return _config; }
        }
        public ERoutableType RoutableType
        {
            get { return _propertyBase.RoutableType; }
        }
        public bool IsGroup
        {
            get { return (_propertyType == EPropertyType.Group); }
        }
        public bool IsAdHoc
        {
            get { return (_propertyType == EPropertyType.AdHoc); }
        }
        /// <summary>
        /// Only groups can become expanded and notify. For any other source the value is forced to
        /// false without notification.
        /// </summary>
        public bool IsGroupExpanded
        {
            get
            {
                return _isGroupExpanded;
            }
            set
            {
                if (_propertyType == EPropertyType.Group)
                {
                    _isGroupExpanded = value;
                    RaisePropertyChanged("IsGroupExpanded");
                }
                else
                {
                    _isGroupExpanded = false;
                }
            }
        }
        public bool AllowExpandingGroups
        {
            get
            {
                return _allowExpandingGroups;
            }
        }
        public ObservableCollection<PropertyBaseVM> GroupChannels
        {
            get { return _groupChannels; }
        }
        /// <summary>
        /// Tests the interface directly instead of _propertyType. A source that implements both
        /// IPropertyChannel and IPropertyTemplate is classed as Single yet reports true here.
        /// </summary>
        public bool IsTemplate
        {
            get
            {
                return (_propertyBase is IPropertyTemplate);
            }
        }
        #endregion //bindable
        #region helpers
        /// <summary>
        /// Returns the first channel whose name matches, or null if none does.
        /// </summary>
        private IWPropertyChannel ChannelByName(string channelName)
        {
            foreach (IWPropertyChannel channel in _channels)
            {
                if (channel.Name == channelName)
                {
                    return channel;
                }
            }
            return null;
        }
        private string RoutableTypeSortValue()
        {
            return (ChannelGroupRoutableSortIndex(_propertyBase.RoutableType, _propertyType == EPropertyType.Group)).ToString("0000");
        }
        /// <summary>
        /// True when any output reference in Config lists this channel's ID as a mic reference.
        /// </summary>
        protected bool AlreadyAssignedToOutputRefs(IWPropertyChannel reference)
        {
            var channel = reference;
            IEnumerable<OutputReferenceProps> outputRefsContainingPropObj = Config.GetAllOutputRefPropObjs().Where(outputRef => outputRef.ContainsMicRefID(channel.ID)).ToList();
            if (outputRefsContainingPropObj.Any())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Templates return false without consulting Config. Otherwise the result is true when any
        /// gating group in Config has this channel's ID among its members.
        /// </summary>
        protected bool AlreadyAssignedToGatingGroup(IWPropertyChannel reference)
        {
            if (_propertyType == EPropertyType.Template)
            {
                return false;
            }
            var channel = reference;
            IEnumerable<GatingGroupProps> gatingGroupsContainingPropObj = Config.GetAllGatingGroupPropObj().Where(gatingG => gatingG.MemberMicIDs.Contains(channel.ID)).ToList();
            if (gatingGroupsContainingPropObj.Any())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A null channel yields false thanks to the null-conditional call.
        /// </summary>
        private bool IsHuddle(IWPropertyChannel channelProps)
        {
            return (channelProps?.GetRoomRObject() is CHuddleMicrophone);
        }

        /// <summary>
        /// Tries the three microphone kinds in turn and returns the first one's LineInput. A null
        /// channel or any other object kind gives false.
        /// </summary>
        protected bool GetLineInputValue(IWPropertyChannel channelProps)
        {
            CMicrophone mic = channelProps?.GetRoomRObject() as CMicrophone;
            if (mic != null)
            {
                return mic.LineInput;
            }
            CStandardMicrophone standardMic = channelProps?.GetRoomRObject() as CStandardMicrophone;
            if (standardMic != null)
            {
                return standardMic.LineInput;
            }
            CHuddleMicrophone huddleMic = channelProps?.GetRoomRObject() as CHuddleMicrophone;
            if (huddleMic != null)
            {
                return huddleMic.LineInput;
            }
            return false;
        }
        /// <summary>
        /// Decides whether applying targetProps turns line input on for a channel that has it off
        /// and belongs to a gating group, and how to resolve that. needToPrompt reports whether
        /// such a channel was found; confirmAction tells the caller whether to go ahead. Example:
        /// the target has line input on and a standard mic in _channels has it off and is in a
        /// gating group. With no huddle mic present, a Yes/No dialog appears; Yes removes every
        /// channel from its gating groups and returns true, No returns false. If line input ends up
        /// off while huddle mics are present, each huddle channel is added to the room's first
        /// gating group.
        /// </summary>
        private void ValidateSetLineInput(IWPropertyChannel targetProps, out bool confirmAction, out bool needToPrompt)
        {
            confirmAction = true;
            needToPrompt = false;
            // True when any channel in _channels is a huddle microphone; such sets skip the dialog
            // and trigger the re-add branch below.
            bool groupChannelsUpdateLineInputCheckBox = _channels.Any(c => c.GetRoomRObject() is CHuddleMicrophone);
            bool lineInputIsOn = GetLineInputValue(targetProps);
            foreach (IWPropertyChannel channel in _channels)
            {
                // For groups in any edit mode other than the enum's zero value, only the first
                // channel is tested; every other case tests each channel.
                if (_propertyType == EPropertyType.Group && EditMode != default(EEditMode))
                {
                    //since group channels are temp, use ModleID of channel[0]
                    if (_channels.Count > 0 && channel.ID == _channels[0].ID)
                    {
                        bool alreadyInGatingGroup = AlreadyAssignedToGatingGroup(channel);
                        bool groupItemLineInput = GetLineInputValue(channel);
                        if (lineInputIsOn && !groupItemLineInput && alreadyInGatingGroup)
                        {
                            needToPrompt = true;
                            break;
                        }
                    }
                }
                else
                {
                    bool alreadyInGatingGroup = AlreadyAssignedToGatingGroup(channel);
                    bool channelLineInput = GetLineInputValue(channel);
                    if (lineInputIsOn && !channelLineInput && alreadyInGatingGroup)
                    {
                        needToPrompt = true;
                        break;
                    }
                }
            }

            if (needToPrompt)
            {
                // With a huddle microphone present the change is accepted without asking.
                if (groupChannelsUpdateLineInputCheckBox)
                {
                    confirmAction = true;
                }
                else
                {
                    confirmAction = (C1MessageBox.Show(Resources.SetLineInputWarningMessage, Resources.Warning, MessageBoxButton.YesNo) == MessageBoxResult.Yes);
                }
            }

            if (needToPrompt && confirmAction)
            {
                // On confirmation every channel is removed from all gating groups that contain it,
                // not only the channel that caused the prompt.
                foreach (IWPropertyChannel prop in _channels)
                {
                    List<GatingGroupProps> gatingGroupsContainingPropObj = Config.GetAllGatingGroupPropObj().Where(gatingG => gatingG.MemberMicIDs.Contains(prop.ID)).ToList();
                    Config.RemoveMemberFromGatingGroups(prop.ID, gatingGroupsContainingPropObj);
                }

            }
            else if (groupChannelsUpdateLineInputCheckBox && !lineInputIsOn)
            {
                //when the checkbox goes from check -> unchecked add to default gatingGroup
                if (!IsTemplate)
                {
                    // Templates are skipped. For each huddle channel the room's gating groups are
                    // enumerated afresh and the first one is used, so all of them join the same
                    // group. If the room has no gating group, that channel is skipped.
                    foreach (IWPropertyChannel prop in _channels.Where(IsHuddle))
                    {
                        IEnumerator<GatingGroup> gatingGroups = PhysicalRoom.GetGatingGroups().GetEnumerator();
                        if (!gatingGroups.MoveNext())
                            continue;
                        GatingGroup gG = gatingGroups.Current;
                        Config.GetGatingGroupPropObj(gG.ID).AddMicrophone((prop?.GetRoomRObject() as CHuddleMicrophone).ModelID);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a detached channel of the same microphone kind, so the clipboard can be pasted
        /// into it and its line input read without touching the real channel. Standard and plain
        /// microphones are built from the current object. A huddle microphone gets a new
        /// default-constructed object. Any other kind returns null, which makes paste skip
        /// validation.
        /// </summary>
        private IWPropertyChannel CreateTempMicChannelToValidate(IWPropertyChannel wPropertyChannel)
        {
            CMicrophone microphone = wPropertyChannel?.GetRoomRObject() as CMicrophone;
            if (microphone != null)
            {
                return new RoomRWrappers.WMicrophone(new CMicrophone(microphone));
            }
            CStandardMicrophone standardMicrophone = wPropertyChannel?.GetRoomRObject() as CStandardMicrophone;
            if (standardMicrophone != null)
            {
                return new RoomRWrappers.WStandardMicrophone(new CStandardMicrophone(standardMicrophone));
            }
            if (wPropertyChannel?.GetRoomRObject() is CHuddleMicrophone)
            {
                return new RoomRWrappers.WHuddleMicrophone(new CHuddleMicrophone());
            }
            return null;
        }
        #endregion //helpers
        #region commands
        private ICommand _copyCommand;
        /// <summary>
        /// Each command is created on first access and then reused, so bindings always receive the
        /// same instance.
        /// </summary>
        public ICommand CopyCommand
        {
            get
            {
                if (_copyCommand == null)
                {
                    _copyCommand = new RelayCommand(param => this.ExecuteCopyCommand(param), param => this.CanCopyCommand(param));
                }
                return _copyCommand;
            }
        }
        /// <summary>
        /// Copy acts only when there is exactly one channel, matching CanCopyCommand.
        /// </summary>
        private void ExecuteCopyCommand(object e)
        {
            if (_channels.Count == 1)
            {
                _channels[0].CopyToClipboard();
            }
        }
        public bool CanCopyCommand(object e)
        {
            return (_channels.Count == 1);
        }

        private ICommand _pasteCommand;
        public ICommand PasteCommand
        {
            get
            {
                if (_pasteCommand == null)
                {
                    _pasteCommand = new RelayCommand(param => this.ExecutePasteCommand(param), param => this.CanPasteCommand(param));
                }
                return _pasteCommand;
            }
        }

        /// <summary>
        /// Reads _channels[0] straight away, so it relies on CanPasteCommand having required at
        /// least one channel. If the first channel is not a microphone kind or the clipboard cannot
        /// be pasted, confirmAction stays true and the paste goes ahead unvalidated.
        /// </summary>
        private void ExecutePasteCommand(object e)
        {
            IWPropertyChannel channelToValidate = CreateTempMicChannelToValidate(_channels[0]);
            bool confirmAction = true;
            if (channelToValidate != null && channelToValidate.CanPasteFromClipboard())
            {
                channelToValidate.PasteFromClipboard();
                bool needToPrompt;
                ValidateSetLineInput(channelToValidate, out confirmAction, out needToPrompt);
            }

            if (confirmAction)
            {
                if (_propertyType == EPropertyType.Group && EditMode != default(EEditMode))
                {
                    //Sets the guid memory for the list's group name
                    if (_channels.Count > 0)
                    {
                        // GroupName is set only for the duration of the paste and reset to empty
                        // afterwards.
                        _channels[0].GroupName = ChannelName;
                        _channels[0].PasteFromClipboard();
                        _channels[0].GroupName = string.Empty;
                    }
                }
                else
                {
                    foreach (IWPropertyChannel channel in _channels)
                    {
                        channel.PasteFromClipboard();
                    }
                }
                // An empty name refreshes every binding after the paste.
                RaisePropertyChanged(string.Empty);
            }
        }

        /// <summary>
        /// Only the first channel is asked whether the clipboard fits, even when several channels
        /// will receive the paste.
        /// </summary>
        public bool CanPasteCommand(object e)
        {
            if (_channels.Count < 1)
            {
                return false;
            }
            return _channels[0].CanPasteFromClipboard();
        }

        private ICommand _defaultChannelCommand;
        public ICommand DefaultChannelCommand
        {
            get
            {
                if (_defaultChannelCommand == null)
                {
                    _defaultChannelCommand = new RelayCommand(param => this.ExecuteDefaultChannelCommand(param), param => this.CanDefaultChannelCommand(param));
                }
                return _defaultChannelCommand;
            }
        }

        /// <summary>
        /// Resets each channel to defaults; a full binding refresh is raised after each channel,
        /// not once at the end.
        /// </summary>
        private void ExecuteDefaultChannelCommand(object e)
        {
            foreach (IWPropertyChannel channel in _channels)
            {
                channel.DefaultChannel();
                RaisePropertyChanged(string.Empty);
            }
        }

        private bool CanDefaultChannelCommand(object e)
        {
            return true;
        }

        private ICommand _applyRefAllCommand;
        public ICommand ApplyRefAllCommand
        {
            get
            {
                if (_applyRefAllCommand == null)
                {
                    _applyRefAllCommand = new RelayCommand(param => this.ExecuteApplyRefAllCommand(param), param => this.CanApplyRefAllCommand(param));
                }
                return _applyRefAllCommand;
            }
        }

        /// <summary>
        /// Reference must be set, since both the validation and the payload copy read it. After
        /// ValidateSetLineInput confirms, the reference payload is written into the channels. For a
        /// group in a non-zero edit mode only the first channel is written, with GroupID and
        /// GroupName set just for that write and then reset to 0 and empty.
        /// </summary>
        private void ExecuteApplyRefAllCommand(object e)
        {
            UIServices.SetBusyState();

            bool confirmAction = true;
            bool needToPrompt;
            ValidateSetLineInput(Reference, out confirmAction, out needToPrompt);

            if (confirmAction)
            {
                if (_propertyType == EPropertyType.Group && EditMode != default(EEditMode))
                {
                    //Sets the guid memory for the list's group name
                    if (_channels.Count > 0)
                    {
                        _channels[0].GroupID = GroupID;
                        _channels[0].GroupName = ChannelName;
                        ((CRoomRObj)_channels[0].GetRoomRObject()).SetPayloadData(Reference.Payload, true, true);
                        _channels[0].GroupName = string.Empty;
                        _channels[0].GroupID = 0;
                    }
                }
                else
                {
                    foreach (IWPropertyChannel channel in _channels)
                    {
                        ((CRoomRObj)channel.GetRoomRObject()).SetPayloadData(Reference.Payload, true, true);
                    }
                }
                RaisePropertyChanged(string.Empty);
            }
        }

        /// <summary>
        /// Enabled only with two or more channels, so Single and Template sources can never apply a
        /// reference to all.
        /// </summary>
        public bool CanApplyRefAllCommand(object e)
        {
            return (_channels.Count > 1);
        }



        private ICommand _applyTemplateCommand;
        public ICommand ApplyTemplateCommand
        {
            get
            {
                if (_applyTemplateCommand == null)
                {
                    _applyTemplateCommand = new RelayCommand(param => this.ExecuteApplyTemplateCommand(param), param => this.CanApplyTemplateCommand(param));
                }
                return _applyTemplateCommand;
            }
        }

        /// <summary>
        /// Single passes the selected Reference, while AdHoc and Group pass every channel. Template
        /// matches no case and does nothing; CanApplyTemplateCommand also disables it.
        /// </summary>
        private void ExecuteApplyTemplateCommand(object e)
        {
            List<IWPropertyChannel> channels = new List<IWPropertyChannel>();
            switch (_propertyType)
            {
                case EPropertyType.Single:
                    channels.Add(Reference);
                    ApplyTemplateDlg.ShowApplyDialog(channels, Config);
                    break;
                case EPropertyType.AdHoc:
                case EPropertyType.Group:
                    foreach (IWPropertyChannel channel in _channels)
                    {
                        channels.Add(channel);
                    }
                    ApplyTemplateDlg.ShowApplyDialog(channels, Config);
                    break;
            }
        }

        public bool CanApplyTemplateCommand(object e)
        {
            return (_propertyType != EPropertyType.Template);
        }


        private ICommand _saveAsTemplateCommand;
        public ICommand SaveAsTemplateCommand
        {
            get
            {
                if (_saveAsTemplateCommand == null)
                {
                    _saveAsTemplateCommand = new RelayCommand(param => this.ExecuteSaveAsTemplateCommand(param), param => this.CanSaveAsTemplateCommand(param));
                }
                return _saveAsTemplateCommand;
            }
        }

        private void ExecuteSaveAsTemplateCommand(object e)
        {
            // Saves only the selected Reference as the template.
            SaveAsTemplateDlg.ShowSaveAsDialog(Reference);
        }

        /// <summary>
        /// Requires a non-template source with exactly one channel.
        /// </summary>
        public bool CanSaveAsTemplateCommand(object e)
        {
            return (_propertyType != EPropertyType.Template && _channels.Count == 1);
        }


        #endregion //Commands
        #region destructor
        /// <summary>
        /// Detaches the room handlers attached by the full constructor, disposes the view if it is
        /// disposable and disposes the group children. On a disposing call it also clears
        /// _channels; for a PropertyListAdHocGroupVM source that is the same collection its
        /// Channels returns, so it is emptied as well. Errors while detaching the view's
        /// DataContext are swallowed, and base.Dispose runs in the finally block in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_physicalRoom != null)
            {
                _physicalRoom.ObjectNameChanged -= _physicalRoom_ObjectNameChanged;
                _physicalRoom.GroupChangedEvent -= _physicalRoom_GroupChangedEvent;
            }

            IDisposable disposer = _vChannel as IDisposable;
            if (disposer != null)
            {
                disposer.Dispose();
                disposer = null;
            }

            if (disposing)
            {
                _channels.Clear();
            }

            CleanupGroupChannels();

            try
            {
                if (_vChannel != null)
                {
                    if (_vChannel.DataContext != null)
                    {
                        _vChannel.DataContext = null;
                    }
                    _vChannel = null;
                }
            }
            catch
            {
                _vChannel = null;
            }
            finally
            {
                _adornedLocationElement = null;
                base.Dispose(disposing);
            }
        }
        #endregion //destructor
    }
}

/*
 * Lists the audio resources of one subroom and audio configuration, tracks which of them the user
 * selects, and builds the property panels shown for that selection. Resources include microphone,
 * line input, telco and output channels and their groups, plus processing blocks and faders. A
 * change to a resource view model's IsSelected goes through Resource_PropertyChanged to
 * HandleMultiSelect, which updates the per-routable-type selection dictionary and then calls
 * RebuildSelectedItemsList to dispose and rebuild the panel collection. The panels depend on
 * SelectionType, EditMode and CanEditRuntime, and setting either of the first two rebuilds them.
 * Connect and disconnect events from the communication manager switch runtime editing on and off
 * when the view started in Runtime mode, and the copy, paste and default commands act on the
 * property channels behind the current selection and then refresh the shown panels.
 */
namespace GRAudioConfigProperties.ViewModel
{
    #region USING_DIRECTIVES

    using Common;
    using Common.Interfaces;
    using static Common.Utahsystem;

    using GRCommMgr;

    using Model;

    using PropertyChannels.Enumerations;
    using PropertyChannels.ViewModel;
    using ViewModelSupport;

    using RmrProtocol_V10;

    using RoomRWrappers.Interfaces;
    // the edit mode the channel panels take
    using EEditMode = RoomRWrappers.Interfaces.EEditMode;

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;

    #endregion USING_DIRECTIVES

    /// <summary>The audio configuration properties resources view model.</summary>
    public class AudioConfigPropertiesViewVM : ViewModelBase
    {

        #region FIELDS

        /// <summary>
        /// Target subroom, set by UpdateTarget and read by every resource query and group view
        /// model; when it is null, UpdateTarget shows the no-configs message instead of the
        /// content.
        /// </summary>
        private Subroom _subroom;
        /// <summary>
        /// Source of the property channels that panel building, copy, paste and default work on;
        /// each channel is looked up per routable object through GetPropertyObject.
        /// </summary>
        private AudioConfiguration _audioConfiguration;
        /// <summary>
        /// Resolves groups by name and routable objects by ID; InitializeAudioConfigResources also
        /// asks it for the subroom's groups, so it has to be set before UpdateTarget first runs.
        /// </summary>
        private PhysicalRoom _physRoom;

        // Runtime support fields
        private readonly EEditMode _intialEditMode;
        /// <summary>
        /// Kept so Dispose can unhook the connect and disconnect handlers added in the constructor.
        /// </summary>
        private GRCommunicationManager _commMgr;

        // View-related variables
        private ObservableCollection<AudioConfigResourceVM> _audioConfigResourceVMs;
        /// <summary>
        /// Chooses how RebuildSelectedItemsList turns the selection into panels: no panels, one
        /// panel per selected resource (Stack), or one panel per selected routable type (Combined).
        /// </summary>
        private ESelectionType _selectionType;
        /// <summary>
        /// Backing store for EditMode; it starts as Normal and is handed to the panels that take an
        /// edit mode when they are built.
        /// </summary>
        private EEditMode _editMode;
        private AudioConfigResourceVM _selectedItemVMs;
        /// <summary>
        /// Selected resources keyed by routable type. HandleMultiSelect keeps each list free of
        /// duplicates and removes a key once its list is empty, so any key present has at least one
        /// item, which the code that reads element 0 relies on.
        /// </summary>
        private Dictionary<ERoutableType, List<AudioConfigResourceVM>> _selectedVMs;
        /// <summary>
        /// Panels shown for the current selection; their elements are disposed before each rebuild
        /// and on Dispose, so they must not be kept elsewhere past a rebuild.
        /// </summary>
        private ObservableCollection<UIElement> _selectedUCs;
        /// <summary>
        /// Toggled together with _contentVisibility by UpdateTarget, so once a target has been set
        /// exactly one of the two is Visible.
        /// </summary>
        private Visibility _noAudioConfigsMessageVisibility;
        /// <summary>
        /// Stays Hidden until UpdateTarget receives both a subroom and a configuration.
        /// </summary>
        private Visibility _contentVisibility = Visibility.Hidden;
        private bool _layoutVisible = true;
        private bool _editModeVisible;

        /// <summary>
        /// Starts true; the disconnect handler clears it and the connect handler sets it again, but
        /// both do so only when the view started in Runtime mode.
        /// </summary>
        private bool _canEditRuntime = true;

        // ICommand handlers
        private ICommand _selectResourcesGroupCommand;

        /// <summary>
        /// Built in the constructor together with the select command and set to null in Dispose.
        /// </summary>
        private ICommand _deselectResourcesGroupCommand;

        /// <summary>
        /// Created lazily on the first read of CopyCommand.
        /// </summary>
        private ICommand _copyCommand;

        /// <summary>
        /// Created lazily on the first read of PasteCommand.
        /// </summary>
        private ICommand _pasteCommand;

        /// <summary>
        /// Created lazily on the first read of DefaultChannelCommand.
        /// </summary>
        private ICommand _defaultChannelCommand;

        #endregion FIELDS

        #region CONSTRUCTORS

        /// <summary>Intializes a new instance of the <see cref="AudioConfigPropertiesViewVM"/> class.</summary>
        /// <param name="physRoom">The physical room object associated with the audio configuration instance.</param>
        /// <param name="subroom">The subroom object associated with the audio configuration instance.</param>
        /// <param name="audioConfig">The currently selected audio configuration instance.</param>
        /// <param name="editMode">The initial edit mode.</param>
        /// <param name="commMgr">The GR Communication Manager instance.</param>
        public AudioConfigPropertiesViewVM(PhysicalRoom physRoom, Subroom subroom, AudioConfiguration audioConfig, EEditMode editMode, GRCommunicationManager commMgr)
        {
            // Saved so the connect and disconnect handlers know whether runtime editing was asked
            // for; EditMode itself is later overwritten by those handlers, so it cannot serve this
            // purpose.
            _intialEditMode = editMode;

            // Register for comm manager events if we are potentially in LIVE editing mode
            _commMgr = commMgr;
            // Both handlers are hooked whatever the initial mode, but they act only when that mode
            // is Runtime; Dispose unhooks both.
            _commMgr.StackConnectEvt += ConnMgr_StackConnectEvt;
            _commMgr.StackDisconnectEvt += ConnMgr_StackDisconnectEvt;

            // Initialize/Register the audio config resources collection
            _audioConfigResourceVMs = new ObservableCollection<AudioConfigResourceVM>();
            // Hooked before any item is added, so every resource that
            // InitializeAudioConfigResources adds gets its PropertyChanged handler, which is the
            // only path by which selection changes reach HandleMultiSelect.
            _audioConfigResourceVMs.CollectionChanged += _audioConfigResources_CollectionChanged;

            // Both selection containers must exist before UpdateTarget runs, because it clears
            // them.
            _selectedVMs = new Dictionary<ERoutableType, List<AudioConfigResourceVM>>();
            _selectedUCs = new ObservableCollection<UIElement>();

            // Both group commands forward the group name to SetIsSelectedResourcesProperty, one
            // with true and one with false.
            _selectResourcesGroupCommand = new DelegateCommand<string>(
               groupName =>
               {
                   SetIsSelectedResourcesProperty(groupName, true);
               }
            );
            _deselectResourcesGroupCommand = new DelegateCommand<string>(
                groupName =>
                {
                    SetIsSelectedResourcesProperty(groupName, false);
                }
            );

            // Assigned before UpdateTarget, which needs the physical room to look up the subroom's
            // groups.
            _physRoom = physRoom;

            // Set the default selections
            _selectionType = ESelectionType.Combined;
            // Set on the fields rather than the properties, so no panel rebuild runs before the
            // resources exist.
            _editMode = EEditMode.Normal;

            // Setup the audio config for the given subroom
            UpdateTarget(subroom, audioConfig);

            // Get our datacontext reined in
            EditMode = _intialEditMode;

            // Make a final "job-saving" attempt to make us editable by default
            if (EditMode == EEditMode.Runtime)
            {
                // _canEditRuntime already starts true; going through the property raises
                // CanEditRuntime's change notification for a view that starts in Runtime mode.
                CanEditRuntime = true;
            }
        }

        #endregion CONSTRUCTORS

        #region COMMUNICATION MANAGER EVENT HANDLERS

        /// <summary>Handler method for communication manager's disconnect event.</summary>
        /// <param name="userInitiated">Whether or not the disconnect was intended by the user.</param>
        private void ConnMgr_StackDisconnectEvt(bool userInitiated)
        {
            // Only views that started in Runtime react, dropping to Normal with runtime editing
            // off; Normal-mode views keep their state, and userInitiated is not consulted.
            if (_intialEditMode == EEditMode.Runtime)
            {
                // Cleared before EditMode changes, because the EditMode setter rebuilds the panels
                // and those panels read CanEditRuntime when they are built; in the other order
                // they would be built with runtime editing still on.
                CanEditRuntime = false;
                EditMode = EEditMode.Normal;
            }
        }

        /// <summary>Handler method for communication manager's connect event.</summary>
        /// <param name="connectionSuccessful">whether or not the connection attempt was successful.</param>
        /// <param name="deviceInfo">The device information received during event emission.</param>
        /// <param name="ipAddress">(Currently not used) The IP Address specified in the attempt.</param>
        /// <param name="connectionError">What error (if any) occured.</param>
        private void ConnMgr_StackConnectEvt(bool connectionSuccessful, IDiscoveryDeviceInfo deviceInfo, string ipAddress, GRCommunicationManager.ConnectionErrorType connectionError)
        {
            // A failed attempt changes nothing; deviceInfo, ipAddress and connectionError are not
            // used.
            if (connectionSuccessful && _intialEditMode == EEditMode.Runtime)
            {
                // Set before EditMode for the same reason as in the disconnect handler: the
                // rebuild that EditMode triggers reads CanEditRuntime.
                CanEditRuntime = true;
                EditMode = EEditMode.Runtime;
            }
        }

        #endregion COMMUNICATION MANAGER EVENT HANDLERS

        #region COLLECTION AND ITEM-LEVEL EVENT HANDLERS

        /// <summary>
        /// Keeps item subscriptions in step with the collection: items that are added get
        /// Resource_PropertyChanged, and items that are removed lose it.
        /// </summary>
        private void _audioConfigResources_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (AudioConfigResourceVM item in e.NewItems)
                {
                    item.PropertyChanged += Resource_PropertyChanged;
                }
            }
            if (e.OldItems != null)
            {
                foreach (AudioConfigResourceVM item in e.OldItems)
                {
                    item.PropertyChanged -= Resource_PropertyChanged;
                }
            }
        }

        /// <summary>Individual Audio Config resource property changed event handler.</summary>
        /// <param name="sender">
        /// The target AudioConfigResourceVM which will be checked for selection.
        /// </param>
        /// <param name="e">Registered PropertyChanged event info.</param>
        private void Resource_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only IsSelected changes matter; the as-cast yields null for a sender of any other
            // type, and HandleMultiSelect ignores null.
            if (e.PropertyName == "IsSelected")
            {
                HandleMultiSelect(sender as AudioConfigResourceVM);
            }
        }

        #endregion COLLECTION AND ITEM-LEVEL EVENT HANDLERS

        #region DISPOSAL

        /// <summary>
        /// The base disposal runs first. The cleanup below happens only for an explicit dispose
        /// while a WPF Application instance exists, so without one the handlers stay hooked and the
        /// panels are not disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing && Application.Current != null)
            {
                // Removing these handlers stops the communication manager from holding a reference
                // to this view model through its events and from calling the handlers after
                // disposal.
                _commMgr.StackConnectEvt -= ConnMgr_StackConnectEvt;
                _commMgr.StackDisconnectEvt -= ConnMgr_StackDisconnectEvt;

                _selectResourcesGroupCommand = null;
                _deselectResourcesGroupCommand = null;

                _selectedVMs.Clear();
                // The panels are disposed while the collection still exists, and only then is the
                // field set to null.
                DisposeAndClearSelectedUCs();
                _selectedUCs = null;

                // Items are unhooked one by one here because Clear raises a Reset event whose
                // OldItems is null, so the collection handler would not unhook them.
                foreach (AudioConfigResourceVM item in _audioConfigResourceVMs)
                {
                    item.PropertyChanged -= Resource_PropertyChanged;
                }
                _audioConfigResourceVMs.CollectionChanged -= _audioConfigResources_CollectionChanged;
                _audioConfigResourceVMs.Clear();
            }
        }

        #endregion DISPOSAL

        #region PROPERTIES

        /// <summary>Gets a sorted copy of the list of audio config resource view model objects.</summary>
        public ObservableCollection<AudioConfigResourceVM> AudioConfigResourceVMs
        {
            // Each read returns a new collection sorted with ChannelSortComparer, so changes made
            // to the returned collection do not reach the underlying list, and a caller must read
            // again to see later changes.
            get
            {
                return new ObservableCollection<AudioConfigResourceVM>(
                        _audioConfigResourceVMs.OrderBy(o => o, new ChannelSortComparer())
                    );
            }
        }

        /// <summary>Gets or sets the selection type specified.</summary>
        public ESelectionType SelectionType
        {
            get
            {
                return _selectionType;
            }
            set
            {
                // The panels are rebuilt before the notification, so listeners that react to it
                // already see panels that match the new selection type.
                _selectionType = value;
                RebuildSelectedItemsList();
                this.RaisePropertyChanged("SelectionType");
            }
        }

        /// <summary>Gets or sets the edit mode specified.</summary>
        public EEditMode EditMode
        {
            get { return _editMode; }
            set
            {
                // The rebuild runs after the field is set, so the new panels are built with the
                // new edit mode.
                _editMode = value;
                RebuildSelectedItemsList();
                this.RaisePropertyChanged("EditMode");
            }
        }

        /// <summary>Gets or sets the value for whether or not we can edit our properties in runtime mode.</summary>
        public bool CanEditRuntime
        {
            get { return _canEditRuntime; }
            set
            {
                // Only notifies; panels that already exist keep the value they were built with
                // until the next rebuild.
                _canEditRuntime = value;
                this.RaisePropertyChanged("CanEditRuntime");
            }
        }

        /// <summary>Gets or sets the last selected resource.</summary>
        public AudioConfigResourceVM SelectedItemVMs
        {
            get { return _selectedItemVMs; }
            set
            {
                _selectedItemVMs = value;
                this.RaisePropertyChanged("SelectedItem");
            }
        }

        /// <summary>Gets the selected resources, grouped by routable type.</summary>
        public Dictionary<ERoutableType, List<AudioConfigResourceVM>> SelectedVMs
        {
            // Returns the live dictionary, not a copy, so callers such as the commands see every
            // later selection change.
            get { return _selectedVMs; }
        }

        /// <summary>Gets the views built for the selected resources.</summary>
        public ObservableCollection<UIElement> SelectedUCs
        {
            // The same collection is cleared and refilled in place on each rebuild, so a binding
            // to it follows changes through its collection notifications.
            get { return _selectedUCs; }
        }

        /// <summary>Gets the value for whether or not to show the "no audio configs" message.</summary>
        public Visibility NoAudioConfigsMessageVisibility
        {
            // The change notification for this property and ContentVisibility is raised only by
            // UpdateTarget.
            get { return _noAudioConfigsMessageVisibility; }
        }

        /// <summary>Gets the value for whether or not to show the content area.</summary>
        public Visibility ContentVisibility
        {
            get { return _contentVisibility; }
        }

        /// <summary>Gets or sets the value for whether or not the Layout tab is visible in the Audio Config VM</summary>
        public bool LayoutVisible
        {
            get { return _layoutVisible; }
            // No PropertyChanged is raised here or by EditModeVisible, so a binding is not told
            // when either value changes.
            set { _layoutVisible = value; }
        }

        public bool EditModeVisible
        {
            get { return _editModeVisible; }
            set { _editModeVisible = value; }
        }

        #endregion PROPERTIES

        #region METHODS

        /// <summary>Updates our target entities.</summary>
        /// <param name="subroom">The new target subroom object.</param>
        /// <param name="audioConfig">The new target audio config instance.</param>
        public void UpdateTarget(Subroom subroom, AudioConfiguration audioConfig)
        {
            // Both references are stored even when null, so later rebuilds and commands work on
            // whatever was passed here.
            _subroom = subroom;
            _audioConfiguration = audioConfig;

            // Content is built only when both are non-null; when either is null, the resource list
            // is emptied and the message is shown. For example, a subroom with a null
            // configuration leaves an empty list with ContentVisibility Hidden.
            if (_audioConfiguration != null && _subroom != null)
            {
                // The previous selection and its panels belong to the old target, so they are
                // dropped before the new resources are built.
                _selectedVMs.Clear();
                DisposeAndClearSelectedUCs();

                InitializeAudioConfigResources();
                _noAudioConfigsMessageVisibility = Visibility.Hidden;
                _contentVisibility = Visibility.Visible;
            }
            else
            {
                _audioConfigResourceVMs.Clear();
                _contentVisibility = Visibility.Hidden;
                _noAudioConfigsMessageVisibility = Visibility.Visible;
            }
            // Raised in both branches, since either visibility value may have flipped.
            this.RaisePropertyChanged("NoAudioConfigsMessageVisibility");
            this.RaisePropertyChanged("ContentVisibility");
        }

        /// <summary>Initializes the audio configuration resources collection based on specified subroom.</summary>
        private void InitializeAudioConfigResources()
        {
            // Starts from an empty list; the items are then added one at a time, so each Add
            // subscribes its item.
            _audioConfigResourceVMs.Clear();

            IEnumerable<LogicalComponent> logicalComponents;

            // Resources are gathered in a temporary list and copied into the observable collection
            // only at the end, so the collection is never left holding a partial set if a query
            // fails.
            List<AudioConfigResourceVM> tempList = new List<AudioConfigResourceVM>();

            #region FLOW_CHANNELS

            //INPUTS
            logicalComponents = _subroom.GetLogicalComponents(ELogicalComponentType.Microphone);
            // For each routable type the groups come first and then the single components. A group
            // entry gets ID 0, the group name as its name, enabled true and IsGroup true, and
            // later code finds the group again by name through GetComponentGroup rather than by
            // ID.
            foreach (KeyValuePair<string, ComponentGroup> group in _physRoom.GetSubroomGroupsByRoutableType(_subroom.ID, ERoutableType.Microphone))
            {
                tempList.Add(new AudioConfigResourceVM(ERoutableType.Microphone, 0, group.Key, true, true));
            }

            foreach (LogicalComponent logicalComponent in logicalComponents)
            {
                // A single component carries its own ID, name and enabled state, with IsGroup
                // false; that ID is what panels and commands use to reach its routable object.
                tempList.Add(new AudioConfigResourceVM(ERoutableType.Microphone, logicalComponent.ID, logicalComponent.Name, logicalComponent.IsEnabled, false));
            }

            logicalComponents = _subroom.GetLogicalComponents(ELogicalComponentType.BasicMicrophone);
            foreach (KeyValuePair<string, ComponentGroup> group in _physRoom.GetSubroomGroupsByRoutableType(_subroom.ID, ERoutableType.BasicMicrophone))
            {
                tempList.Add(new AudioConfigResourceVM(ERoutableType.BasicMicrophone, 0, group.Key, true, true));
            }

            foreach (LogicalComponent logicalComponent in logicalComponents)
            {
                tempList.Add(new AudioConfigResourceVM(ERoutableType.BasicMicrophone, logicalComponent.ID, logicalComponent.Name, logicalComponent.IsEnabled, false));
            }

            logicalComponents = _subroom.GetLogicalComponents(ELogicalComponentType.BeamformingMic2);
            // The logical component query uses BeamformingMic2 while the resources are tagged
            // Beamforming2Mic; each name comes from its own enum, and they are paired here.
            foreach (KeyValuePair<string, ComponentGroup> group in _physRoom.GetSubroomGroupsByRoutableType(_subroom.ID, ERoutableType.Beamforming2Mic))
            {
                tempList.Add(new AudioConfigResourceVM(ERoutableType.Beamforming2Mic, 0, group.Key, true, true));
            }

            foreach (LogicalComponent logicalComponent in logicalComponents)
            {
                tempList.Add(new AudioConfigResourceVM(ERoutableType.Beamforming2Mic, logicalComponent.ID, logicalComponent.Name, logicalComponent.IsEnabled, false));
            }

            logicalComponents = _subroom.GetLogicalComponents(ELogicalComponentType.LineInput);
            foreach (KeyValuePair<string, ComponentGroup> group in _physRoom.GetSubroomGroupsByRoutableType(_subroom.ID, ERoutableType.LineInput))
            {
                tempList.Add(new AudioConfigResourceVM(ERoutableType.LineInput, 0, group.Key, true, true));
            }

            foreach (LogicalComponent logicalComponent in logicalComponents)
            {
                tempList.Add(new AudioConfigResourceVM(ERoutableType.LineInput, logicalComponent.ID, logicalComponent.Name, logicalComponent.IsEnabled, false));
            }

            //TELCO
            logicalComponents = _subroom.GetLogicalComponents(ELogicalComponentType.TelcoRx);
            // Telco receive and transmit follow the same pattern as the inputs: groups first, then
            // single components.
            foreach (KeyValuePair<string, ComponentGroup> group in _physRoom.GetSubroomGroupsByRoutableType(_subroom.ID, ERoutableType.TelcoRx))
            {
                tempList.Add(new AudioConfigResourceVM(ERoutableType.TelcoRx, 0, group.Key, true, true));
            }

            foreach (LogicalComponent logicalComponent in logicalComponents)
            {
                tempList.Add(new AudioConfigResourceVM(ERoutableType.TelcoRx, logicalComponent.ID, logicalComponent.Name, logicalComponent.IsEnabled, false));
            }
            
            logicalComponents = _subroom.GetLogicalComponents(ELogicalComponentType.TelcoTx);
            foreach (KeyValuePair<string, ComponentGroup> group in _physRoom.GetSubroomGroupsByRoutableType(_subroom.ID, ERoutableType.TelcoTx))
            {
                tempList.Add(new AudioConfigResourceVM(ERoutableType.TelcoTx, 0, group.Key, true, true));
            }

            foreach (LogicalComponent logicalComponent in logicalComponents)
            {
                tempList.Add(new AudioConfigResourceVM(ERoutableType.TelcoTx, logicalComponent.ID, logicalComponent.Name, logicalComponent.IsEnabled, false));
            }

            //OUTPUTS
            logicalComponents = _subroom.GetLogicalComponents(ELogicalComponentType.Output);
            // Outputs and output GR use the same pattern of groups followed by components.
            foreach (KeyValuePair<string, ComponentGroup> group in _physRoom.GetSubroomGroupsByRoutableType(_subroom.ID, ERoutableType.Output))
            {
                tempList.Add(new AudioConfigResourceVM(ERoutableType.Output, 0, group.Key, true, true));
            }

            foreach (LogicalComponent logicalComponent in logicalComponents)
            {
                tempList.Add(new AudioConfigResourceVM(ERoutableType.Output, logicalComponent.ID, logicalComponent.Name, logicalComponent.IsEnabled, false));
            }

            logicalComponents = _subroom.GetLogicalComponents(ELogicalComponentType.OutputGR);
            foreach (KeyValuePair<string, ComponentGroup> group in _physRoom.GetSubroomGroupsByRoutableType(_subroom.ID, ERoutableType.OutputGR))
            {
                tempList.Add(new AudioConfigResourceVM(ERoutableType.OutputGR, 0, group.Key, true, true));
            }

            foreach (LogicalComponent logicalComponent in logicalComponents)
            {
                tempList.Add(new AudioConfigResourceVM(ERoutableType.OutputGR, logicalComponent.ID, logicalComponent.Name, logicalComponent.IsEnabled, false));
            }
            #endregion FLOW_CHANNELS

            #region DEVICE_RESOURCES

            // Processing blocks and faders come from device resources rather than logical
            // components, get no group entries and are always marked enabled, so later code always
            // treats them as single channels.
            foreach (DeviceResource deviceResource in _subroom.GetDeviceResources(EModelResourceType.ProcBlock))
            {
                tempList.Add(new AudioConfigResourceVM(ERoutableType.ProcBlock, deviceResource.ID, deviceResource.Name, true, false));
            }
            //DEVICE RESOURCE/ROUTABLE_OBJECTS
            foreach (DeviceResource deviceResource in _subroom.GetDeviceResources(EModelResourceType.Fader))
            {
                tempList.Add(new AudioConfigResourceVM(ERoutableType.Fader, deviceResource.ID, deviceResource.Name, true, false));
            }

            #endregion DEVICE_RESOURCES

            // Each Add raises CollectionChanged, which subscribes the item's PropertyChanged
            // handler.
            foreach(AudioConfigResourceVM resource in tempList)
            {
                _audioConfigResourceVMs.Add(resource);
            }
        }

        /// <summary>Handles the logic for adding/removing an item from the selected resources collections.</summary>
        /// <param name="item">The target resource.</param>
        private void HandleMultiSelect(AudioConfigResourceVM item)
        {
            // A null item, which comes from a sender that is not a resource view model, is ignored
            // without a rebuild.
            if (item != null)
            {
                List<AudioConfigResourceVM> list;

                // A selected item is added to its type's list, and the list is created on first
                // use; a deselected item is removed, and its type's key is dropped once the list
                // is empty. For example, selecting two microphones gives one Microphone key with
                // two items, and deselecting both removes the key.
                if (item.IsSelected)
                {
                    if (_selectedVMs.TryGetValue(item.RoutableType, out list))
                    {
                        // The Contains check stops a duplicate when IsSelected is raised again for
                        // an item that is already listed.
                        if (!list.Contains(item))
                        {
                            list.Add(item);
                        }
                    }
                    else
                    {
                        list = new List<AudioConfigResourceVM>() { item };
                        _selectedVMs.Add(item.RoutableType, list);
                    }
                }
                else if (_selectedVMs.TryGetValue(item.RoutableType, out list))
                {
                    if (list.Contains(item))
                    {
                        list.Remove(item);
                    }
                    if (list.Count <= 0)
                    {
                        _selectedVMs.Remove(item.RoutableType);
                    }
                }
                
                // Runs on every selection change, so each click disposes and recreates all the
                // panels.
                RebuildSelectedItemsList();
            }
        }

        /// <summary>Rebuilds the selectedItems collection based on the item collections and selection state.</summary>
        private void RebuildSelectedItemsList()
        {
            // The panels from the previous build are disposed first (while an application is
            // running), so the collection only ever holds panels for the current selection.
            DisposeAndClearSelectedUCs();

            switch (SelectionType)
            {
                // None leaves the panel list empty.
                case ESelectionType.None:
                    break;

                // Stack builds one panel per selected resource, walking the dictionary type by
                // type. A group goes through PropertyListGroupVM and a single resource goes
                // through PropertyListChannelVM.
                case ESelectionType.Stack:
                    PropertyListGroupVM groupVM;
                    PropertyListChannelVM channelVM;
                    foreach (var selectedGroup in _selectedVMs)
                    {
                        foreach(var selectedResource in selectedGroup.Value )
                        {
                            switch (selectedResource.RoutableType)
                            {
                                case ERoutableType.Unknown:
                                    break;

                                case ERoutableType.Beamforming2Mic:
                                    BeamFormingMicrophoneVM beamFormingVM = null;

                                    if (selectedResource.IsGroup)
                                    {
                                        // The group is looked up by the resource's name, and the
                                        // group view model's first channel is handed to the panel
                                        // to stand for the whole group.
                                        groupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedResource.Name), ERoutableType.Beamforming2Mic);
                                        beamFormingVM = new BeamFormingMicrophoneVM(groupVM, groupVM.Channels[0], EExtendedPropertiesLayoutType.Dialog);
                                    }
                                    else
                                    {
                                        channelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedResource.ID, ERoutableType.Beamforming2Mic);
                                        beamFormingVM = new BeamFormingMicrophoneVM(channelVM, channelVM.Channel, EExtendedPropertiesLayoutType.Dialog);
                                    }
                                    _selectedUCs.Add(beamFormingVM.ViewChannel);
                                    break;

                                case ERoutableType.Fader:
                                    // Faders and processing blocks never appear as groups in the
                                    // resource list, so they have only the single-channel path.
                                    channelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedResource.ID, ERoutableType.Fader);
                                    FaderVM faderVM = new FaderVM(channelVM, channelVM.Channel, EExtendedPropertiesLayoutType.Dialog);
                                    _selectedUCs.Add(faderVM.ViewChannel);
                                    break;

                                case ERoutableType.LineInput:
                                    LineInputVM lineInputVM = null;

                                    if (selectedResource.IsGroup)
                                    {
                                        groupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedResource.Name), ERoutableType.LineInput);
                                        lineInputVM = new LineInputVM(groupVM, groupVM.Channels[0], EExtendedPropertiesLayoutType.Dialog);
                                    }
                                    else
                                    {
                                        channelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedResource.ID, ERoutableType.LineInput);
                                        lineInputVM = new LineInputVM(channelVM, channelVM.Channel, EExtendedPropertiesLayoutType.Dialog);
                                    }
                                    _selectedUCs.Add(lineInputVM.ViewChannel);
                                    break;

                                case ERoutableType.Microphone:
                                    MicLineInputVM micLineInputVM = null;

                                    if (selectedResource.IsGroup)
                                    {
                                        groupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedResource.Name), ERoutableType.Microphone);
                                        micLineInputVM = new MicLineInputVM(groupVM, groupVM.Channels[0], EExtendedPropertiesLayoutType.Dialog);
                                    }
                                    else
                                    {
                                        channelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedResource.ID, ERoutableType.Microphone);
                                        micLineInputVM = new MicLineInputVM(channelVM, channelVM.Channel, EExtendedPropertiesLayoutType.Dialog);
                                    }
                                    _selectedUCs.Add(micLineInputVM.ViewChannel);
                                    break;

                                case ERoutableType.BasicMicrophone:
                                    BasicMicLineInputVM basicMicLineInputVM = null;

                                    if (selectedResource.IsGroup)
                                    {
                                        groupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedResource.Name), ERoutableType.BasicMicrophone);
                                        // Basic microphone, output and output GR panels receive
                                        // the edit mode and runtime flag; the other Stack panels
                                        // are built without them.
                                        basicMicLineInputVM = new BasicMicLineInputVM(groupVM, groupVM.Channels[0], EExtendedPropertiesLayoutType.Dialog, EditMode, CanEditRuntime);
                                    }
                                    else
                                    {
                                        channelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedResource.ID, ERoutableType.BasicMicrophone);
                                        basicMicLineInputVM = new BasicMicLineInputVM(channelVM, channelVM.Channel, EExtendedPropertiesLayoutType.Dialog, EditMode, CanEditRuntime);
                                    }
                                    _selectedUCs.Add(basicMicLineInputVM.ViewChannel);
                                    break;

                                case ERoutableType.Output:
                                    OutputVM outputVM = null;

                                    if (selectedResource.IsGroup)
                                    {
                                        groupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedResource.Name), ERoutableType.Output);
                                        outputVM = new OutputVM(groupVM, groupVM.Channels[0], EExtendedPropertiesLayoutType.Dialog, EditMode, CanEditRuntime);
                                    }
                                    else
                                    {
                                        channelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedResource.ID, ERoutableType.Output);
                                        outputVM = new OutputVM(channelVM, channelVM.Channel, EExtendedPropertiesLayoutType.Dialog, EditMode, CanEditRuntime);
                                    }
                                    _selectedUCs.Add(outputVM.ViewChannel);
                                    break;

                                case ERoutableType.OutputGR:
                                    OutputGRVM outputGRVM = null;

                                    if (selectedResource.IsGroup)
                                    {
                                        groupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedResource.Name), ERoutableType.OutputGR);
                                        outputGRVM = new OutputGRVM(groupVM, groupVM.Channels[0], EExtendedPropertiesLayoutType.Dialog, EditMode, CanEditRuntime);
                                    }
                                    else
                                    {
                                        channelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedResource.ID, ERoutableType.OutputGR);
                                        outputGRVM = new OutputGRVM(channelVM, channelVM.Channel, EExtendedPropertiesLayoutType.Dialog, EditMode, CanEditRuntime);
                                    }
                                    _selectedUCs.Add(outputGRVM.ViewChannel);
                                    break;

                                case ERoutableType.ProcBlock:
                                    channelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedResource.ID, ERoutableType.ProcBlock);
                                    ProcBlockVM procBlockVM = new ProcBlockVM(channelVM, channelVM.Channel, EExtendedPropertiesLayoutType.Dialog);
                                    _selectedUCs.Add(procBlockVM.ViewChannel);
                                    break;

                                case ERoutableType.TelcoRx:
                                    TelcoRxVM telcoRxVM = null;

                                    if (selectedResource.IsGroup)
                                    {
                                        groupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedResource.Name), ERoutableType.TelcoRx);
                                        telcoRxVM = new TelcoRxVM(groupVM, groupVM.Channels[0], EExtendedPropertiesLayoutType.Dialog);
                                    }
                                    else
                                    {
                                        channelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedResource.ID, ERoutableType.TelcoRx);
                                        telcoRxVM = new TelcoRxVM(channelVM, channelVM.Channel, EExtendedPropertiesLayoutType.Dialog);
                                    }
                                    _selectedUCs.Add(telcoRxVM.ViewChannel);
                                    break;

                                case ERoutableType.TelcoTx:
                                    TelcoTxVM telcoTxVM = null;

                                    if (selectedResource.IsGroup)
                                    {
                                        groupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedResource.Name), ERoutableType.TelcoTx);
                                        telcoTxVM = new TelcoTxVM(groupVM, groupVM.Channels[0], EExtendedPropertiesLayoutType.Dialog);
                                    }
                                    else
                                    {
                                        channelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, selectedResource.ID, ERoutableType.TelcoTx);
                                        telcoTxVM = new TelcoTxVM(channelVM, channelVM.Channel, EExtendedPropertiesLayoutType.Dialog);
                                    }
                                    _selectedUCs.Add(telcoTxVM.ViewChannel);
                                    break;

                                // Any other routable type, such as DialogMicrophone, gets no
                                // panel.
                                default:
                                    break;
                            }
                        }
                    }
                    break;

                // Combined builds at most one panel per routable type, in the fixed order below
                // (inputs, then outputs and faders, processing blocks, then telco), whatever order
                // the selection was made in.
                case ESelectionType.Combined:
                    // Each call passes the panel class to create. That class needs a constructor
                    // taking a property list view model, a channel, a layout type, an edit mode
                    // and a bool, because UpdateCombinedSelectedItems creates it through Activator
                    // with exactly those five arguments.
                    UpdateCombinedSelectedItems(ERoutableType.Microphone, typeof(MicLineInputVM));
                    UpdateCombinedSelectedItems(ERoutableType.BasicMicrophone, typeof(BasicMicLineInputVM));
                    UpdateCombinedSelectedItems(ERoutableType.Beamforming2Mic, typeof(BeamFormingMicrophoneVM));
                    UpdateCombinedSelectedItems(ERoutableType.LineInput, typeof(LineInputVM));

                    UpdateCombinedSelectedItems(ERoutableType.Output, typeof(OutputVM));
                    UpdateCombinedSelectedItems(ERoutableType.OutputGR, typeof(OutputGRVM));
                    UpdateCombinedSelectedItems(ERoutableType.Fader, typeof(FaderVM));

                    UpdateCombinedSelectedItems(ERoutableType.ProcBlock, typeof(ProcBlockVM));

                    UpdateCombinedSelectedItems(ERoutableType.TelcoRx, typeof(TelcoRxVM));
                    UpdateCombinedSelectedItems(ERoutableType.TelcoTx, typeof(TelcoTxVM));
                   
                    break;

                default:
                    break;
            }

            this.RaisePropertyChanged("SelectedItems");
        }

        /// <summary>
        /// Disposes each panel that implements IDisposable and empties the collection; it does
        /// nothing when no application is running or after Dispose has set the collection to null.
        /// </summary>
        private void DisposeAndClearSelectedUCs()
        {
            if (Application.Current != null && _selectedUCs != null)
            {
                foreach (UIElement uc in _selectedUCs)
                {
                    IDisposable disposableUC = uc as IDisposable;
                    if (disposableUC != null)
                    {
                        disposableUC.Dispose();
                    }
                }
                _selectedUCs.Clear();
            }
        }

        /// <summary>
        /// Handles one routable type. Several selected resources are merged into one ad hoc group
        /// panel, exactly one gets a group or single-channel panel as in Stack mode, and a type
        /// with no key adds nothing.
        /// </summary>
        private void UpdateCombinedSelectedItems(ERoutableType routableType, Type flowChannelVMType)
        {
            IWPropertyChannel firstSelectedChannel = null;
            if (_selectedVMs != null && _selectedVMs.ContainsKey(routableType))
            {
                List<AudioConfigResourceVM> selectedVMs = _selectedVMs[routableType];
                // Whenever the key exists its list has at least one item, because
                // HandleMultiSelect removes empty lists, so the else branch can safely read
                // element 0.
                if (selectedVMs.Count > 1)
                {
                    // We need to build up a collection 

                    List<IWPropertyChannel> combinedChannels = new List<IWPropertyChannel>();
                    foreach (AudioConfigResourceVM VM in selectedVMs)
                    {
                        if( VM.IsGroup)
                        {
                            // A group is expanded into its member channels, so the ad hoc group
                            // covers every underlying channel; a name that resolves to no group
                            // contributes nothing.
                            ComponentGroup group = _physRoom.GetComponentGroup(VM.Name);
                            if (group != null)
                            {
                                foreach (uint routableObjectID in group.MemberIDs)
                                {
                                    IWPropertyChannel chan = _audioConfiguration.GetPropertyObject(_physRoom.GetIRoutableObject(routableObjectID));
                                    if (firstSelectedChannel == null)
                                    {
                                        firstSelectedChannel = chan;
                                    }
                                    // Contains skips a channel that is already listed, as can
                                    // happen when it is selected on its own and also through a
                                    // selected group; the check relies on the channel's equality.
                                    if (!combinedChannels.Contains(chan))
                                    {
                                        combinedChannels.Add(chan);
                                    }
                                }
                            }                           
                        }
                        else
                        {
                            IWPropertyChannel chan = _audioConfiguration.GetPropertyObject(_physRoom.GetIRoutableObject(VM.ID));
                            if (firstSelectedChannel == null)
                            {
                                firstSelectedChannel = chan;
                            }
                            if (!combinedChannels.Contains(chan))
                            {
                                combinedChannels.Add(chan);
                            }
                        }                        
                    }

                    // The ad hoc group holds the merged channels, and its first channel is handed
                    // to the panel as the representative one.
                    PropertyListAdHocGroupVM adHocGroupVM = new PropertyListAdHocGroupVM(_physRoom, _audioConfiguration, routableType, combinedChannels);
                    // Created through reflection so that one method serves every panel type; the
                    // as-cast gives null if the created object does not derive from
                    // PropertyBaseVM.
                    PropertyBaseVM combinedVM = Activator.CreateInstance(flowChannelVMType, new object[] { adHocGroupVM, adHocGroupVM.Channels[0], EExtendedPropertiesLayoutType.Dialog, EditMode, CanEditRuntime }) as PropertyBaseVM;
                    _selectedUCs.Add(combinedVM.ViewChannel);
                }
                else
                {
                    // Exactly one resource of this type is selected here.
                    AudioConfigResourceVM VM = selectedVMs[0];
                    if (VM.IsGroup)
                    {
                        // A single selected group gets a normal group view model, found by its
                        // name.
                        PropertyListGroupVM groupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(VM.Name), routableType);
                        PropertyBaseVM groupUIElement = Activator.CreateInstance(flowChannelVMType, new object[] { groupVM, groupVM.Channels[0], EExtendedPropertiesLayoutType.Dialog, EditMode, CanEditRuntime }) as PropertyBaseVM;
                        _selectedUCs.Add(groupUIElement.ViewChannel);
                    }
                    else
                    {
                        PropertyListChannelVM channelVM = new PropertyListChannelVM(_physRoom, _audioConfiguration, VM.ID, routableType);
                        PropertyBaseVM channelUIElement = Activator.CreateInstance(flowChannelVMType, new object[] { channelVM, channelVM.Channel, EExtendedPropertiesLayoutType.Dialog, EditMode, CanEditRuntime }) as PropertyBaseVM;
                        _selectedUCs.Add(channelUIElement.ViewChannel);
                    }
                }
            }
        }

        /// <summary>Gets the AudioConfigResourceVM reference given the group type and resource id.</summary>
        /// <param name="groupType">The group type of the target resource.</param>
        /// <param name="id">The target resource id.</param>
        /// <returns>
        /// An instance of the AudioConfigResourceVM model with the specified group type and resource id values.
        /// </returns>
        private AudioConfigResourceVM GetAudioConfigResourceByTypeAndID(EPropertyGroupType groupType, uint id)
        {
            // Linear search that returns the first resource whose routable type maps to the given
            // group type and whose ID matches, or null if none does. Several routable types map to
            // the same group type, so when IDs repeat, the match is the first one in collection
            // order.
            foreach (AudioConfigResourceVM resource in _audioConfigResourceVMs)
            {
                if (PropertyResourceTypeToGroupType(resource.RoutableType) == groupType && resource.ID == id)
                {
                    return resource;
                }
            }
            return null;
        }

        private EPropertyGroupType PropertyResourceTypeToGroupType(ERoutableType resourceType)
        {
            // Flow channels map to LogicalComponent, processing blocks and faders to
            // DeviceResource, DialogMicrophone to UserButtons, and every other type,
            // BasicMicrophone included, to None.
            switch (resourceType)
            {
                case ERoutableType.Microphone:
                case ERoutableType.Beamforming2Mic:
                case ERoutableType.LineInput:
                case ERoutableType.Output:
                case ERoutableType.TelcoRx:
                case ERoutableType.TelcoTx:
                case ERoutableType.OutputGR:
                    return EPropertyGroupType.LogicalComponent;

                case ERoutableType.ProcBlock:
                case ERoutableType.Fader:
                    return EPropertyGroupType.DeviceResource;

                case ERoutableType.DialogMicrophone:
                    return EPropertyGroupType.UserButtons;

                default:
                    return EPropertyGroupType.None;
            }
        }

        /// <summary>Attempts to marry up our view model collection with the selected search termns</summary>
        private void SetIsSelectedResourcesProperty(string groupName, bool isIncluded)
        {
            foreach (AudioConfigResourceVM channel in _audioConfigResourceVMs.Where(c => c.GroupTypeName.Equals(groupName)))
            {
            }
        }

        #endregion METHODS

        #region ICOMMAND HANDLERS

        /// <summary>
        /// Returns the command built in the constructor; after Dispose this property returns null.
        /// </summary>
        public ICommand SelectedResourcesGroup
        {
            get
            {
                return _selectResourcesGroupCommand;
            }
        }

        public ICommand DeselectedResourcesGroup
        {
            get
            {
                return _deselectResourcesGroupCommand;
            }
        }

        /// <summary>
        /// Created on the first read and reused after that; the RelayCommand asks CanCopyCommand
        /// whether it may run.
        /// </summary>
        public ICommand CopyCommand
        {
            get
            {
                if (_copyCommand == null)
                {
                    _copyCommand = new RelayCommand(param => this.ExecuteCopyCommand(param),
                                                    param => this.CanCopyCommand(param));
                }

                return _copyCommand;
            }
        }

        private void ExecuteCopyCommand(object e)
        {
            // Copies only when exactly one routable type is selected, and then only that type's
            // first resource, through its property channel's clipboard copy.
            if (SelectedVMs.Count == 1)
            {
                List<AudioConfigResourceVM> resources = SelectedVMs.First().Value;
                _audioConfiguration.GetPropertyObject(_physRoom.GetIRoutableObject(resources[0].ID)).CopyToClipboard();
            }
        }

        public bool CanCopyCommand(object e)
        {
            // Enabled only for a single non-group resource, meaning one routable type with one
            // item. For example, two selected microphones give Count 1 but a list of two, so copy
            // stays disabled.
            if (SelectedVMs.Count == 1)
            {
                List<AudioConfigResourceVM> resources = SelectedVMs.First().Value;
                // Check for group (for now we cannot copy a group to the clipboard)
                if (resources[0].IsGroup)
                {
                    return false;
                }
                else if(resources != null && resources.Count == 1)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Created on the first read and reused; CanPasteCommand decides whether it is enabled.
        /// </summary>
        public ICommand PasteCommand
        {
            get
            {
                if (_pasteCommand == null)
                {
                    _pasteCommand = new RelayCommand(param => this.ExecutePasteCommand(param),
                                                    param => this.CanPasteCommand(param));
                }

                return _pasteCommand;
            }
        }

        private void ExecutePasteCommand(object e)
        {
            // Pastes into every resource of the first selected type. CanPasteCommand enables the
            // command only when exactly one type is selected, so this is then the whole selection.
            var selectedCollection = SelectedVMs.First();
            foreach (AudioConfigResourceVM selectedResource in selectedCollection.Value)
            {
                if(selectedResource.IsGroup)
                {
                    PropertyListGroupVM groupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedResource.Name), selectedResource.RoutableType);
                    IWPropertyChannel rpGroupChan = groupVM.Channels[0];
                    // The group's ID and name are set on the first channel only for the duration
                    // of PasteFromClipboard and are reset to 0 and empty afterwards.
                    rpGroupChan.GroupID = groupVM.GroupID;
                    rpGroupChan.GroupName = groupVM.GroupName;
                    rpGroupChan.PasteFromClipboard();
                    rpGroupChan.GroupName = string.Empty;
                    rpGroupChan.GroupID = 0;
                }
                else
                {
                    _audioConfiguration.GetPropertyObject(_physRoom.GetIRoutableObject(selectedResource.ID)).PasteFromClipboard();
                }               
            }

            // Refresh the base class' vm
            object innerVM = (_selectedUCs[0] as FrameworkElement).DataContext;
            // Only the first panel's view model is refreshed; in Combined mode that is the one
            // panel for the selected type.
            if (innerVM != null && innerVM is PropertyBaseVM)
            {
                (innerVM as PropertyBaseVM).RefreshAllProperties();
            }
        }

        /// <summary>
        /// Allowed only when one routable type is selected, and decided by the first resource
        /// alone. For a group, a temporary group view model is built just to ask its first channel.
        /// </summary>
        public bool CanPasteCommand(object e)
        {
            if (SelectedVMs.Count == 1)
            {
                List<AudioConfigResourceVM> resources = SelectedVMs.First().Value;
                // A group is checked through its first channel
                if (resources[0].IsGroup)
                {
                    IWPropertyChannel rpGroupChan = (new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(resources[0].Name), resources[0].RoutableType)).Channels[0];
                    return rpGroupChan.CanPasteFromClipboard();
                }
                else
                {
                    return _audioConfiguration.GetPropertyObject(_physRoom.GetIRoutableObject(resources[0].ID)).CanPasteFromClipboard();
                }
            }
            return false;
        }

        public ICommand DefaultChannelCommand
        {
            get
            {
                if (_defaultChannelCommand == null)
                {
                    _defaultChannelCommand = new RelayCommand(param => this.ExecuteDefaultChannelCommand(param),
                                                    param => this.CanDefaultChannelCommand(param));
                }

                return _defaultChannelCommand;
            }
        }

        /// <summary>
        /// Resets every selected resource of every type to its defaults, expanding groups into all
        /// their channels.
        /// </summary>
        private void ExecuteDefaultChannelCommand(object e)
        {
            foreach (var selectedCollection in SelectedVMs)
            {
                foreach (AudioConfigResourceVM selectedResource in selectedCollection.Value)
                {
                    if (selectedResource.IsGroup)
                    {
                        PropertyListGroupVM groupVM = new PropertyListGroupVM(_physRoom, _subroom, _audioConfiguration, _physRoom.GetComponentGroup(selectedResource.Name), selectedResource.RoutableType);
                        foreach (IWPropertyChannel channel in groupVM.Channels)
                        {
                            channel.DefaultChannel();
                        }
                    }
                    else
                    {
                        _audioConfiguration.GetPropertyObject(_physRoom.GetIRoutableObject(selectedResource.ID)).DefaultChannel();
                    }
                }
            }

            // Every panel is refreshed afterwards, because the reset may have changed channels
            // shown in any of them.
            foreach (UIElement UIE in SelectedUCs)
            {
                object innerVM = ((FrameworkElement)UIE).DataContext;
                if (innerVM != null && innerVM is PropertyBaseVM)
                {
                    (innerVM as PropertyBaseVM).RefreshAllProperties();
                }
            }
        }

        /// <summary>
        /// Enabled whenever at least one resource is selected.
        /// </summary>
        private bool CanDefaultChannelCommand(object e)
        {
            return SelectedVMs.Count > 0;
        }
        #endregion

        /// <summary>The ways selected resources are presented.</summary>
        public enum ESelectionType
        {
            /// <summary>
            /// None shows no panels, Stack shows one panel per selected resource, and Combined
            /// shows one panel per selected routable type.
            /// </summary>
            None = 0,
            Stack = 1,
            Combined = 2,
        }
    }
}

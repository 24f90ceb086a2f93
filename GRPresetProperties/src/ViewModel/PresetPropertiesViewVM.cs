/*
 * Builds the view model for a preset properties screen. It lists the resources of a subroom, marks
 * which ones belong to the current preset, and builds property editor views for the resources the
 * user selects. Changing a resource's IncludedInPreset adds it to or deletes it from the preset,
 * and changing IsSelected files it into a per-type selection dictionary. That dictionary is turned
 * into the SelectedItems view collection according to the selection mode, and the copy, paste and
 * default-channel commands act on the same dictionary. UpdateTarget must run whenever the subroom
 * or preset changes, because it rebuilds the resource list and resets the selection.
 */
using Common;
using Common.Interfaces;
using static Common.Utahsystem;
using Model;
using PropertyChannels.Enumerations;
using PropertyChannels.Interfaces;
using PropertyChannels.ViewModel;
using RmrProtocol_V10;
using RoomRWrappers.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using ViewModelSupport;

namespace GRPresetProperties.ViewModel
{
    /// <summary>
    /// Two lists drive everything: _presetResources, with every resource on offer, and
    /// _selectedItemList, with the selected ones grouped by type. Each view shown in SelectedItems
    /// is regenerated from _selectedItemList, never edited in place.
    /// </summary>
    public class PresetPropertiesViewVM : ViewModelBase
    {
        #region Member Variables
        /// <summary>
        /// Supplies the logical components and device resources that become the resource list, and
        /// resolves IDs when a resource is added to the preset. Null when there is no target.
        /// </summary>
        private Subroom _subroom;
        /// <summary>
        /// The preset being edited. Inclusion changes in Resource_PropertyChanged write straight
        /// into it, and the commands read and write its property objects.
        /// </summary>
        private Preset _preset;
        /// <summary>
        /// Resolves resource IDs to routable objects and group names to component groups. Set once
        /// in the constructor and never replaced by UpdateTarget.
        /// </summary>
        private PhysicalRoom _physRoom;
        /// <summary>
        /// Selected resources keyed by routable type. A list holds only resources whose IsSelected
        /// was true when last handled, and a key is removed as soon as its list empties, so Count
        /// is the number of types with a live selection.
        /// </summary>
        private Dictionary<ERoutableType, List<PresetResourceVM>> _selectedItemList;
        /// <summary>
        /// UI elements currently shown for the selection. RebuildSelectedItemsList clears and
        /// refills this collection on every change.
        /// </summary>
        private ObservableCollection<UIElement> _selectedItems;
        /// <summary>
        /// Decides how RebuildSelectedItemsList turns the selection dictionary into views.
        /// </summary>
        private ESelectionType _selectionType;

        /// <summary>
        /// Every subroom resource that can be put in the preset, in a fixed order by type. The
        /// CollectionChanged handler attaches the per-item PropertyChanged handler.
        /// </summary>
        private ObservableCollection<PresetResourceVM> _presetResources;
        /// <summary>
        /// Holds only a resource that is included in the preset; the setter turns anything else
        /// into null.
        /// </summary>
        private PresetResourceVM _selectedItem;
        /// <summary>
        /// Mutually exclusive with _selectedFullContent; the two setters clear each other.
        /// </summary>
        private UIElement _selectedChannelContent;
        private UIElement _selectedFullContent;
        /// <summary>
        /// Has no setter. Only UpdateTarget changes it, and it raises the change notification
        /// itself.
        /// </summary>
        private Visibility _noPresetMessageVisibility;
        /// <summary>
        /// Starts Hidden so nothing shows until UpdateTarget has a subroom and a preset to work
        /// with.
        /// </summary>
        private Visibility _contentVisibility = Visibility.Hidden;

        /// <summary>
        /// Both group commands are built in the constructor and take a group name as their
        /// parameter.
        /// </summary>
        private readonly ICommand _selectResourcesGroupCommand;
        private readonly ICommand _deselectResourcesGroupCommand;
        /// <summary>
        /// Created on first access by the CopyCommand getter; the paste and default commands below
        /// follow the same pattern.
        /// </summary>
        private ICommand _copyCommand = null;
        private ICommand _pasteCommand = null;
        private ICommand _defaultChannelCommand = null;
        /// <summary>
        /// None shows no editors. Stack shows one editor per selected resource. Combined shows one
        /// editor per routable type, merging several selections of that type into one ad hoc group.
        /// </summary>
        public enum ESelectionType
        {
            None = 0,
            Stack,
            Combined
        }

        #endregion Member Variables

        #region Public Functions
        /// <summary>
        /// Wires up the collections and commands, then populates from the given target through
        /// UpdateTarget.
        /// </summary>
        public PresetPropertiesViewVM(PhysicalRoom physRoom, Subroom subroom, Preset preset)
        {
            //We need to know when values in the PresetResources collection change so that we can
            //examine the IncludedInPreset property, and set the IsSelected member when
            //it's been deselected, if necessary.
            _presetResources = new ObservableCollection<PresetResourceVM>();
            _presetResources.CollectionChanged += _presetResources_CollectionChanged;

            // Both selection containers must exist before UpdateTarget runs, because it clears
            // them.
            _selectedItemList = new Dictionary<ERoutableType, List<PresetResourceVM>>();
            _selectedItems = new ObservableCollection<UIElement>();

            // The select and deselect group commands only set IncludedInPreset on every resource
            // with a matching GroupName. The per-item handler then makes the matching change to
            // the preset.
            _selectResourcesGroupCommand = new DelegateCommand<string>(groupName =>
            {
                SetIsSelectedResourcesProperty(groupName, true);
            });

            _deselectResourcesGroupCommand = new DelegateCommand<string>(groupName =>
            {
                SetIsSelectedResourcesProperty(groupName, false);
            });

            // The physical room is kept for the lifetime of this object; only subroom and preset
            // are swapped later.
            _physRoom = physRoom;
            // Combined is the default, so picking several resources of one type gives a single
            // shared editor instead of a stack.
            _selectionType = ESelectionType.Combined;// set default to multi-select 
            // Runs after the CollectionChanged handler is attached. Every resource added during
            // this first population therefore gets its PropertyChanged subscription, and
            // InitializeIncludeInPreset's changes reach Resource_PropertyChanged.
            UpdateTarget(subroom, preset);
        }

        /// <summary>
        /// Keeps the PropertyChanged subscription in step with the collection: items that arrive
        /// get the handler and items that leave lose it.
        /// </summary>
        private void _presetResources_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                // The cast holds because the collection is typed to PresetResourceVM.
                foreach (Object item in e.NewItems)
                {
                    ((PresetResourceVM)item).PropertyChanged += Resource_PropertyChanged;
                }
            }

            // Removal of single items, as through Remove, reports the removed elements here so
            // their handlers can be detached.
            if (e.OldItems != null)
            {
                foreach (Object item in e.OldItems)
                {
                    ((PresetResourceVM)item).PropertyChanged -= Resource_PropertyChanged;
                }
            }
        }

         
        /// <summary>
        /// If the preset resource has been deselected, remove it from the preset.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Resource_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A sender of any other type gives null. The inclusion and selection branches then
            // skip their resource work, although HandleMultiSelect still gets called with null and
            // returns at once.
            PresetResourceVM resources = sender as PresetResourceVM;
            switch (e.PropertyName)
            {
                // Mirrors the resource's inclusion flag into the preset: included adds it,
                // excluded deletes it and also drops it from the selection.
                case "IncludedInPreset":
                    {
                        if (resources != null)
                        {
                            if (resources.IncludedInPreset)
                            {
                                // The group type decides which preset list and which subroom
                                // lookup are used. For example, a Fader maps to DeviceResource, so
                                // it is fetched with GetDeviceResource and added with
                                // ComponentType.DeviceResource. Types that map to neither change
                                // nothing.
                                switch (PropertyResourceTypeToGroupType(resources.RoutableType))
                                {
                                    case EPropertyGroupType.LogicalComponent:
                                        // The same AddLogicalComponent call serves both kinds;
                                        // only the ComponentType argument tells the preset which
                                        // list the component belongs to.
                                        _preset.AddLogicalComponent(_subroom.GetLogicalComponent(resources.ID), Model.Config.ComponentType.LogicalComponent);
                                        break;

                                    case EPropertyGroupType.DeviceResource:
                                        _preset.AddLogicalComponent(_subroom.GetDeviceResource(resources.ID), Model.Config.ComponentType.DeviceResource);
                                        break;

                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                // Deletion needs only the ID and the component type, not the
                                // subroom object, so it does not consult the subroom.
                                switch (PropertyResourceTypeToGroupType(resources.RoutableType))
                                {
                                    case EPropertyGroupType.LogicalComponent:
                                        _preset.DeleteLogicalComponent(resources.ID, Model.Config.ComponentType.LogicalComponent);
                                        break;

                                    case EPropertyGroupType.DeviceResource:
                                        _preset.DeleteLogicalComponent(resources.ID, Model.Config.ComponentType.DeviceResource);
                                        break;
                                }

                                // An excluded resource cannot stay selected. Clearing IsSelected
                                // brings control back through the IsSelected case below, provided
                                // PresetResourceVM raises PropertyChanged for it, and that case
                                // removes the resource from the selection dictionary.
                                resources.IsSelected = false;
                            }
                        }
                        break;
                    }
                case "IsSelected":
                    {
                        // Selecting an excluded resource includes it first. Setting
                        // IncludedInPreset re-enters this handler through the inclusion case, so
                        // the preset gains the component before the selection is recorded.
                        if (resources != null && !resources.IncludedInPreset && resources.IsSelected)
                        {
                            resources.IncludedInPreset = true;
                        }

                        // Runs for both selecting and deselecting; HandleMultiSelect reads
                        // IsSelected to decide whether to add or remove the resource.
                        HandleMultiSelect(sender as PresetResourceVM);

                        break;
                    }
                default:
                    break;
            }

            //Force the selected items list to be reviewed.
            RaisePropertyChanged("PresetResources");
        }
        /// <summary>
        /// Returns the live dictionary itself, so the commands read the same object that
        /// HandleMultiSelect maintains.
        /// </summary>
        public Dictionary<ERoutableType, List<PresetResourceVM>> SelectedItemList
        {
            get { return _selectedItemList; }
        }

        /// <summary>
        /// The live collection; bindings follow its own change events, and RebuildSelectedItemsList
        /// also raises SelectedItems.
        /// </summary>
        public ObservableCollection<UIElement> SelectedItems
        {
            get { return _selectedItems; }
        }
        /// <summary>
        /// Any assignment, even of the current value, regenerates every shown editor under the new
        /// mode before notifying.
        /// </summary>
        public ESelectionType SelectionType
        {
            get { return _selectionType; }
            set
            {
                _selectionType = value;
                RebuildSelectedItemsList();
                RaisePropertyChanged("SelectionType");
            }
        }

        /// <summary>
        /// List of subroom resources that can be included in the preset.
        /// </summary>
        public ObservableCollection<PresetResourceVM> PresetResources
        {
            get { return _presetResources; }
        }

        /// <summary>
        /// Only a resource that is included in the preset can become the selected item. For
        /// example, assigning an excluded resource stores null and still raises the change, so a
        /// bound control falls back to having no selected item.
        /// </summary>
        public PresetResourceVM SelectedItem
        {
            get { return _selectedItem; }
            set 
            {
                if (value == null)
                {
                    _selectedItem = null;
                }
                else
                {
                    if (value.IncludedInPreset)
                    {
                        _selectedItem = value;
                    }
                    else
                    {
                        _selectedItem = null;
                    }
                }
                RaisePropertyChanged("SelectedItem");
            }
        }

        /// <summary>
        /// The two content slots are mutually exclusive. Setting this one to a non-null value
        /// clears SelectedFullContent, whose setter leaves this one alone because it receives null,
        /// so the recursion stops after one step.
        /// </summary>
        public UIElement SelectedChannelContent
        {
            get { return _selectedChannelContent; }
            set
            {
                _selectedChannelContent = value;

                if (_selectedChannelContent != null)
                {
                    SelectedFullContent = null;
                }

                RaisePropertyChanged("SelectedChannelContent");
            }
        }

        /// <summary>
        /// Mirror of SelectedChannelContent: a non-null value here clears the channel content.
        /// </summary>
        public UIElement SelectedFullContent
        {
            get { return _selectedFullContent; }
            set
            {
                _selectedFullContent = value;

                if (_selectedFullContent != null)
                {
                    SelectedChannelContent = null;
                }

                RaisePropertyChanged("SelectedFullContent");
            }
        }

        /// <summary>
        /// Read-only to bindings; see UpdateTarget for when it changes.
        /// </summary>
        public Visibility NoPresetMessageVisibility
        {
            get { return _noPresetMessageVisibility; }
        }

        public Visibility ContentVisibility
        {
            get { return _contentVisibility; }
        }

        /// <summary>
        /// Only the collection-level handler is detached here; the PropertyChanged handlers
        /// attached to individual resources are left as they are.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            _presetResources.CollectionChanged -= _presetResources_CollectionChanged;
        }

        /// <summary>
        /// Called when the currently selected subroom or preset has changed
        /// </summary>
        public void UpdateTarget(Subroom subroom, Preset preset)
        {
            // Both fields are stored even when null, so later handler and command calls see the
            // new target. Content is built only when both are present.
            _subroom = subroom;
            _preset = preset;

            if (_preset != null && _subroom != null)
            {
                // Selection from the previous target is dropped before repopulating, so no editor
                // or dictionary entry can point at a resource from another preset.
                _selectedItemList.Clear();
                _selectedItems.Clear();

                // Order matters: the resources must exist before InitializeIncludeInPreset can
                // look them up by type and ID to mark inclusion.
                InitializePresetResources();
                InitializeIncludeInPreset();

                _noPresetMessageVisibility = Visibility.Hidden;
                _contentVisibility = Visibility.Visible;
            }
            else
            {
                // Without a complete target, every list and both content slots are emptied and the
                // no-preset message is shown in place of the content.
                _selectedItemList.Clear();
                _selectedItems.Clear();
                _presetResources.Clear();
                SelectedChannelContent = null;
                SelectedFullContent = null;
                _contentVisibility = Visibility.Hidden;
                _noPresetMessageVisibility = Visibility.Visible;
            }

            // The visibility fields have no setters, so their changes are announced here for both
            // branches.
            RaisePropertyChanged("NoPresetMessageVisibility");
            RaisePropertyChanged("ContentVisibility");
        }

        #endregion Public Functions

        #region Private Functions

        /// <summary>
        /// Rebuilds the resource list in a fixed type order: microphones, basic microphones,
        /// beamforming mics, line inputs, telco receive and transmit, outputs, output GR,
        /// processing blocks, then faders. Each resource starts excluded, and inclusion is marked
        /// afterwards by InitializeIncludeInPreset.
        /// </summary>
        private void InitializePresetResources()
        {
            // Resources are gathered in a local list first and appended one by one afterwards, so
            // each append raises its own Add notification and receives a PropertyChanged handler.
            List<PresetResourceVM> resources = new List<PresetResourceVM>();

            // Clear raises a single Reset notification.
            _presetResources.Clear();

            //Resources are in a specific order so it's easy for the user to locate items
            //by type.
            #region MicLineInputs
            foreach (var item in _subroom.GetLogicalComponents(ELogicalComponentType.Microphone))
            {
                resources.Add(new PresetResourceVM(ERoutableType.Microphone, item.ID, item.Name, false, false));
            }
            #endregion MicLineInputs

            #region BasicMicLineInputs
            foreach (var item in _subroom.GetLogicalComponents(ELogicalComponentType.BasicMicrophone))
            {
                resources.Add(new PresetResourceVM(ERoutableType.BasicMicrophone, item.ID, item.Name, false, false));
            }
            #endregion BasicMicLineInputs

            #region BeamFormingMics
            foreach (var item in _subroom.GetLogicalComponents(ELogicalComponentType.BeamformingMic2))
            {
                resources.Add(new PresetResourceVM(ERoutableType.BeamFormingMic, item.ID, item.Name, false, false));
            }
            #endregion BeamFormingMics

            #region LineInputs
            foreach (var item in _subroom.GetLogicalComponents(ELogicalComponentType.LineInput))
            {
                resources.Add(new PresetResourceVM(ERoutableType.LineInput, item.ID, item.Name, false, false));
            }
            #endregion LineInputs

            #region TelcoRxs
            foreach (var item in _subroom.GetLogicalComponents(ELogicalComponentType.TelcoRx))
            {
                resources.Add(new PresetResourceVM(ERoutableType.TelcoRx, item.ID, item.Name, false, false));
            }
            #endregion TelcoRxs

            #region TelcoTxs
            foreach (var item in _subroom.GetLogicalComponents(ELogicalComponentType.TelcoTx))
            {
                resources.Add(new PresetResourceVM(ERoutableType.TelcoTx, item.ID, item.Name, false, false));
            }
            #endregion TelcoTxs

            #region Outputs
            foreach (var item in _subroom.GetLogicalComponents(ELogicalComponentType.OUTPUT))
            {
                resources.Add(new PresetResourceVM(ERoutableType.Output, item.ID, item.Name, false, false));
            }
            #endregion Outputs

            #region OutputGR
            foreach (var item in _subroom.GetLogicalComponents(ELogicalComponentType.OutputGR))
            {
                resources.Add(new PresetResourceVM(ERoutableType.OutputGR, item.ID, item.Name, false, false));
            }
            #endregion OutputGRs

            #region ACPs
            // Processing blocks and faders come from the subroom's device resources, not its
            // logical components, so they are later matched against the preset's device resource
            // IDs.
            foreach (var item in _subroom.GetDeviceResources(EModelResourceType.ProcBlock))
            {
                resources.Add(new PresetResourceVM(ERoutableType.ProcessingBlock, item.ID, item.Name, false, false));
            }
            #endregion ACPs

            #region NIMs
            foreach (var item in _subroom.GetDeviceResources(EModelResourceType.Fader))
            {
                resources.Add(new PresetResourceVM(ERoutableType.Fader, item.ID, item.Name, false, false));
            }
            #endregion NIMs

            // Insert the initialized resources into the presetResources collection
            foreach (var resource in resources)
            {
                // Appending in list order keeps the type grouping that the loops above
                // established.
                _presetResources.Add(resource);
            }
        }

        /// <summary>
        /// Marks as included every resource whose ID the preset already holds, one ID list per
        /// group type. Because the per-item handler is attached, each mark also calls
        /// AddLogicalComponent on the preset for an ID it already contains.
        /// </summary>
        private void InitializeIncludeInPreset()
        {
            PresetResourceVM preset;

            //IncludedInPreset - compid's
            foreach (uint item in _preset.LogicalCompIDs.ToList())
            {
                // The lookup needs the group type as well as the ID, because the logical-component
                // and device-resource ID lists are matched separately. A null result means the
                // preset names an ID that has no resource in this subroom, and that ID is skipped.
                preset = GetPresetResourceByTypeAndID(EPropertyGroupType.LogicalComponent, item);
                if (preset != null)
                {
                    preset.IncludedInPreset = true;
                }
            }

            //IncludedInPreset - devids's
            foreach (uint item in _preset.DevResourceIDs.ToList())
            {
                // The ToList snapshots let these loops enumerate a copy, so any change the handler
                // makes to the preset's ID collections during the loop does not disturb the
                // enumeration.
                preset = GetPresetResourceByTypeAndID(EPropertyGroupType.DeviceResource, item);
                if (preset != null)
                {
                    preset.IncludedInPreset = true;
                }
            }

            //IncludedInPreset - ggroupids's
            foreach (uint item in _preset.GatingGroupIDs.ToList())
            {
                preset = GetPresetResourceByTypeAndID(EPropertyGroupType.GatingGroup, item);
                if (preset != null)
                {
                    preset.IncludedInPreset = true;
                }
            }
        }

        /// <summary>
        /// Maintain the logic for media multi-select
        /// </summary>
        /// <param name="item"></param>
        private void HandleMultiSelect(PresetResourceVM item)
        {
            // Keeps the selection dictionary in step with the item's IsSelected flag and then
            // regenerates the views. For example, selecting microphones A and B gives Microphone →
            // [A, B]; deselecting A leaves [B], and deselecting B removes the Microphone key.
            if (item != null)
            {
                List<PresetResourceVM> resList;

                // make sure this item is in the _selectedItemList
                if (item.IsSelected)
                {
                    // The Contains check stops duplicates when IsSelected is reported again for an
                    // item that is already recorded.
                    if (_selectedItemList.TryGetValue(item.RoutableType, out resList))
                    {
                        if (resList.Contains(item) == false)
                        {
                            resList.Add(item);
                        }
                    }
                    else
                    {
                        // The first selection of a type creates that type's list, holding just
                        // this item.
                        resList = new List<PresetResourceVM>() { item };
                        _selectedItemList.Add(item.RoutableType, resList);
                    }
                }
                // remove item from _selectedItemList if necessary
                else
                {
                    if (_selectedItemList.TryGetValue(item.RoutableType, out resList))
                    {
                        if (resList.Contains(item))
                        {
                            resList.Remove(item);
                        }

                        // Dropping empty lists keeps a key present only while at least one
                        // resource of that type is selected. The copy and paste checks rely on
                        // Count == 1 meaning exactly one selected type, and
                        // UpdateCombinedSelectedItems relies on values[0] existing.
                        if (resList.Count <= 0)
                        {
                            _selectedItemList.Remove(item.RoutableType);
                        }
                    }
                }

                // Every change regenerates all views, not just the one for the affected type.
                RebuildSelectedItemsList();

            }
        }

        /// <summary>
        /// Update the _selectedItems list based on the content of the _selectedItemsList
        /// </summary>
        private void RebuildSelectedItemsList()
        {
            // Regenerates the shown editors from the selection dictionary. Each call builds new
            // view models, so the previously shown editor objects are replaced, not reused.
            _selectedItems.Clear();
            PropertyListGroupVM groupProperty;
            PropertyListChannelVM channelProperty;

            // Reads the property, which returns the same backing field that the SelectionType
            // setter writes before calling here.
            switch (SelectionType)
            {
                case ESelectionType.Combined:
                    {
                        #region MultiSelect
                        // Combined mode visits the types in this fixed order, so editors appear by
                        // type regardless of selection order. For example, selecting an Output and
                        // then a Microphone shows the Microphone editor first.
                        UpdateCombinedSelectedItems(ERoutableType.Microphone, typeof(MicLineInputVM));
                        UpdateCombinedSelectedItems(ERoutableType.BasicMicrophone, typeof(BasicMicLineInputVM));
                        UpdateCombinedSelectedItems(ERoutableType.LineInput, typeof(LineInputVM));
                        UpdateCombinedSelectedItems(ERoutableType.Output, typeof(OutputVM));
                        UpdateCombinedSelectedItems(ERoutableType.OutputGR, typeof(OutputGRVM));
                        UpdateCombinedSelectedItems(ERoutableType.BeamFormingMic, typeof(BeamFormingMicrophoneVM));
                        UpdateCombinedSelectedItems(ERoutableType.Fader, typeof(FaderVM));
                        UpdateCombinedSelectedItems(ERoutableType.ProcessingBlock, typeof(ProcBlockVM));
                        UpdateCombinedSelectedItems(ERoutableType.TelcoRx, typeof(TelcoRxVM));
                        UpdateCombinedSelectedItems(ERoutableType.TelcoTx, typeof(TelcoTxVM));
                        #endregion MultiSelect
                    }
                    break;

                // Stack mode gives every selected resource its own editor. Types follow the
                // dictionary's enumeration order, which Dictionary does not define, and within a
                // type resources follow the order they were selected.
                case ESelectionType.Stack: // stack preset - show all resources without groups
                    {
                        foreach (var kvp in _selectedItemList)
                        {
                            foreach (var item in kvp.Value)
                            {
                                switch (item.RoutableType)
                                {
                                    case ERoutableType.BeamFormingMic:
                                        {
                                            BeamFormingMicrophoneVM flowChan = null;
                                            // A group resource is resolved through the physical
                                            // room by its Name and shown through the group's first
                                            // channel. A single resource is resolved by its ID.
                                            if (item.IsGroup)
                                            {
                                                groupProperty = new PropertyListGroupVM(_physRoom, _subroom, _preset, _physRoom.GetComponentGroup(item.Name), ERoutableType.BeamFormingMic);
                                                flowChan = new BeamFormingMicrophoneVM(groupProperty, groupProperty.Channels[0], EExtendedPropertiesLayoutType.Dialog);
                                            }
                                            else
                                            {
                                                channelProperty = new PropertyListChannelVM(_physRoom, _preset, item.ID, ERoutableType.BeamFormingMic);
                                                flowChan = new BeamFormingMicrophoneVM(channelProperty, channelProperty.Channel, EExtendedPropertiesLayoutType.Dialog);
                                            }

                                            _selectedItems.Add(flowChan.ViewChannel);
                                        }
                                        break;

                                    // Faders have no group branch here and are always built as
                                    // single channels; the ProcessingBlock case below works the
                                    // same way.
                                    case ERoutableType.Fader:
                                        {
                                            channelProperty = new PropertyListChannelVM(_physRoom, _preset, item.ID, ERoutableType.Fader);
                                            FaderVM flowChan = new FaderVM(channelProperty, channelProperty.Channel, EExtendedPropertiesLayoutType.Dialog);
                                            _selectedItems.Add(flowChan.ViewChannel);

                                        }
                                        break;

                                    case ERoutableType.LineInput:
                                        {
                                            LineInputVM flowChan = null;
                                            if (item.IsGroup)
                                            {
                                                groupProperty = new PropertyListGroupVM(_physRoom, _subroom, _preset, _physRoom.GetComponentGroup(item.Name), ERoutableType.LineInput);
                                                flowChan = new LineInputVM(groupProperty, groupProperty.Channels[0], EExtendedPropertiesLayoutType.Dialog);
                                            }
                                            else
                                            {
                                                channelProperty = new PropertyListChannelVM(_physRoom, _preset, item.ID, ERoutableType.LineInput);
                                                flowChan = new LineInputVM(channelProperty, channelProperty.Channel, EExtendedPropertiesLayoutType.Dialog);
                                            }

                                            _selectedItems.Add(flowChan.ViewChannel);
                                        }
                                        break;

                                    case ERoutableType.Microphone:
                                        {
                                            MicLineInputVM flowChan = null;
                                            if (item.IsGroup)
                                            {
                                                groupProperty = new PropertyListGroupVM(_physRoom, _subroom, _preset, _physRoom.GetComponentGroup(item.Name), ERoutableType.Microphone);
                                                flowChan = new MicLineInputVM(groupProperty, groupProperty.Channels[0], EExtendedPropertiesLayoutType.Dialog);
                                            }
                                            else
                                            {
                                                channelProperty = new PropertyListChannelVM(_physRoom, _preset, item.ID, ERoutableType.Microphone);
                                                flowChan = new MicLineInputVM(channelProperty, channelProperty.Channel, EExtendedPropertiesLayoutType.Dialog);
                                            }

                                            _selectedItems.Add(flowChan.ViewChannel);
                                        }
                                        break;

                                    case ERoutableType.BasicMicrophone:
                                        {
                                            BasicMicLineInputVM flowChan = null;
                                            if (item.IsGroup)
                                            {
                                                groupProperty = new PropertyListGroupVM(_physRoom, _subroom, _preset, _physRoom.GetComponentGroup(item.Name), ERoutableType.BasicMicrophone);
                                                flowChan = new BasicMicLineInputVM(groupProperty, groupProperty.Channels[0], EExtendedPropertiesLayoutType.Dialog);
                                            }
                                            else
                                            {
                                                channelProperty = new PropertyListChannelVM(_physRoom, _preset, item.ID, ERoutableType.BasicMicrophone);
                                                flowChan = new BasicMicLineInputVM(channelProperty, channelProperty.Channel, EExtendedPropertiesLayoutType.Dialog);
                                            }

                                            _selectedItems.Add(flowChan.ViewChannel);
                                        }
                                        break;

                                    case ERoutableType.Output:
                                        {
                                            OutputVM flowChan = null;
                                            if (item.IsGroup)
                                            {
                                                groupProperty = new PropertyListGroupVM(_physRoom, _subroom, _preset, _physRoom.GetComponentGroup(item.Name), ERoutableType.Output);
                                                flowChan = new OutputVM(groupProperty, groupProperty.Channels[0], EExtendedPropertiesLayoutType.Dialog);
                                            }
                                            else
                                            {
                                                channelProperty = new PropertyListChannelVM(_physRoom, _preset, item.ID, ERoutableType.Output);
                                                flowChan = new OutputVM(channelProperty, channelProperty.Channel, EExtendedPropertiesLayoutType.Dialog);
                                            }

                                            _selectedItems.Add(flowChan.ViewChannel);
                                        }
                                        break;

                                    case ERoutableType.OutputGR:
                                        {
                                            OutputGRVM flowChan = null;
                                            if (item.IsGroup)
                                            {
                                                groupProperty = new PropertyListGroupVM(_physRoom, _subroom, _preset, _physRoom.GetComponentGroup(item.Name), ERoutableType.OutputGR);
                                                flowChan = new OutputGRVM(groupProperty, groupProperty.Channels[0], EExtendedPropertiesLayoutType.Dialog);
                                            }
                                            else
                                            {
                                                channelProperty = new PropertyListChannelVM(_physRoom, _preset, item.ID, ERoutableType.OutputGR);
                                                flowChan = new OutputGRVM(channelProperty, channelProperty.Channel, EExtendedPropertiesLayoutType.Dialog);
                                            }

                                            _selectedItems.Add(flowChan.ViewChannel);
                                        }
                                        break;

                                    case ERoutableType.ProcessingBlock:
                                        {
                                            channelProperty = new PropertyListChannelVM(_physRoom, _preset, item.ID, ERoutableType.ProcessingBlock);
                                            ProcBlockVM flowChan = new ProcBlockVM(channelProperty, channelProperty.Channel, EExtendedPropertiesLayoutType.Dialog);
                                            _selectedItems.Add(flowChan.ViewChannel);
                                        }
                                        break;

                                    case ERoutableType.TelcoRx:
                                        {
                                            TelcoRxVM flowChan = null;
                                            if (item.IsGroup)
                                            {
                                                groupProperty = new PropertyListGroupVM(_physRoom, _subroom, _preset, _physRoom.GetComponentGroup(item.Name), ERoutableType.TelcoRx);
                                                flowChan = new TelcoRxVM(groupProperty, groupProperty.Channels[0], EExtendedPropertiesLayoutType.Dialog);
                                            }
                                            else
                                            {
                                                channelProperty = new PropertyListChannelVM(_physRoom, _preset, item.ID, ERoutableType.TelcoRx);
                                                flowChan = new TelcoRxVM(channelProperty, channelProperty.Channel, EExtendedPropertiesLayoutType.Dialog);
                                            }

                                            _selectedItems.Add(flowChan.ViewChannel);
                                        }
                                        break;

                                    case ERoutableType.TelcoTx:
                                        {
                                            TelcoTxVM flowChan = null;
                                            if (item.IsGroup)
                                            {
                                                groupProperty = new PropertyListGroupVM(_physRoom, _subroom, _preset, _physRoom.GetComponentGroup(item.Name), ERoutableType.TelcoTx);
                                                flowChan = new TelcoTxVM(groupProperty, groupProperty.Channels[0], EExtendedPropertiesLayoutType.Dialog);
                                            }
                                            else
                                            {
                                                channelProperty = new PropertyListChannelVM(_physRoom, _preset, item.ID, ERoutableType.TelcoTx);
                                                flowChan = new TelcoTxVM(channelProperty, channelProperty.Channel, EExtendedPropertiesLayoutType.Dialog);
                                            }
                                            _selectedItems.Add(flowChan.ViewChannel);

                                        }
                                        break;

                                    // Types with no case here, such as GatingGroup, produce no
                                    // editor in Stack mode.
                                    default:
                                        // don't even bother adding the item
                                        break;
                                }
                            }
                        }
                    }
                    break;

                // An unrecognised mode is treated like None: the list was cleared above and stays
                // empty.
                default:
                case ESelectionType.None:
                    // do nothing, list is already cleared
                    break;
            }

            // The collection already raised its own changes; this notifies bindings on the
            // SelectedItems property itself.
            RaisePropertyChanged("SelectedItems");
        }

        /// <summary>
        /// Adds at most one editor for one routable type. With no key nothing is added; with one
        /// selected resource it builds a plain group or channel editor; with several it merges them
        /// into one ad hoc group. The flowChannelVMType must derive from PropertyBaseVM and have a
        /// constructor taking the property source, a channel and the layout type.
        /// </summary>
        private void UpdateCombinedSelectedItems(ERoutableType routableType, Type flowChannelVMType)
        {
            if (_selectedItemList.ContainsKey(routableType) == true)
            {
                List<PresetResourceVM> values = _selectedItemList[routableType];
                // Several selections of one type become a single editor whose edits apply to all
                // of them together.
                if (values.Count > 1)
                {
                    #region MultiSelect - Add a single VM to _selectedItems

                    List<IWPropertyChannel> properties = new List<IWPropertyChannel>();

                    foreach (var item in values)
                    {
                        // A group is expanded to its members' property channels, so the ad hoc
                        // group works on individual channels. For example, selecting group G with
                        // members A and C, plus channel A on its own, gives [A, C], provided
                        // GetPropertyObject returns an equal object for the same ID. A group name
                        // that resolves to no group adds nothing.
                        if (item.IsGroup)
                        {
                            var physRoomGroup = _physRoom.GetComponentGroup(item.Name);
                            if (physRoomGroup != null)
                            {
                                foreach (var id in physRoomGroup.MemberIDs)
                                {
                                    IWPropertyChannel prop = _preset.GetPropertyObject(_physRoom.GetIRoutableObject(id));
                                    if (properties.Contains(prop) == false)
                                    {
                                        properties.Add(prop);
                                    }
                                }
                            }
                        }
                        else
                        {
                            IWPropertyChannel prop = _preset.GetPropertyObject(_physRoom.GetIRoutableObject(item.ID));
                            if (properties.Contains(prop) == false)
                            {
                                properties.Add(prop);
                            }
                        }
                    }

                    // The ad hoc group wraps the collected channels, and its first channel becomes
                    // the channel that the editor shows.
                    PropertyListAdHocGroupVM propertyGroup = new PropertyListAdHocGroupVM(_physRoom, _preset, routableType, properties);
                    // Activator picks the constructor that matches the runtime types of the three
                    // arguments. The as cast turns an instance that is not a PropertyBaseVM into
                    // null.
                    PropertyBaseVM flowChan = Activator.CreateInstance(flowChannelVMType, propertyGroup, propertyGroup.Channels[0], EExtendedPropertiesLayoutType.Dialog) as PropertyBaseVM;
                    _selectedItems.Add(flowChan.ViewChannel);
                    #endregion MultiSelect - Add a single VM to _selectedItems
                }
                else if (values[0].IsGroup)
                {
                    PropertyListGroupVM propertyGroup = new PropertyListGroupVM(_physRoom, _subroom, _preset, _physRoom.GetComponentGroup(values[0].Name), routableType);
                    PropertyBaseVM flowChan = Activator.CreateInstance(flowChannelVMType, propertyGroup, propertyGroup.Channels[0], EExtendedPropertiesLayoutType.Dialog) as PropertyBaseVM;
                    _selectedItems.Add(flowChan.ViewChannel);
                }
                else
                {
                    PropertyListChannelVM channelProperty = new PropertyListChannelVM(_physRoom, _preset, values[0].ID, routableType);
                    {
                        PropertyBaseVM flowChan = Activator.CreateInstance(flowChannelVMType, channelProperty, channelProperty.Channel, EExtendedPropertiesLayoutType.Dialog) as PropertyBaseVM;
                        _selectedItems.Add(flowChan.ViewChannel);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a single-channel editor for one resource and puts it in SelectedChannelContent,
        /// which in turn clears SelectedFullContent.
        /// </summary>
        private void PropertyViewChange(PresetResourceVM item)
        {
            //Populate the entire VM, in case it's not fully populated yet (if the preset hasn't been initialized using the Serializer).
            PropertyListChannelVM channelProperty = new PropertyListChannelVM(_physRoom, _preset, item.ID, item.RoutableType);

            if (item != null)
            {
                // Each routable type picks its own editor class; all of them use the channel view
                // model built above and the Dialog layout.
                switch (item.RoutableType)
                {
                    case ERoutableType.BeamFormingMic:
                        {
                            BeamFormingMicrophoneVM flowChan = new BeamFormingMicrophoneVM(channelProperty, channelProperty.Channel, EExtendedPropertiesLayoutType.Dialog);
                            SelectedChannelContent = flowChan.ViewChannel;
                        }
                        break;

                    case ERoutableType.Fader:
                        {
                            FaderVM flowChan = new FaderVM(channelProperty, channelProperty.Channel, EExtendedPropertiesLayoutType.Dialog);
                            SelectedChannelContent = flowChan.ViewChannel;
                        }
                        break;

                    case ERoutableType.LineInput:
                        {
                            LineInputVM flowChan = new LineInputVM(channelProperty, channelProperty.Channel, EExtendedPropertiesLayoutType.Dialog);
                            SelectedChannelContent = flowChan.ViewChannel;
                        }
                        break;

                    case ERoutableType.Microphone:
                        {
                            MicLineInputVM flowChan = new MicLineInputVM(channelProperty, channelProperty.Channel, EExtendedPropertiesLayoutType.Dialog);
                            SelectedChannelContent = flowChan.ViewChannel;
                        }
                        break;

                    case ERoutableType.BasicMicrophone:
                        {
                            BasicMicLineInputVM flowChan = new BasicMicLineInputVM(channelProperty, channelProperty.Channel, EExtendedPropertiesLayoutType.Dialog);
                            SelectedChannelContent = flowChan.ViewChannel;
                        }
                        break;

                    case ERoutableType.Output:
                        {
                            OutputVM flowChan = new OutputVM(channelProperty, channelProperty.Channel, EExtendedPropertiesLayoutType.Dialog);
                            SelectedChannelContent = flowChan.ViewChannel;
                        }
                        break;

                    case ERoutableType.OutputGR:
                        {
                            OutputGRVM flowChan = new OutputGRVM(channelProperty, channelProperty.Channel, EExtendedPropertiesLayoutType.Dialog);
                            SelectedChannelContent = flowChan.ViewChannel;
                        }
                        break;

                    case ERoutableType.ProcessingBlock:
                        {
                            ProcBlockVM flowChan = new ProcBlockVM(channelProperty, channelProperty.Channel, EExtendedPropertiesLayoutType.Dialog);
                            SelectedChannelContent = flowChan.ViewChannel;
                        }
                        break;

                    case ERoutableType.TelcoRx:
                        {
                            TelcoRxVM flowChan = new TelcoRxVM(channelProperty, channelProperty.Channel, EExtendedPropertiesLayoutType.Dialog);
                            SelectedChannelContent = flowChan.ViewChannel;
                        }
                        break;

                    case ERoutableType.TelcoTx:
                        {
                            TelcoTxVM flowChan = new TelcoTxVM(channelProperty, channelProperty.Channel, EExtendedPropertiesLayoutType.Dialog);
                            SelectedChannelContent = flowChan.ViewChannel;
                        }
                        break;

                    // A type with no editor clears both content slots, so no stale view stays
                    // visible.
                    default:
                        SelectedChannelContent = null;
                        SelectedFullContent = null;
                        break;
                }
            }
            else
            {
                SelectedChannelContent = null;
                SelectedFullContent = null;
            }

        }


        /// <summary>
        /// Linear scan over the resource list that returns the first resource matching both the
        /// group type and the ID, or null when none does.
        /// </summary>
        private PresetResourceVM GetPresetResourceByTypeAndID(EPropertyGroupType groupType, long id)
        {
            foreach (PresetResourceVM res in _presetResources)
            {
                if (PropertyResourceTypeToGroupType(res.RoutableType) == groupType && res.ID == id)
                {
                    return res;
                }
            }
            return null;
        }

        /// <summary>
        /// Sorts routable types into the preset's component lists. For example, TelcoTx gives
        /// LogicalComponent and ProcessingBlock gives DeviceResource; any unlisted type gives None,
        /// which the inclusion handler ignores.
        /// </summary>
        private EPropertyGroupType PropertyResourceTypeToGroupType(ERoutableType resourceType)
        {
            switch (resourceType)
            {
                case ERoutableType.Microphone:
                case ERoutableType.BasicMicrophone:
                case ERoutableType.LineInput:
                case ERoutableType.Output:
                case ERoutableType.OutputGR:
                case ERoutableType.BeamFormingMic:
                case ERoutableType.TelcoRx:
                case ERoutableType.TelcoTx:
                    return EPropertyGroupType.LogicalComponent;

                case ERoutableType.Fader:
                case ERoutableType.ProcessingBlock:
                    return EPropertyGroupType.DeviceResource;

                case ERoutableType.GatingGroup:
                    return EPropertyGroupType.GatingGroup;

                default:
                    return EPropertyGroupType.None;
            }
        }

        #endregion Private Functions

        #region Commands

        /// <summary>
        /// Sets IncludedInPreset, not IsSelected, on every resource whose GroupName equals the
        /// argument. Each assignment runs through Resource_PropertyChanged, which updates the
        /// preset and deselects resources that are excluded.
        /// </summary>
        private void SetIsSelectedResourcesProperty(string groupName, bool isIncluded)
        {
            // Where is evaluated lazily inside the foreach; assigning IncludedInPreset does not
            // add or remove collection items, so the enumeration stays valid.
            var list = _presetResources.Where(c => c.GroupName.Equals(groupName));
            foreach (var item in list)
            {
                item.IncludedInPreset = isIncluded;
            }
        }

        /// <summary>
        /// Bound by the view to include every resource of a named group.
        /// </summary>
        public ICommand SelectedResourcesGroup
        {
            get
            {
                return _selectResourcesGroupCommand;
            }
        }

        /// <summary>
        /// Bound by the view to exclude every resource of a named group.
        /// </summary>
        public ICommand DeselectedResourcesGroup
        {
            get
            {
                return _deselectResourcesGroupCommand;
            }
        }


        /// <summary>
        /// Created on first access; the command runs ExecuteCopyCommand, and CanCopyCommand decides
        /// when it is enabled.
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
        /// Copies the property object of the first resource of the only selected type.
        /// CanCopyCommand allows this only for a single, non-group resource.
        /// </summary>
        private void ExecuteCopyCommand(object e)
        {
            // The Count check stops anything from being copied when several types are selected at
            // once.
            if (SelectedItemList.Count == 1)
            {
                List<PresetResourceVM> resources = SelectedItemList.First().Value;

                IWPropertyChannel prop = _preset.GetPropertyObject(_physRoom.GetIRoutableObject(resources[0].ID));
                prop.CopyToClipboard();
            }
        }

        /// <summary>
        /// Enabled only when exactly one type is selected, its list holds one resource, and that
        /// resource is not a group. For example, one microphone gives true, while two microphones
        /// or a microphone group give false.
        /// </summary>
        public bool CanCopyCommand(object e)
        {
            if (SelectedItemList.Count == 1)
            {
                List<PresetResourceVM> resources = SelectedItemList.First().Value;

                // Cannot copy groups at the moment
                if (resources[0].IsGroup)
                    return false;

                return (resources != null && resources.Count == 1);
            }

            return false;
        }

        /// <summary>
        /// Created on first access in the same way as CopyCommand.
        /// </summary>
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
        /// Pastes the clipboard into every selected resource of the single selected type that
        /// CanPasteCommand requires.
        /// </summary>
        private void ExecutePasteCommand(object e)
        {
            KeyValuePair<ERoutableType, List<PresetResourceVM>> kvp = _selectedItemList.First();
            foreach (PresetResourceVM item in kvp.Value)
            {
                if (item.IsGroup)
                {
                    // For a group, the first channel of a freshly built group view model
                    // temporarily takes the group's ID and name while pasting. Both are then reset
                    // to an empty name and zero, so the channel carries no group identity
                    // afterwards.
                    PropertyListGroupVM group = new PropertyListGroupVM(_physRoom, _subroom, _preset, _physRoom.GetComponentGroup(item.Name), item.RoutableType);
                    IWPropertyChannel groupProp = group.Channels[0];
                    groupProp.GroupID = group.GroupID;
                    groupProp.GroupName = group.GroupName;
                    groupProp.PasteFromClipboard();
                    groupProp.GroupName = string.Empty;
                    groupProp.GroupID = 0;
                }
                else
                {
                    // A single resource pastes straight into its property object from the preset.
                    _preset.GetPropertyObject(_physRoom.GetIRoutableObject(item.ID)).PasteFromClipboard();
                }
            }

            //Make sure that the UI is updated.
            // Every displayed element is refreshed, because in Stack mode each resource has its
            // own view.
            foreach (var shown in _selectedItems)
            {
                // Only shown elements whose DataContext is a PropertyBaseVM are refreshed; others
                // are passed over.
                object o = (shown as FrameworkElement).DataContext;
                if (o != null && o is PropertyBaseVM)
                {
                    (o as PropertyBaseVM).RefreshAllProperties();
                }
            }
        }


        /// <summary>
        /// Allows pasting only when one type is selected. The check asks the first resource of the
        /// list: for a group, the first channel of a freshly built group view model; otherwise the
        /// resource's own property object.
        /// </summary>
        public bool CanPasteCommand(object e)
        {
            if (SelectedItemList.Count == 1)
            {
                List<PresetResourceVM> resources = SelectedItemList.First().Value;

                if (resources[0].IsGroup)
                {
                    var physRoomGroup = _physRoom.GetComponentGroup(resources[0].Name);                    
                    PropertyListGroupVM group = new PropertyListGroupVM(_physRoom, _subroom, _preset, physRoomGroup, resources[0].RoutableType);
                   
                    // make sure the properties all are allowed to paste
                    return group.Channels[0].CanPasteFromClipboard();
                }
                else
                {
                    IWPropertyChannel prop = _preset.GetPropertyObject(_physRoom.GetIRoutableObject(resources[0].ID));
                    return prop.CanPasteFromClipboard();
                }
            }
            return false;
        }


        /// <summary>
        /// Created on first access in the same way as CopyCommand.
        /// </summary>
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
        /// Resets every selected resource of every selected type to its defaults. A group resets
        /// each of its channels, and a single resource resets its own property object; the shown
        /// editors are then refreshed.
        /// </summary>
        private void ExecuteDefaultChannelCommand(object e)
        {
            foreach (var kvp in SelectedItemList)
            {
                foreach (var item in kvp.Value)
                {
                    if (item.IsGroup)
                    {
                        PropertyListGroupVM group = new PropertyListGroupVM(_physRoom, _subroom, _preset, _physRoom.GetComponentGroup(item.Name), item.RoutableType);
                        // Unlike paste, defaulting a group walks all of the group's channels, not
                        // just the first.
                        foreach (var property in group.Channels)
                        {
                            property.DefaultChannel();
                        }
                    }
                    else
                    {
                        // The property object comes from the preset, so the reset lands in the
                        // preset being edited.
                        _preset.GetPropertyObject(_physRoom.GetIRoutableObject(item.ID)).DefaultChannel();
                    }
                }                
            }

            //Make sure that the UI is updated.
            foreach (var item in _selectedItems)
            {
                // The editors are refreshed in place rather than rebuilt, so the current views
                // show the new default values.
                object o = (item as FrameworkElement).DataContext;
                if (o != null && o is PropertyBaseVM)
                {
                    (o as PropertyBaseVM).RefreshAllProperties();
                }
            }
        }

        /// <summary>
        /// Enabled whenever any resource of any type is selected, since defaulting works across
        /// several types at once.
        /// </summary>
        private bool CanDefaultChannelCommand(object e)
        {
            return SelectedItemList.Count > 0;
        }

        #endregion Commands
    }
}

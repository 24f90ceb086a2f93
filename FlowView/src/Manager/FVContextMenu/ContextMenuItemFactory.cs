using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Common.Enumerations;
using FlowView.Interfaces;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Manager.MgrResources;
using Model;
using RmrProtocol_V10;
namespace FlowView.Manager.FVContextMenu
{
    using CommonResources = CommonResources.Properties.Resources;

    /// <summary>
    /// Builds the flow view's context menu once: an item per EMenuItemType, the create, remove and
    /// delete sub-items under theirs, separators between the menu's parts. It keeps the latest
    /// right-click's selection, tells the manager which items that selection can use, and raises
    /// the command of the item clicked.
    /// </summary>
    public class ContextMenuItemFactory : IDisposable
    {
        public event ContextMenuEventHandler.ExecuteRouteCommandHandler ExecuteRouteCommandEvent;
        public event ContextMenuEventHandler.ExecuteUnrouteCommandHandler ExecuteUnrouteCommandEvent;
        public event ContextMenuEventHandler.ExecuteCreateRoutingGroupCommandHandler ExecuteCreateRoutingGroupCommandEvent;
        public event ContextMenuEventHandler.ExecuteCreateMixerBlockCommandHandler ExecuteCreateMixerBlockCommandEvent;
        public event ContextMenuEventHandler.ExecuteCreateBoundaryBoxCommandHandler ExecuteCreateBoundaryBoxCommandEvent;
        public event ContextMenuEventHandler.ExecuteUngroupCommandHandler ExecuteUngroupCommandEvent;
        public event ContextMenuEventHandler.ExecuteDeletesCommandHandler ExecuteDeletesCommandEvent;
        public event ContextMenuEventHandler.ExecuteHighlightCommandHandler ExecuteHighlightCommandEvent;
        public event ContextMenuEventHandler.ExecuteShowMiniMatrixCommandHandler ExecuteShowMiniMatrixCommandEvent;
        public event ContextMenuEventHandler.ExecuteShowPropertiesCommandHandler ExecuteShowPropertiesCommandEvent;
        public event ContextMenuEventHandler.ExecuteFitToPageCommandHandler ExecuteFitToPageCommandEvent;
        public event ContextMenuEventHandler.ExecuteRemoveAllMembersCommandHandler ExecuteRemoveAllMembersCommandEvent;
        public event ContextMenuEventHandler.ExecuteRemoveFromGatingGroupCommandHandler ExecuteRemoveFromGatingGroupCommandEvent;
        public event ContextMenuEventHandler.ExecuteRemoveFromControlGroupCommandHandler ExecuteRemoveFromControlGroupCommandEvent;
        public event ContextMenuEventHandler.ExecuteDeleteNodesCommandHandler ExecuteDeleteNodesCommandEvent;
        public event ContextMenuEventHandler.ExecuteExpandOrCollapseCommandHandler ExecuteExpandOrCollapseCommandEvent;
        public event ContextMenuEventHandler.ExecuteSaveAsTemplateCommandHandler ExecuteSaveAsTemplateCommandEvent;
        public event ContextMenuEventHandler.ExecuteApplyTemplateCommandHandler ExecuteApplyTemplateCommandEvent;
        public event ContextMenuEventHandler.ExecuteAssignGatingGroupCommandHandler ExecuteAssignGatingGroupCommandEvent;
        public event ContextMenuEventHandler.ExecuteHideOrDisplayRouteCommandHandler ExecuteHideOrDisplayRouteCommandEvent;
        public event ContextMenuEventHandler.ExecuteEditColoredBoxesCommandHandler ExecuteEditColoredBoxesCommandEvent;
        public event ContextMenuEventHandler.ExecuteCopyCommandHandler ExecuteCopyCommandEvent;
        public event ContextMenuEventHandler.ExecutePasteCommandHandler ExecutePasteCommandEvent;
        public event ContextMenuEventHandler.ExecuteShowHideSubmixAssociationCommandHandler ExecuteShowHideSubmixAssociationEvent;
        public event ContextMenuEventHandler.ExecuteRemoveAllAssociatedCamerasCommandHandler ExecuteRemoveAllAssociatedCamerasCommandEvent;
        public event ContextMenuEventHandler.ExecuteShowCameraAssignmentCommandHandler ExecuteShowCameraAssignmentCommandEvent;

        private readonly EEditMode _editMode;

        private readonly List<object> _allMenuItems = new List<object>();

        private List<IFlowItem> _selectedChannels = new List<IFlowItem>();
        private List<IFlowItem> _selectedGroups = new List<IFlowItem>();
        private List<IFlowItem> _selectedMixerBlocks = new List<IFlowItem>();
        private List<IFlowItem> _selectedRoutes = new List<IFlowItem>();
        private List<IFlowItem> _selectedColoredBoxes = new List<IFlowItem>();
        private List<IFlowItem> _selectedSystemPoolObjs = new List<IFlowItem>();

        public ContextMenuItemFactory(PhysicalRoom room, Subroom subroom, EActiveProduct activeProduct, RoutingHelper routingHelper,
            CompositeNode compositeNode, CompositeNodeViolation compositeNodeViolation, EEditMode editMode, AudioConfiguration audioConfiguration)
        {
            _editMode = editMode;

            MenuItemDic = new Dictionary<EMenuItemType, MenuItem>();
            SubMenuItemDic = new Dictionary<EMenuItemType, Dictionary<ESubMenuItemType, MenuItem>>
            {
                { EMenuItemType.Create, new Dictionary<ESubMenuItemType, MenuItem>() },
                { EMenuItemType.Remove, new Dictionary<ESubMenuItemType, MenuItem>() },
                { EMenuItemType.Delete, new Dictionary<ESubMenuItemType, MenuItem>() },
            };

            BuildMenuItems();
        }

        /// <summary>
        /// The item right-clicked (a node, a route or a box); null on the empty canvas.
        /// </summary>
        public IFlowItem OwnerObject { get; private set; }

        public Dictionary<EMenuItemType, MenuItem> MenuItemDic { get; }

        public Dictionary<EMenuItemType, Dictionary<ESubMenuItemType, MenuItem>> SubMenuItemDic { get; }

        /// <summary>
        /// The menu's items in order, separators included, for the menu's ItemsSource.
        /// </summary>
        public List<object> GetAllMenuItems()
        {
            return _allMenuItems;
        }

        public void UpdateMaterials(List<IFlowItem> selectedChannels, List<IFlowItem> selectedGroups, List<IFlowItem> selectedMixerBlocks,
            List<IFlowItem> selectedRoutes, List<IFlowItem> selectedColoredBoxes, IFlowItem ownerObject, List<IFlowItem> selectedSystemPoolObjs)
        {
            _selectedChannels = selectedChannels ?? new List<IFlowItem>();
            _selectedGroups = selectedGroups ?? new List<IFlowItem>();
            _selectedMixerBlocks = selectedMixerBlocks ?? new List<IFlowItem>();
            _selectedRoutes = selectedRoutes ?? new List<IFlowItem>();
            _selectedColoredBoxes = selectedColoredBoxes ?? new List<IFlowItem>();
            _selectedSystemPoolObjs = selectedSystemPoolObjs ?? new List<IFlowItem>();
            OwnerObject = ownerObject;
        }

        #region Build

        private void BuildMenuItems()
        {
            var create = AddMenuItem(EMenuItemType.Create, CommonResources.CreateMenuItem, null);
            AddSubMenuItem(create, EMenuItemType.Create, ESubMenuItemType.Group, CommonResources.CreateGroupMenuItem, () => ExecuteCreateRoutingGroupCommandEvent?.Invoke());
            AddSubMenuItem(create, EMenuItemType.Create, ESubMenuItemType.MixerBlock, CommonResources.CreateMixerBlockMenuItem, () => ExecuteCreateMixerBlockCommandEvent?.Invoke());
            AddSubMenuItem(create, EMenuItemType.Create, ESubMenuItemType.BoundaryBox, CommonResources.CreateBoundaryBoxMenuItem, () => ExecuteCreateBoundaryBoxCommandEvent?.Invoke());

            AddMenuItem(EMenuItemType.Assign, CommonResources.AssignMenuItem, () => ExecuteAssignGatingGroupCommandEvent?.Invoke(SelectedNodes().ToList()));
            AddMenuItem(EMenuItemType.Edit, CommonResources.EditMenuItem, () => ExecuteEditColoredBoxesCommandEvent?.Invoke(OwnerObject ?? _selectedColoredBoxes.FirstOrDefault()));
            AddMenuItem(EMenuItemType.ExpandOrCollapse, CommonResources.ExpandOrCollapseMenuItem, () => ExecuteExpandOrCollapseCommandEvent?.Invoke(_selectedGroups.ToList()));
            AddMenuItem(EMenuItemType.UnGroup, Properties.Resources.Ungroup, () => ExecuteUngroupCommandEvent?.Invoke(_selectedGroups.ToList()));
            AddSeparator();

            var remove = AddMenuItem(EMenuItemType.Remove, CommonResources.RemoveMenuItem, null);
            AddSubMenuItem(remove, EMenuItemType.Remove, ESubMenuItemType.GatingGroup, CommonResources.RemoveFromGatingGroupMenuItem, () => ExecuteRemoveFromGatingGroupCommandEvent?.Invoke(SelectedNodes().ToList()));
            AddSubMenuItem(remove, EMenuItemType.Remove, ESubMenuItemType.Group, CommonResources.RemoveFromControlGroupMenuItem, () => ExecuteRemoveFromControlGroupCommandEvent?.Invoke(_selectedChannels.OfType<FlowLazyChannel>().ToList()));
            AddSubMenuItem(remove, EMenuItemType.Remove, ESubMenuItemType.AllMembers, CommonResources.RemoveAllMembers, () => ExecuteRemoveAllMembersCommandEvent?.Invoke());

            var delete = AddMenuItem(EMenuItemType.Delete, CommonResources.DeleteMenuItem, null);
            AddSubMenuItem(delete, EMenuItemType.Delete, ESubMenuItemType.Object, CommonResources.DeleteObjectMenuItem, () => ExecuteDeleteNodesCommandEvent?.Invoke(SelectedNodes().ToList()));
            AddSubMenuItem(delete, EMenuItemType.Delete, ESubMenuItemType.Route, CommonResources.Route, () => ExecuteUnrouteCommandEvent?.Invoke());
            AddSubMenuItem(delete, EMenuItemType.Delete, ESubMenuItemType.All, CommonResources.DeleteAllMenuItem, () => ExecuteDeletesCommandEvent?.Invoke());
            AddSeparator();

            AddMenuItem(EMenuItemType.ShowRoute, Properties.Resources.ShowRoute, () => ExecuteHideOrDisplayRouteCommandEvent?.Invoke(SelectedRoutingGroups().ToList(), false));
            AddMenuItem(EMenuItemType.HideRoute, Properties.Resources.HideRoute, () => ExecuteHideOrDisplayRouteCommandEvent?.Invoke(SelectedRoutingGroups().ToList(), true));
            AddMenuItem(EMenuItemType.Highlight, CommonResources.HighlightMenuItem, () => ExecuteHighlightCommandEvent?.Invoke(OwnerObject));
            AddMenuItem(EMenuItemType.ShowMiniMatrix, Properties.Resources.ShowMiniMatrixMenuItem, RaiseShowMiniMatrix);
            AddMenuItem(EMenuItemType.ShowProperties, Properties.Resources.ShowPropertiesMenuItem, () => ExecuteShowPropertiesCommandEvent?.Invoke());
            AddSeparator();

            AddMenuItem(EMenuItemType.ApplyTemplate, CommonResources.ApplyTemplate, () => ExecuteApplyTemplateCommandEvent?.Invoke());
            AddMenuItem(EMenuItemType.SaveAsTemplate, CommonResources.SaveAsTemplate, () => ExecuteSaveAsTemplateCommandEvent?.Invoke());
            AddSeparator();

            AddMenuItem(EMenuItemType.FitToPage, Properties.Resources.FitToPage, () => ExecuteFitToPageCommandEvent?.Invoke());
        }

        private MenuItem AddMenuItem(EMenuItemType type, string header, Action command)
        {
            var item = new MenuItem { Header = header };
            if (command != null)
            {
                item.Click += (s, e) => command();
            }
            MenuItemDic[type] = item;
            _allMenuItems.Add(item);
            return item;
        }

        private void AddSubMenuItem(MenuItem parent, EMenuItemType parentType, ESubMenuItemType type, string header, Action command)
        {
            var item = new MenuItem { Header = header };
            item.Click += (s, e) => command();
            SubMenuItemDic[parentType][type] = item;
            parent.Items.Add(item);
        }

        private void AddSeparator()
        {
            _allMenuItems.Add(new Separator());
        }

        /// <summary>
        /// A separator shows only between two visible parts: some item before it and some after it
        /// since the last shown separator are visible.
        /// </summary>
        public void ShowOrCollapseSeparator()
        {
            bool anyBefore = false;
            Separator pending = null;
            foreach (var entry in _allMenuItems)
            {
                if (entry is Separator separator)
                {
                    separator.Visibility = Visibility.Collapsed;
                    if (anyBefore && pending == null)
                    {
                        pending = separator;
                    }
                }
                else if (entry is MenuItem item && item.Visibility == Visibility.Visible)
                {
                    if (pending != null)
                    {
                        pending.Visibility = Visibility.Visible;
                        pending = null;
                    }
                    anyBefore = true;
                }
            }
        }

        #endregion

        #region Selection

        private IEnumerable<IFlowItem> SelectedNodes()
        {
            return _selectedChannels.Concat(_selectedGroups).Concat(_selectedMixerBlocks).Concat(_selectedColoredBoxes);
        }

        private IEnumerable<FlowLazyRoutingGroup> SelectedRoutingGroups()
        {
            return _selectedGroups.OfType<FlowLazyRoutingGroup>();
        }

        private bool IsDesignMode
        {
            get { return _editMode == EEditMode.Normal; }
        }

        private bool IsOnlyChannelsSelected
        {
            get
            {
                return _selectedChannels.Any() && !_selectedGroups.Any() && !_selectedMixerBlocks.Any()
                    && !_selectedRoutes.Any() && !_selectedColoredBoxes.Any();
            }
        }

        /// <summary>
        /// Hands the mini matrix the selected channels' and groups' IDs by side (an in-out channel
        /// on both) and the selected mixer blocks as channel entries on both sides.
        /// </summary>
        private void RaiseShowMiniMatrix()
        {
            var inputIDs = new List<uint>();
            var outputIDs = new List<uint>();
            var inputGroupIDs = new List<uint>();
            var outputGroupIDs = new List<uint>();
            var mixBlockEntries = new List<MixBlockEntry>();

            foreach (var channel in _selectedChannels)
            {
                if (channel.FlowType == FlowTypes.Input || channel.FlowType == FlowTypes.InOut)
                {
                    inputIDs.Add(channel.ID);
                }
                if (channel.FlowType == FlowTypes.Output || channel.FlowType == FlowTypes.InOut)
                {
                    outputIDs.Add(channel.ID);
                }
            }
            foreach (var group in _selectedGroups.OfType<FlowLazyRoutingGroup>())
            {
                if (group.Members.Any(m => m.FlowType == FlowTypes.Input || m.FlowType == FlowTypes.InOut))
                {
                    inputGroupIDs.Add(group.ID);
                }
                if (group.Members.Any(m => m.FlowType == FlowTypes.Output || m.FlowType == FlowTypes.InOut))
                {
                    outputGroupIDs.Add(group.ID);
                }
            }
            foreach (var mixerBlock in _selectedMixerBlocks)
            {
                mixBlockEntries.Add(new MixBlockEntry(MixBlockEntry.InOutEnum.Input, MixBlockEntry.MixBlockType.Channel, mixerBlock.ID));
                mixBlockEntries.Add(new MixBlockEntry(MixBlockEntry.InOutEnum.Output, MixBlockEntry.MixBlockType.Channel, mixerBlock.ID));
            }

            ExecuteShowMiniMatrixCommandEvent?.Invoke(inputIDs, outputIDs, new List<uint>(), mixBlockEntries, inputGroupIDs, outputGroupIDs);
        }

        #endregion

        #region Which items the selection can use

        public bool CanShowingCreateMenu()
        {
            return CanShowingCreateGroupSubMenu() || CanShowingCreateMixerBlockSubMenu() || CanShowingCreateBoundaryBoxSubMenu();
        }

        public bool CanShowingCreateGroupSubMenu()
        {
            return IsDesignMode && IsOnlyChannelsSelected && _selectedChannels.Count > 1;
        }

        public bool CanShowingCreateMixerBlockSubMenu()
        {
            return IsDesignMode && (_selectedChannels.Any() || _selectedGroups.OfType<FlowLazyRoutingGroup>().Any())
                && !_selectedMixerBlocks.Any() && !_selectedColoredBoxes.Any();
        }

        public bool CanShowingCreateBoundaryBoxSubMenu()
        {
            return IsDesignMode && (_selectedChannels.Any() || _selectedGroups.Any() || _selectedMixerBlocks.Any());
        }

        public bool CanShowingRemoveMenu()
        {
            return CanShowingRemoveFromGatingGroupSubMenu() || CanShowingRemoveAllMembersSubMenu()
                || (IsDesignMode && _selectedChannels.Any());
        }

        public bool CanShowingRemoveFromGatingGroupSubMenu()
        {
            return IsDesignMode && _selectedChannels.OfType<FlowLazyChannel>().Any(channel => channel.AssignedGatingGroup);
        }

        public bool CanShowingRemoveAllMembersSubMenu()
        {
            return IsDesignMode && OwnerObject is FlowLazyGroup group && !(group is FlowLazyRoutingGroup) && group.HasChild();
        }

        public bool CanShowingDeleteMenu()
        {
            return CanShowingDeleteObjectsMenu() || CanShowingDeleteRouteMenu() || CanShowingDeleteAllMenu();
        }

        public bool CanShowingDeleteObjectsMenu()
        {
            return IsDesignMode && SelectedNodes().Any();
        }

        public bool CanShowingDeleteRouteMenu()
        {
            return _selectedRoutes.Any();
        }

        public bool CanShowingDeleteAllMenu()
        {
            return IsDesignMode && SelectedNodes().Any() && _selectedRoutes.Any();
        }

        public bool CanShowingShowPropertiesMenu()
        {
            return OwnerObject != null && !(OwnerObject is FlowLazyColoredBox);
        }

        public bool CanShowingShowMiniMatrixMenu()
        {
            return _selectedChannels.Any() || _selectedGroups.OfType<FlowLazyRoutingGroup>().Any() || _selectedMixerBlocks.Any();
        }

        public bool CanShowingHighlightMenu()
        {
            return OwnerObject != null;
        }

        public bool CanShowingFitToPageMenu()
        {
            return OwnerObject == null;
        }

        public bool CanShowUngroupMenu()
        {
            return IsDesignMode && _selectedGroups.Any() && !_selectedChannels.Any();
        }

        public bool CanShowExpandOrCollapseMenu()
        {
            return _selectedGroups.Any();
        }

        public bool CanSaveAsTemplateMenu()
        {
            return OwnerObject is FlowLazyChannel && _selectedChannels.Count == 1;
        }

        public bool CanApplyTemplateMenu()
        {
            return IsDesignMode && IsOnlyChannelsSelected;
        }

        public bool CanShowAssignMenu()
        {
            return IsDesignMode && _selectedSystemPoolObjs.OfType<FlowLazyGatingGroup>().Any()
                && _selectedChannels.OfType<FlowLazyChannel>().Any(channel => channel.CanShowGatingGroupItemContextMenu);
        }

        public bool CanShowHideRoutes()
        {
            return SelectedRoutingGroups().Any(group => !group.IsHidingRelatedRoutes);
        }

        public bool CanShowDisplayRoutes()
        {
            return SelectedRoutingGroups().Any(group => group.IsHidingRelatedRoutes);
        }

        public bool CanShowEditColoredBoxes()
        {
            return IsDesignMode && OwnerObject is FlowLazyColoredBox;
        }

        #endregion

        public void Dispose()
        {
            MenuItemDic.Clear();
            foreach (var subItems in SubMenuItemDic.Values)
            {
                subItems.Clear();
            }
            _allMenuItems.Clear();
        }
    }
}

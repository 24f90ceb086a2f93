/*
 * Builds one WPF ContextMenu for the flow view and, on each right-click, decides which of its
 * top-level items and sub-items are visible for the current selection. The constructor creates a
 * ContextMenuItemFactory that owns the MenuItem objects and the Can* rules, fills the menu from it
 * once, and subscribes to its command events. GenerateContextMenu hands the selection to the
 * factory and builds a list of allowed top-level entries. It then builds lists of allowed
 * sub-entries for Create, Remove and Delete, applies them as Visible or Collapsed, and returns the
 * same menu instance. When a menu item fires, the factory raises its event and the matching
 * private method here forwards it to a public delegate field that the owner assigns; Dispose
 * removes the subscriptions and disposes the factory.
 */
using FlowView.InternalModel;
using FlowView.Interfaces;
using Model;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using FlowView.InternalEnumerations;

namespace FlowView.Manager.FVContextMenu
{
    /// <summary>
    /// Holds per-view state: one menu, one factory and the payload of the last right-click. Dispose
    /// is a plain public method here, so the owner has to call it.
    /// </summary>
    public class ContextMenuManager
    {
        /// <summary>
        /// These are public delegate fields rather than events, so the owner can assign them with =
        /// (replacing any earlier handler) as well as with +=. Each is raised only by the private
        /// forwarder below that the factory's matching event reaches.
        /// </summary>
        public ContextMenuEventHandler.ExecuteRouteCommandHandler ExecuteRouteCommandEvent;
        public ContextMenuEventHandler.ExecuteUnrouteCommandHandler ExecuteUnrouteCommandEvent;
        public ContextMenuEventHandler.ExecuteCreateRoutingGroupCommandHandler ExecuteCreateRoutingGroupCommandEvent;
        public ContextMenuEventHandler.ExecuteCreateMixerBlockCommandHandler ExecuteCreateMixerBlockCommandEvent;
        public ContextMenuEventHandler.ExecuteCreateBoundaryBoxCommandHandler ExecuteCreateBoundaryBoxCommandEvent;
        public ContextMenuEventHandler.ExecuteUngroupCommandHandler ExecuteUngroupCommandEvent;
        public ContextMenuEventHandler.ExecuteDeletesCommandHandler ExecuteDeletesCommandEvent;
        public ContextMenuEventHandler.ExecuteHighlightCommandHandler ExecuteHighlightCommandEvent;
        public ContextMenuEventHandler.ExecuteShowMiniMatrixCommandHandler ExecuteShowMiniMatrixCommandEvent;
        public ContextMenuEventHandler.ExecuteShowPropertiesCommandHandler ExecuteShowPropertiesCommandEvent;
        public ContextMenuEventHandler.ExecuteFitToPageCommandHandler ExecuteFitToPageCommandEvent;
        public ContextMenuEventHandler.ExecuteRemoveAllMembersCommandHandler ExecuteRemoveAllMembersCommandEvent;
        public ContextMenuEventHandler.ExecuteRemoveFromGatingGroupCommandHandler ExecuteRemoveFromGatingGroupCommandEvent;
        public ContextMenuEventHandler.ExecuteRemoveFromControlGroupCommandHandler ExecuteRemoveFromControlGroupCommandEvent;
        public ContextMenuEventHandler.ExecuteDeleteNodesCommandHandler ExecuteDeleteNodesCommandEvent;
        public ContextMenuEventHandler.ExecuteExpandOrCollapseCommandHandler ExecuteExpandOrCollapseCommandEvent;
        public ContextMenuEventHandler.ExecuteSaveAsTemplateCommandHandler ExecuteSaveAsTemplateCommandEvent;
        public ContextMenuEventHandler.ExecuteApplyTemplateCommandHandler ExecuteApplyTemplateCommandEvent;
        public ContextMenuEventHandler.ExecuteAssignGatingGroupCommandHandler ExecuteAssignGatingGroupCommandEvent;
        public ContextMenuEventHandler.ExecuteHideOrDisplayRouteCommandHandler ExecuteHideOrDisplayRouteCommandEvent;
        public ContextMenuEventHandler.ExecuteEditColoredBoxesCommandHandler ExecuteEditColoredBoxesCommandEvent;
        public ContextMenuEventHandler.ExecuteCopyCommandHandler ExecuteCopyCommandEvent;
        public ContextMenuEventHandler.ExecutePasteCommandHandler ExecutePasteCommandEvent;
        public ContextMenuEventHandler.ExecuteShowHideSubmixAssociationCommandHandler ExecuteShowHideSubmixAssociationEvent;
        public ContextMenuEventHandler.ExecuteRemoveAllAssociatedCamerasCommandHandler ExecuteRemoveAllAssociatedCamerasCommandEvent;
        public ContextMenuEventHandler.ExecuteShowCameraAssignmentCommandHandler ExecuteShowCameraAssignmentCommandEvent;

        /// <summary>
        /// Created once in the constructor and returned by every non-null GenerateContextMenu call.
        /// Later calls only change the Visibility of its items, never its ItemsSource.
        /// </summary>
        private ContextMenu _contextMenu;
        /// <summary>
        /// Owns the MenuItem instances (MenuItemDic, SubMenuItemDic), the current selection and
        /// every Can* rule queried here. Apart from the payload, the manager keeps no selection
        /// state of its own.
        /// </summary>
        private ContextMenuItemFactory _factory;
        private AudioConfiguration _activeConfig;
        /// <summary>
        /// Caller data from GenerateContextMenu, kept so the owner can read it back through Payload
        /// while a command runs. It is replaced on each GenerateContextMenu call and set to null
        /// after a create-routing-group command and in Dispose.
        /// </summary>
        private object[] _payload;

        public ContextMenuManager(PhysicalRoom room, Subroom subroom, Common.Enumerations.EActiveProduct activeProduct,
            MgrResources.RoutingHelper routingHelper, CompositeNode compositeNode, CompositeNodeViolation compositeNodeViolation,
            EEditMode editMode, AudioConfiguration audioConfiguration)
        {
            _activeConfig = audioConfiguration;
            // The room, subroom, product, routing helper, composite node data, edit mode and
            // configuration go to the factory only here. This class offers no way to change them
            // later.
            _factory = new ContextMenuItemFactory(room, subroom, activeProduct, routingHelper, 
                compositeNode, compositeNodeViolation, editMode, audioConfiguration);

            _contextMenu = new ContextMenu();
            // Every item is added up front; GenerateContextMenu later collapses the ones that do
            // not apply instead of rebuilding the list.
            _contextMenu.ItemsSource = _factory.GetAllMenuItems();

            // Pairs with UnsubscribeEvent in Dispose, which removes exactly the same 26 handlers.
            SubscribeEvents();
        }

        /// <summary>
        /// Unsubscribes before disposing the factory, so no factory command event reaches this
        /// manager's handlers during or after the factory's teardown. Payload reads null
        /// afterwards.
        /// </summary>
        public void Dispose()
        {
            UnsubscribeEvent();

            _contextMenu = null;
            _payload = null;
            _factory.Dispose();
        }

        /// <summary>
        /// Routes each factory command event to the private forwarder for the same command. The
        /// names differ in a few places: Copy and Paste go to the ...Object methods,
        /// HideOrDisplayRoute goes to ExecuteHideOrDisplayRoutes, and RemoveAllAssociatedCameras
        /// goes to ExecuteRemoveAllCameras.
        /// </summary>
        private void SubscribeEvents()
        {
            _factory.ExecuteRouteCommandEvent += ExecuteRoute;
            _factory.ExecuteUnrouteCommandEvent += ExecuteUnroute;
            _factory.ExecuteCreateRoutingGroupCommandEvent += ExecuteCreateRoutingGroup;
            _factory.ExecuteCreateMixerBlockCommandEvent += ExecuteCreateMixerBlock;
            _factory.ExecuteCreateBoundaryBoxCommandEvent += ExecuteCreateBoundaryBox;
            _factory.ExecuteUngroupCommandEvent += ExecuteUngroup;
            _factory.ExecuteDeletesCommandEvent += ExecuteDeletes;
            _factory.ExecuteHighlightCommandEvent += ExecuteHighlight;
            _factory.ExecuteShowMiniMatrixCommandEvent += ExecuteShowMiniMatrix;
            _factory.ExecuteShowPropertiesCommandEvent += ExecuteShowProperties;
            _factory.ExecuteFitToPageCommandEvent += ExecuteFitToPage;
            _factory.ExecuteRemoveAllMembersCommandEvent += ExecuteRemoveAllMembers;
            _factory.ExecuteRemoveFromGatingGroupCommandEvent += ExecuteRemoveFromGatingGroup;
            _factory.ExecuteRemoveFromControlGroupCommandEvent += ExecuteRemoveFromControlGroup;
            _factory.ExecuteDeleteNodesCommandEvent += ExecuteDeleteNodes;
            _factory.ExecuteExpandOrCollapseCommandEvent += ExecuteExpandOrCollapse;
            _factory.ExecuteSaveAsTemplateCommandEvent += ExecuteSaveAsTemplate;
            _factory.ExecuteApplyTemplateCommandEvent += ExecuteApplyTemplate;
            _factory.ExecuteAssignGatingGroupCommandEvent += ExecuteAssignGatingGroup;
            _factory.ExecuteHideOrDisplayRouteCommandEvent += ExecuteHideOrDisplayRoutes;
            _factory.ExecuteEditColoredBoxesCommandEvent += ExecuteEditColoredBoxes;
            _factory.ExecuteCopyCommandEvent += ExecuteCopyObject;
            _factory.ExecutePasteCommandEvent += ExecutePasteObject;
            _factory.ExecuteShowHideSubmixAssociationEvent += ExecuteShowHideSubmixAssociation;
            _factory.ExecuteRemoveAllAssociatedCamerasCommandEvent += ExecuteRemoveAllCameras;
            _factory.ExecuteShowCameraAssignmentCommandEvent += ExecuteShowCameraAssignment;
        }
        /// <summary>
        /// Mirror of SubscribeEvents. A handler added there but left out here would keep the
        /// factory holding a reference to this manager after Dispose.
        /// </summary>
        private void UnsubscribeEvent()
        {
            _factory.ExecuteRouteCommandEvent -= ExecuteRoute;
            _factory.ExecuteUnrouteCommandEvent -= ExecuteUnroute;
            _factory.ExecuteCreateRoutingGroupCommandEvent -= ExecuteCreateRoutingGroup;
            _factory.ExecuteCreateMixerBlockCommandEvent -= ExecuteCreateMixerBlock;
            _factory.ExecuteCreateBoundaryBoxCommandEvent -= ExecuteCreateBoundaryBox;
            _factory.ExecuteUngroupCommandEvent -= ExecuteUngroup;
            _factory.ExecuteDeletesCommandEvent -= ExecuteDeletes;
            _factory.ExecuteHighlightCommandEvent -= ExecuteHighlight;
            _factory.ExecuteShowMiniMatrixCommandEvent -= ExecuteShowMiniMatrix;
            _factory.ExecuteShowPropertiesCommandEvent -= ExecuteShowProperties;
            _factory.ExecuteFitToPageCommandEvent -= ExecuteFitToPage;
            _factory.ExecuteRemoveAllMembersCommandEvent -= ExecuteRemoveAllMembers;
            _factory.ExecuteRemoveFromGatingGroupCommandEvent -= ExecuteRemoveFromGatingGroup;
            _factory.ExecuteRemoveFromControlGroupCommandEvent -= ExecuteRemoveFromControlGroup;
            _factory.ExecuteDeleteNodesCommandEvent -= ExecuteDeleteNodes;
            _factory.ExecuteExpandOrCollapseCommandEvent -= ExecuteExpandOrCollapse;
            _factory.ExecuteSaveAsTemplateCommandEvent -= ExecuteSaveAsTemplate;
            _factory.ExecuteApplyTemplateCommandEvent -= ExecuteApplyTemplate;
            _factory.ExecuteAssignGatingGroupCommandEvent -= ExecuteAssignGatingGroup;
            _factory.ExecuteHideOrDisplayRouteCommandEvent -= ExecuteHideOrDisplayRoutes;
            _factory.ExecuteEditColoredBoxesCommandEvent -= ExecuteEditColoredBoxes;
            _factory.ExecuteCopyCommandEvent -= ExecuteCopyObject;
            _factory.ExecutePasteCommandEvent -= ExecutePasteObject;
            _factory.ExecuteShowHideSubmixAssociationEvent -= ExecuteShowHideSubmixAssociation;
            _factory.ExecuteRemoveAllAssociatedCamerasCommandEvent -= ExecuteRemoveAllCameras;
            _factory.ExecuteShowCameraAssignmentCommandEvent -= ExecuteShowCameraAssignment;
        }

        /// <summary>
        /// Returns the same array object passed to the last GenerateContextMenu, not a copy. It is
        /// null before the first call, after a create-routing-group command and after Dispose.
        /// </summary>
        public object[] Payload
        {
            get { return _payload; }
        }
        /// <summary>
        /// Delegates to the factory, which is handed ownerObject by UpdateMaterials on each
        /// GenerateContextMenu call.
        /// </summary>
        public IFlowItem OwnerObject
        {
            get { return _factory.OwnerObject; }
        }

        //Execute event methods.
        private void ExecuteFitToPage()
        {
            // Invoked without a null check, like the forwarders for properties, mini matrix,
            // highlight, deletes, ungroup, create group, mixer block, boundary box, unroute,
            // route, remove all members, remove from control group and delete nodes. The owner
            // must assign those fields before their commands can fire. The forwarders that use
            // ?.Invoke do nothing when their field is unassigned.
            ExecuteFitToPageCommandEvent();
        }
        private void ExecuteShowProperties()
        {
            ExecuteShowPropertiesCommandEvent();
        }
        private void ExecuteShowMiniMatrix(List<uint> inputIDs, List<uint> outputIDs, List<uint> devIDs, List<MixBlockEntry> mixBlockEntries, List<uint> inputGroupIDs, List<uint> outputGroupIDs,
            FlowLazyMixerBlock lazyMixerBlock = null)
        {
            // All seven arguments pass through unchanged; lazyMixerBlock is null when the
            // factory's event supplies none.
            ExecuteShowMiniMatrixCommandEvent(inputIDs, outputIDs, devIDs, mixBlockEntries, inputGroupIDs, outputGroupIDs, lazyMixerBlock);
        }
        private void ExecuteHighlight(IFlowItem item)
        {
            ExecuteHighlightCommandEvent(item);
        }
        private void ExecuteDeletes()
        {
            ExecuteDeletesCommandEvent();
        }
        private void ExecuteUngroup(List<IFlowItem> selectedGroups)
        {
            ExecuteUngroupCommandEvent(selectedGroups);
        }
        private void ExecuteCreateRoutingGroup()
        {
            // The owner's handler runs first and _payload is cleared only after it returns, so the
            // handler can still read Payload during the command.
            ExecuteCreateRoutingGroupCommandEvent();

            //After execute CreateRoutingGroupCommand, if still right clicked channels, such as ExecuteRouteCommand, ExecuteUnrouteCommand,
            //we need refresh payload. If empty _payload will lead to throw exception.
            _payload = null;
        }
        private void ExecuteCreateMixerBlock()
        {
            ExecuteCreateMixerBlockCommandEvent();
        }
        private void ExecuteCreateBoundaryBox()
        {
            ExecuteCreateBoundaryBoxCommandEvent();
        }
        private void ExecuteUnroute()
        {
            ExecuteUnrouteCommandEvent();
        }
        private void ExecuteRoute(List<FlowLazyNode> srcNodes, List<FlowLazyNode> destNodes)
        {
            ExecuteRouteCommandEvent(srcNodes, destNodes);
        }
        private void ExecuteRemoveAllMembers()
        {
            ExecuteRemoveAllMembersCommandEvent();
        }
        private void ExecuteRemoveAllCameras()
        {
            ExecuteRemoveAllAssociatedCamerasCommandEvent?.Invoke();
        }
        private void ExecuteRemoveFromGatingGroup(List<IFlowItem> items)
        {
            // Null-conditional: with no handler assigned, removing from a gating group is silently
            // a no-op.
            ExecuteRemoveFromGatingGroupCommandEvent?.Invoke(items);
        }

        private void ExecuteRemoveFromControlGroup(List<FlowLazyChannel> channels)
        {
            ExecuteRemoveFromControlGroupCommandEvent(channels);
        }
        private void ExecuteDeleteNodes(List<IFlowItem> tobeDeleteItems)
        {
            ExecuteDeleteNodesCommandEvent(tobeDeleteItems);
        }
        private void ExecuteExpandOrCollapse(List<IFlowItem> items)
        {
            ExecuteExpandOrCollapseCommandEvent?.Invoke(items);
        }
        private void ExecuteSaveAsTemplate()
        {
            ExecuteSaveAsTemplateCommandEvent?.Invoke();
        }
        private void ExecuteApplyTemplate()
        {
            ExecuteApplyTemplateCommandEvent?.Invoke();
        }
        private void ExecuteAssignGatingGroup(List<IFlowItem> items)
        {
            ExecuteAssignGatingGroupCommandEvent?.Invoke(items);
        }
        private void ExecuteHideOrDisplayRoutes(List<FlowLazyRoutingGroup> executionGroup, bool isHideRoutes)
        {
            // Both the routing groups and the isHideRoutes flag pass through unchanged; this class
            // does not interpret the flag.
            ExecuteHideOrDisplayRouteCommandEvent?.Invoke(executionGroup, isHideRoutes);
        }
        private void ExecuteEditColoredBoxes(IFlowItem box)
        {
            ExecuteEditColoredBoxesCommandEvent?.Invoke(box);
        }
        private void ExecutePasteObject(List<FlowLazyNode> objs)
        {
            ExecutePasteCommandEvent?.Invoke(objs);
        }
        private void ExecuteCopyObject(FlowLazyNode propertiesObjectTobeCopy)
        {
            ExecuteCopyCommandEvent?.Invoke(propertiesObjectTobeCopy);
        }
        private void ExecuteShowHideSubmixAssociation(List<IFlowItem> selectedNodes)
        {
            ExecuteShowHideSubmixAssociationEvent?.Invoke(selectedNodes);
        }
        private void ExecuteShowCameraAssignment()
        {
            ExecuteShowCameraAssignmentCommandEvent?.Invoke();
        }

        //Caculate showing menu items
        private List<EMenuItemType> CalculateShowingMenuItems()
        {
            // Starts from every EMenuItemType value and only ever removes entries. A value with no
            // case in the switch below is never removed, so it stays in the list for every
            // selection. Each call builds a fresh list.
            List<EMenuItemType> toShowingMenuItems = Enum.GetValues(typeof(EMenuItemType)).Cast<EMenuItemType>().ToList();

            // Iterates the enum rather than the list, so removing entries from toShowingMenuItems
            // inside the loop does not disturb the enumeration, which would otherwise throw.
            foreach (var menuItem in Enum.GetValues(typeof(EMenuItemType)))
            {
                // Enum.GetValues returns boxed values of this enum, so the pattern always matches;
                // it only gives a typed variable for the switch.
                if (menuItem is EMenuItemType type)
                {
                    switch (type)
                    {
                        // Example: if CanShowingCreateMenu returns false and every other Can*
                        // check returns true, the result is the full value list minus Create.
                        case EMenuItemType.Create:
                            CalculateShowingCreateMenu(toShowingMenuItems);
                            break;
                        case EMenuItemType.Remove:
                            CalculateShowingRemoveMenu(toShowingMenuItems);
                            break;
                        case EMenuItemType.Assign:
                            CalculateShowingAssignMenu(toShowingMenuItems);
                            break;
                        case EMenuItemType.Delete:
                            CalculateShowingDeleteMenu(toShowingMenuItems);
                            break;
                        case EMenuItemType.Highlight:
                            CalculateShowingHighlightMenu(toShowingMenuItems);
                            break;
                        case EMenuItemType.ShowMiniMatrix:
                            CalculateShowingShowMiniMatrixMenu(toShowingMenuItems);
                            break;
                        case EMenuItemType.ShowProperties:
                            CalculateShowingShowPropertiesMenu(toShowingMenuItems);
                            break;
                        case EMenuItemType.FitToPage:
                            CalculateShowingFitToPageMenu(toShowingMenuItems);
                            break;
                        case EMenuItemType.UnGroup:
                            CalculateShowingUngroup(toShowingMenuItems);
                            break;
                        case EMenuItemType.ExpandOrCollapse:
                            CalculateShowingExpandOrCollapse(toShowingMenuItems);
                            break;
                        case EMenuItemType.SaveAsTemplate:
                            CalculateShowingSaveAsTemplate(toShowingMenuItems);
                            break;
                        case EMenuItemType.ApplyTemplate:
                            CalculateShowingApplyTemplate(toShowingMenuItems);
                            break;
                        case EMenuItemType.HideRoute:
                            CalculateShowingHideRouteMenu(toShowingMenuItems);
                            break;
                        case EMenuItemType.ShowRoute:
                            CalculateShowingDisplayRouteMenu(toShowingMenuItems);
                            break;
                        case EMenuItemType.Edit:
                            CalculateShowingEditColoredBoxesMenu(toShowingMenuItems);
                            break;
                        // Values handled by no case fall through here untouched and remain shown.
                        default:
                            break;
                    }
                }
            }

            return toShowingMenuItems;
        }
        /// <summary>
        /// Each helper of this kind asks one factory rule and removes its own entry on false.
        /// List.Remove drops the first match and does nothing if the entry is absent.
        /// </summary>
        private void CalculateShowingCreateMenu(List<EMenuItemType> toShowingMenuItems)
        {
            if (!_factory.CanShowingCreateMenu())
            {
                toShowingMenuItems.Remove(EMenuItemType.Create);
            }
        }
        private void CalculateShowingDeleteMenu(List<EMenuItemType> listMenuItemsToBeShown)
        {
            if (!_factory.CanShowingDeleteMenu())
            {
                listMenuItemsToBeShown.Remove(EMenuItemType.Delete);
            }
        }
        private void CalculateShowingRemoveMenu(List<EMenuItemType> toShowingMenuItems)
        {
            if (!_factory.CanShowingRemoveMenu())
            {
                toShowingMenuItems.Remove(EMenuItemType.Remove);
            }
        }
        private void CalculateShowingShowPropertiesMenu(List<EMenuItemType> listMenuItemsToBeShown)
        {
            if (!_factory.CanShowingShowPropertiesMenu())
            {
                listMenuItemsToBeShown.Remove(EMenuItemType.ShowProperties);
            }
        }
        private void CalculateShowingShowMiniMatrixMenu(List<EMenuItemType> listMenuItemsToBeShown)
        {
            if (!_factory.CanShowingShowMiniMatrixMenu())
            {
                listMenuItemsToBeShown.Remove(EMenuItemType.ShowMiniMatrix);
            }
        }
        private void CalculateShowingHighlightMenu(List<EMenuItemType> listMenuItemsToBeShown)
        {
            if (!_factory.CanShowingHighlightMenu())
            {
                listMenuItemsToBeShown.Remove(EMenuItemType.Highlight);
            }
        }
        private void CalculateShowingFitToPageMenu(List<EMenuItemType> toShowingMenuItems)
        {
            if (!_factory.CanShowingFitToPageMenu())
            {
                toShowingMenuItems.Remove(EMenuItemType.FitToPage);
            }
        }
        /// <summary>
        /// The factory method names vary (CanShowing..., CanShow..., Can...Menu), but each is a
        /// parameterless bool over the selection set by UpdateMaterials.
        /// </summary>
        private void CalculateShowingUngroup(List<EMenuItemType> toShowingMenuItems)
        {
            if (!_factory.CanShowUngroupMenu())
            {
                toShowingMenuItems.Remove(EMenuItemType.UnGroup);
            }
        }
        private void CalculateShowingExpandOrCollapse(List<EMenuItemType> toShowingMenuItems)
        {
            if (!_factory.CanShowExpandOrCollapseMenu())
            {
                toShowingMenuItems.Remove(EMenuItemType.ExpandOrCollapse);
            }
        }
        private void CalculateShowingSaveAsTemplate(List<EMenuItemType> listMenuItemsToBeShown)
        {
            if (!_factory.CanSaveAsTemplateMenu())
            {
                listMenuItemsToBeShown.Remove(EMenuItemType.SaveAsTemplate);
            }
        }
        private void CalculateShowingApplyTemplate(List<EMenuItemType> listMenuItemsToBeShown)
        {
            if (!_factory.CanApplyTemplateMenu())
            {
                listMenuItemsToBeShown.Remove(EMenuItemType.ApplyTemplate);
            }
        }
        //Caculate Assig menu
        private void CalculateShowingAssignMenu(List<EMenuItemType> listMenuItemsToBeShown)
        {
            if (!_factory.CanShowAssignMenu())
            {
                listMenuItemsToBeShown.Remove(EMenuItemType.Assign);
            }
        }
        //Caculated HideRoute menu
        private void CalculateShowingHideRouteMenu(List<EMenuItemType> listMenuItemsToBeShown)
        {
            // HideRoute and ShowRoute use separate rules, so both, one or neither can appear for
            // the same selection.
            if (!_factory.CanShowHideRoutes())
            {
                listMenuItemsToBeShown.Remove(EMenuItemType.HideRoute);
            }
        }
        //Caculate Show Route menu
        private void CalculateShowingDisplayRouteMenu(List<EMenuItemType> listMenuItemsToBeShown)
        {
            if (!_factory.CanShowDisplayRoutes())
            {
                listMenuItemsToBeShown.Remove(EMenuItemType.ShowRoute);
            }
        }
        private void CalculateShowingEditColoredBoxesMenu(List<EMenuItemType> listMenuItemsToBeShown)
        {
            // The top-level Edit entry is kept only when CanShowEditColoredBoxes allows it. Its
            // command forwards through ExecuteEditColoredBoxes with a single IFlowItem.
            if (!_factory.CanShowEditColoredBoxes())
            {
                listMenuItemsToBeShown.Remove(EMenuItemType.Edit);
            }
        }
        //Cacuaulate sub menu items
        private void CalculateShowingCreateMenuSubItems(List<EMenuItemType> toShowingMenuItems, 
            out List<ESubMenuItemType> createMenuSubItems, out List<ESubMenuItemType> removeMenuSubItems, out List<ESubMenuItemType> deleteMenuSubItems)
        {
            createMenuSubItems = Enum.GetValues(typeof(ESubMenuItemType)).Cast<ESubMenuItemType>().ToList();
            removeMenuSubItems = Enum.GetValues(typeof(ESubMenuItemType)).Cast<ESubMenuItemType>().ToList();
            deleteMenuSubItems = Enum.GetValues(typeof(ESubMenuItemType)).Cast<ESubMenuItemType>().ToList();

            foreach (var item in toShowingMenuItems)
            {
                switch (item)
                {
                    case EMenuItemType.Create:
                        CalculateShowingCreateSubMenu(createMenuSubItems);
                        break;
                    case EMenuItemType.Remove:
                        CalculateShowingRemoveSubMenu(removeMenuSubItems);
                        break;
                    case EMenuItemType.Delete:
                        CalculateShowingDeleteSubMenu(deleteMenuSubItems);
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// GatingGroup is skipped and never checked, so it stays in the Create list, and Route is
        /// always removed. Group, MixerBlock and BoundaryBox depend on factory rules, and every
        /// other value is left in. Example: with the group rule true and the mixer-block and
        /// boundary-box rules false, the list keeps Group and GatingGroup but loses Route,
        /// MixerBlock and BoundaryBox.
        /// </summary>
        private void CalculateShowingCreateSubMenu(List<ESubMenuItemType> createMenuSubItems)
        {
            foreach (var submenuItem in Enum.GetValues(typeof(ESubMenuItemType)))
            {
                if (submenuItem is ESubMenuItemType type)
                {
                    switch (type)
                    {
                        case ESubMenuItemType.GatingGroup:
                            // Inside the switch, continue moves the foreach on to the next enum
                            // value, which here has the same effect as break.
                            continue;
                        case ESubMenuItemType.Group:
                            CalculateShowingCreateGroupMenu(createMenuSubItems);
                            break;
                        case ESubMenuItemType.MixerBlock:
                            CalculateShowingCreateMixerBlockMenu(createMenuSubItems);
                            break;
                        case ESubMenuItemType.BoundaryBox:
                            CalculateShowingCreateBoundaryBoxMenu(createMenuSubItems);
                            break;
                        case ESubMenuItemType.Route:
                            CalculateShowingCreateRouteMenu(createMenuSubItems);
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Only GatingGroup and AllMembers are checked for the Remove sub-menu; every other value
        /// stays in the list.
        /// </summary>
        private void CalculateShowingRemoveSubMenu(List<ESubMenuItemType> removeMenuSubItems)
        {
            foreach (var submenuItem in Enum.GetValues(typeof(ESubMenuItemType)))
            {
                if (submenuItem is ESubMenuItemType type)
                {
                    switch (type)
                    {
                        case ESubMenuItemType.GatingGroup:
                            CalculateShowingRemoveFromGatingGroupMenu(removeMenuSubItems);
                            break;
                        case ESubMenuItemType.AllMembers:
                            CalculateShowingRemoveAllMembersMenu(removeMenuSubItems);
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Delete checks Route, All and Object against their own rules. Each parent has its own
        /// list, so Route here is independent of the Route removed from the Create list.
        /// </summary>
        private void CalculateShowingDeleteSubMenu(List<ESubMenuItemType> deleteMenuSubItems)
        {
            foreach (var submenuItem in Enum.GetValues(typeof(ESubMenuItemType)))
            {
                if (submenuItem is ESubMenuItemType type)
                {
                    switch (type)
                    {
                        case ESubMenuItemType.Route:
                            CalculateShowingDeleteRouteMenu(deleteMenuSubItems);
                            break;
                        case ESubMenuItemType.All:
                            CalculateShowingDeleteAllMenu(deleteMenuSubItems);
                            break;
                        case ESubMenuItemType.Object:
                            CalculateShowingDeleteObjectsMenu(deleteMenuSubItems);
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        private void CalculateShowingCreateGroupMenu(List<ESubMenuItemType> createMenuSubItems)
        {
            if (!_factory.CanShowingCreateGroupSubMenu())
            {
                createMenuSubItems.Remove(ESubMenuItemType.Group);
            }
        }
        private void CalculateShowingCreateMixerBlockMenu(List<ESubMenuItemType> createMenuSubItems)
        {
            if (!_factory.CanShowingCreateMixerBlockSubMenu())
            {
                createMenuSubItems.Remove(ESubMenuItemType.MixerBlock);
            }
        }
        private void CalculateShowingCreateBoundaryBoxMenu(List<ESubMenuItemType> createMenuSubItems)
        {
            if (!_factory.CanShowingCreateBoundaryBoxSubMenu())
            {
                createMenuSubItems.Remove(ESubMenuItemType.BoundaryBox);
            }
        }
        private void CalculateShowingCreateRouteMenu(List<ESubMenuItemType> createMenuSubItems)
        {
            // No factory rule is consulted, so a Route entry under Create, if the factory's
            // dictionary has one, is always collapsed.
            createMenuSubItems.Remove(ESubMenuItemType.Route);
        }
        private void CalculateShowingRemoveFromGatingGroupMenu(List<ESubMenuItemType> removeMenuSubItems)
        {
            // This is the only place GatingGroup is judged by a rule; under Create it is never
            // checked.
            if (!_factory.CanShowingRemoveFromGatingGroupSubMenu())
            {
                removeMenuSubItems.Remove(ESubMenuItemType.GatingGroup);
            }
        }
        private void CalculateShowingRemoveAllMembersMenu(List<ESubMenuItemType> removeMenuSubItems)
        {
            if (!_factory.CanShowingRemoveAllMembersSubMenu())
            {
                removeMenuSubItems.Remove(ESubMenuItemType.AllMembers);
            }
        }
        private void CalculateShowingDeleteRouteMenu(List<ESubMenuItemType> deleteMenuSubItems)
        {
            if (!_factory.CanShowingDeleteRouteMenu())
            {
                deleteMenuSubItems.Remove(ESubMenuItemType.Route);
            }
        }
        private void CalculateShowingDeleteAllMenu(List<ESubMenuItemType> deleteMenuSubItems)
        {
            if (!_factory.CanShowingDeleteAllMenu())
            {
                deleteMenuSubItems.Remove(ESubMenuItemType.All);
            }
        }
        private void CalculateShowingDeleteObjectsMenu(List<ESubMenuItemType> deleteMenuSubItems)
        {
            if (!_factory.CanShowingDeleteObjectsMenu())
            {
                deleteMenuSubItems.Remove(ESubMenuItemType.Object);
            }
        }
        //Show or collapse sub items
        private void ShowOrCollapseMenuItems(List<EMenuItemType> toShowingMenuItems)
        {
            // Every MenuItem in MenuItemDic gets a visibility on each call, so items collapsed by
            // an earlier right-click become visible again when the new selection allows them.
            foreach (var menuItem in _factory.MenuItemDic)
            {
                ShowOrCollapseMenuItem(menuItem.Value, toShowingMenuItems.Contains(menuItem.Key));
            }
        }
        private void ShowOrCollapseSubMenuItems(EMenuItemType parentMenu, List<ESubMenuItemType> toShowingSubMenuItems)
        {
            // Indexes SubMenuItemDic directly, so the factory's dictionary must contain parentMenu
            // or a KeyNotFoundException is thrown. Sub-menu keys absent from toShowingSubMenuItems
            // are collapsed.
            foreach (var submenuItem in _factory.SubMenuItemDic[parentMenu])
            {
                ShowOrCollapseMenuItem(submenuItem.Value, toShowingSubMenuItems.Contains(submenuItem.Key));
            }
        }
        private void ShowOrCollapseMenuItem(MenuItem menuItem, bool isShowed)
        {
            // Collapsed rather than Hidden, so a suppressed item takes no space in the menu and
            // leaves no gap.
            if (isShowed)
            {
                menuItem.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                menuItem.Visibility = System.Windows.Visibility.Collapsed;
            }
        }
        private void ShowOrCollapseSeparator()
        {
            // Runs as the last step of GenerateContextMenu, after every item and sub-item
            // visibility is set.
            _factory.ShowOrCollapseSeparator();
        }

        /// <summary>
        /// Called once per right-click with the selection split by kind. The lists and ownerObject
        /// go to the factory, and payload is kept here for the command handlers.
        /// </summary>
        public ContextMenu GenerateContextMenu(
            List<IFlowItem> selectedChannels, List<IFlowItem> selectedGroups, List<IFlowItem> selectedMixerBlocks,
            List<IFlowItem> selectedRoutes, List<IFlowItem> selectedColoredBoxes, List<IFlowItem> selectedSystemPoolObjs, IFlowItem ownerObject,
            object[] payload)
        {
            // Stored before anything else, so Payload already holds the new array even when the
            // method returns null. UpdateMaterials follows, and the Can* methods take no
            // arguments, so every rule evaluated later judges the selection stored by that call.
            // Its argument order puts ownerObject before selectedSystemPoolObjs, unlike this
            // method's parameters.
            _payload = payload;

            //Set selected channels and groups
            _factory.UpdateMaterials(selectedChannels, selectedGroups, selectedMixerBlocks, selectedRoutes, selectedColoredBoxes, ownerObject, selectedSystemPoolObjs);

            //Calculate showing menu items
            List<EMenuItemType> toShowingMenuItems = CalculateShowingMenuItems();

            // The list holds only the entries allowed for this selection, so null comes back when
            // none is allowed.
            if (!toShowingMenuItems.Any())
            {
                // Returning here skips every visibility update, so the shared menu keeps whatever
                // visibility the previous call left.
                return null;
            }

            // Computed only after the top-level list is final, because each sub-list is pruned
            // only when its parent survived.
            CalculateShowingCreateMenuSubItems(toShowingMenuItems, out var createMenuSubItems,
                out var removeMenuSubItems, out var deleteMenuSubItems);

            // Top-level visibility is applied first, then the three sub-menus in turn, and the
            // separators last.
            ShowOrCollapseMenuItems(toShowingMenuItems);
            ShowOrCollapseSubMenuItems(EMenuItemType.Create, createMenuSubItems);
            ShowOrCollapseSubMenuItems(EMenuItemType.Remove, removeMenuSubItems);
            ShowOrCollapseSubMenuItems(EMenuItemType.Delete, deleteMenuSubItems);
            ShowOrCollapseSeparator();

            // The same instance is returned every time, so a later GenerateContextMenu call
            // changes item visibility on a menu the caller may still hold.
            return _contextMenu;
        }
    }
}

/*
 * Declares only nested delegate types for context menu commands, with no fields or methods. Each
 * delegate fixes the arguments the menu hands to its command. Commands with parameters get the
 * selection as lists of flow items, nodes, channels or IDs, while parameterless ones carry
 * nothing.
 */
using System.Collections.Generic;
using Common.Enumerations;
using Common.Interfaces;
using static Common.Utahsystem;
using FlowView.Interfaces;
using FlowView.InternalModel;
using Model;

namespace FlowView.Manager.FVContextMenu
{
    //All available delegate
    public class ContextMenuEventHandler
    {
        /// <summary>
        /// Lists the delegate types the context menu uses to run its commands, so the menu does not
        /// depend on the code that does the work.
        /// </summary>
        public delegate void ExecuteShowMiniMatrixCommandHandler(List<uint> inputIDs,
                                                                  List<uint> outputIDs,
                                                                  List<uint> devIDs,
                                                                  List<MixBlockEntry> mixBlockEntries,
                                                                  List<uint> inputGroupIDs,
                                                                  List<uint> outputGroupIDs,
                                                                  FlowLazyMixerBlock lazyMixerBlock = null);
        /// <summary>
        /// This and the other parameterless commands pass no arguments, so any target must come
        /// from state outside the call.
        /// </summary>
        public delegate void ExecuteShowCameraAssignmentCommandHandler();
        public delegate void ExecuteShowPropertiesCommandHandler();
        public delegate void ExecuteApplyTemplateCommandHandler();
        public delegate void ExecuteSaveAsTemplateCommandHandler();
        public delegate void ExecuteCreateBoundaryBoxCommandHandler();
        public delegate void ExecuteRemoveAllAssociatedCamerasCommandHandler();
        public delegate void ExecuteCreateMixerBlockCommandHandler();
        public delegate void ExecuteCreateRoutingGroupCommandHandler();
        /// <summary>
        /// The gating group command gets the affected items as one list rather than one call per
        /// item.
        /// </summary>
        public delegate void ExecuteAssignGatingGroupCommandHandler(List<IFlowItem> items);
        /// <summary>
        /// Routing is given as separate source and destination node lists.
        /// </summary>
        public delegate void ExecuteRouteCommandHandler(List<FlowLazyNode> srcItems, List<FlowLazyNode> destItems);
        /// <summary>
        /// Unlike routing, unrouting passes no node lists.
        /// </summary>
        public delegate void ExecuteUnrouteCommandHandler();
        /// <summary>
        /// Copy takes a single node as the property source, while paste takes a list, so one copied
        /// source can be applied to several targets.
        /// </summary>
        public delegate void ExecuteCopyCommandHandler(FlowLazyNode propertiesObjectTobeCopy);
        public delegate void ExecutePasteCommandHandler(List<FlowLazyNode> targetObjectTobePasted);
        /// <summary>
        /// Highlight works on one item, not a selection list.
        /// </summary>
        public delegate void ExecuteHighlightCommandHandler(IFlowItem item);
        public delegate void ExecuteExpandOrCollapseCommandHandler(List<IFlowItem> items);
        public delegate void ExecuteUngroupCommandHandler(List<IFlowItem> selectedGroups);
        public delegate void ExecuteRemoveFromGatingGroupCommandHandler(List<IFlowItem> items);
        /// <summary>
        /// Control group removal is typed to channels, narrower than the IFlowItem lists used by
        /// gating group removal.
        /// </summary>
        public delegate void ExecuteRemoveFromControlGroupCommandHandler(List<FlowLazyChannel> channels);
        /// <summary>
        /// Two delete signatures exist: this one names the items, and the next passes none.
        /// </summary>
        public delegate void ExecuteDeleteNodesCommandHandler(List<IFlowItem> tobeDeleteItems);
        public delegate void ExecuteDeletesCommandHandler();
        /// <summary>
        /// One handler both hides and shows routes; the bool picks which.
        /// </summary>
        public delegate void ExecuteHideOrDisplayRouteCommandHandler(List<FlowLazyRoutingGroup> hideOrDisplayRouteGroup, bool isHideRequest);
        /// <summary>
        /// Colored box editing takes exactly one item.
        /// </summary>
        public delegate void ExecuteEditColoredBoxesCommandHandler(IFlowItem coloredBox);
        public delegate void ExecuteFitToPageCommandHandler();
        public delegate void ExecuteRemoveAllMembersCommandHandler();
        public delegate void ExecuteShowHideSubmixAssociationCommandHandler(List<IFlowItem> selectedNodes);
    }
}

/*
 * Drives the properties panel, templates, gating groups, group expansion, selection bounds and
 * item lookups for the flow canvas. Route property views are built from the current selection into
 * _parent.SelectedPropertiesUC through _propertiesHelper, and edits made in them come back through
 * RoutePropertiesChanged to _routeMgr. Template save and apply choose between the view models
 * already shown and ones built from the selected nodes, then open a dialog. The ID lookups put the
 * real item from _compositeNode first, followed by its copies from _compositeNodeViolation, so
 * callers can act on every instance that shares one ID.
 */
using Model;
using FlowView.ChannelViewModel;
using FlowView.Container;
using FlowView.Extension;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Interfaces;
using FlowView.Manager.FVEffect;
using FlowView.Manager.FVMouse;
using FlowView.Manager.Group;
using FlowView.Manager.MgrResources;
using FlowView.Manager.Request;
using FlowView.Manager.Route;
using FlowView.Utilities;
using FlowView.ViewModel;
using PropertyChannels.View;
using PropertyChannels.ViewModel;
using RmrProtocol_V10;
using RoomRWrappers.Interfaces;
using ModelDialogs;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Windows.Media;
using Common;
using Common.Enumerations;
using static Common.Utahsystem;
using System.Windows.Shell;

namespace FlowView.Manager {
    public partial class NewFlowManager : IDisposable {

        #region route properties

        /// <summary>
        /// While the panel is collapsed, it opens only on a double mouse down or a context-menu
        /// request. Otherwise the existing views are disposed and nothing is generated. Once the
        /// panel is open, views are rebuilt from the selected routes, and the panel collapses again
        /// if none result.
        /// </summary>
        internal void UpdateRouteProperties(bool fromContextMenu = false) {
            //expand route props if user triggers route properties when route props is close
            if (!_parent.IsExpanded) {
                if (IsOnDoubleMouseDown() || fromContextMenu) {
                    _parent.IsExpanded = true;
                }
                else {
                    // The panel stays closed here, so any views left in it are disposed instead of
                    // regenerated.
                    _propertiesHelper.DisposeItems(_parent.SelectedPropertiesUC);
                    return;
                }
            }

            //generate route props
            if (_parent.IsExpanded) {
                // Passed to the generated route views, so property edits made in them come back to
                // RoutePropertiesChanged.
                System.Action<PropertyChannels.ViewModel.FlowRoutesPropsVM, List<PropertyCrosspoint>> action = RoutePropertiesChanged;
                // Only routes whose InputNode and OutputNode are both set get property views.
                _propertiesHelper.GeneratePropertyViews(_parent.SelectedPropertiesUC, _selectionManager.GetSelectedRoutes().Where(r => (r as FlowRoute).InputNode != null && (r as FlowRoute).OutputNode != null).ToList(), action);

                //this handle when there is no property usercontrol available
                if (!_parent.SelectedPropertiesUC.Any()) {
                    _parent.IsExpanded = false;
                }
            }
        }

        private void RemoveCurrentRouteProperties() {
            // The route views are gathered into a separate list first, so the removal loop below
            // does not enumerate the collection it removes from.
            List<UIElement> routeUCs = _parent.SelectedPropertiesUC.Where(item => item is FlowRoutesPropsUC).ToList();
            // Dispatcher.Invoke runs the removal and the route-property disposal on the UI thread
            // and blocks the caller until both finish.
            Application.Current.Dispatcher.Invoke(() => {
                foreach (UIElement item in routeUCs) {
                    _parent.SelectedPropertiesUC.Remove(item);
                }
                _propertiesHelper.DisposeRouteProp();
            });
        }

        internal void EndShowingProperties() {
            _propertiesHelper.DisposeItems(_parent.SelectedPropertiesUC);
        }

        /// <summary>
        /// A null list is ignored; otherwise all the changed crosspoints go to the route manager in
        /// one command.
        /// </summary>
        private void RoutePropertiesChanged(FlowRoutesPropsVM sender, List<PropertyCrosspoint> e) {
            if (e != null) {
                var newPcx = e;
                _routeMgr.SendUpdateDifferentCrosspointPropertiesCommand(newPcx);
            }
        }

        /// <summary>
        /// With exactly one view shown, that view's model is used if it can save itself as a
        /// template. Zero views, several views, or a single view that cannot save all fall back to
        /// a new channel view model built from GetSavingTemplateChannels. The dialog opens only if
        /// the chosen item reports it can save.
        /// </summary>
        internal void SaveAsTemplate() {
            PropertyBaseVM templateItem = null;
            if (_parent.SelectedPropertiesUC.Count == 1) {
                var selectItem = PropertiesHelper.GetIFlowItem(_parent.SelectedPropertiesUC[0]);
                if (selectItem.CanSaveAsTemplateCommand(null)) {
                    templateItem = selectItem;
                }
                else {
                    templateItem = _propertiesHelper.CreatePropertyChannelVM(GetSavingTemplateChannels(), _kernel, _room, _subroom, _activeConfig, _editMode, true);
                }
            }
            else {
                templateItem = _propertiesHelper.CreatePropertyChannelVM(GetSavingTemplateChannels(), _kernel, _room, _subroom, _activeConfig, _editMode, true);
            }

            if (templateItem != null && templateItem.CanSaveAsTemplateCommand(null))
            {
                SaveAsTemplateDlg.ShowSaveAsDialog(templateItem.Reference);

            }
        }

        /// <summary>
        /// Returns the selected channels and, when exactly one group is selected across control and
        /// routing groups, adds that group's members. Union drops duplicates. For example, channels
        /// A and B plus a group holding B and C give A, B, C. With two groups selected, only the
        /// channels are returned.
        /// </summary>
        private List<IFlowItem> GetSavingTemplateChannels() {
            var items = _selectionManager.GetSelectedChannels().ToList();
            var groups = _selectionManager.GetSelectedControlGroups().Union(_selectionManager.GetSelectedRoutingGroups()).ToList();

            //save mixerblock group as a template
            if (groups.Count == 1) {
                items = items.Union((groups[0] as FlowLazyGroup).Members).ToList();
            }
            return items;
        }

        /// <summary>
        /// Uses the view models of the views already shown; if none are shown, it builds view
        /// models from the selected nodes instead. Group and ad-hoc view models add every channel
        /// in ReferenceList, and the others add their single Reference. The dialog opens only when
        /// at least one view model was found.
        /// </summary>
        internal void ApplyTemplate() {
            List<PropertyBaseVM> itemBase = new List<PropertyBaseVM>();
            if (_parent.SelectedPropertiesUC.Count == 0) {
                List<IFlowItem> selectedNodes = _selectionManager.GetSelectedNodes(ConnectorPosition.NA).ToList();
                //this in case of select multiple items and removing dependant routing group
                _selectionManager.GetSelectedDependantRoutingGroups().ToList().ForEach(group => selectedNodes.Remove(group));
                _propertiesHelper.GeneratePropertyViewVM(selectedNodes, out List<PropertyBaseVM> propertyItemsList);
                itemBase.AddRange(propertyItemsList);
            }
            else {
                foreach (var item in _parent.SelectedPropertiesUC) {
                    PropertyBaseVM propItem = PropertiesHelper.GetIFlowItem(item);
                    // Views that yield no view model are skipped rather than added as null.
                    if (propItem != null) itemBase.Add(propItem);
                }
            }
            if (itemBase.Any()) {
                List<IWPropertyChannel> propertyChannels = new List<IWPropertyChannel>();
                itemBase.ForEach(item => {
                    if (item.IsGroup || item.IsAdHoc)
                        propertyChannels.AddRange(item.ReferenceList);
                    else
                        propertyChannels.Add(item.Reference);
                });
                ApplyTemplateDlg.ShowApplyDialog(propertyChannels, _activeConfig);
            }
        }

        /// <summary>
        /// The items argument only picks the branch. When it is non-empty and every item is a
        /// camera, the selected cameras are assigned. In every other case the selected channels are
        /// assigned, together with the members of the selected routing groups. Either way, each ID
        /// is widened to its real instance plus its violation copies before being stored in
        /// _savedAllocatingItems.
        /// </summary>
        internal void AssignGatingGroup(List<IFlowItem> items) {
            var cameras = _selectionManager.GetSelectedCamera().ToList();
            if (items.Count > 0 && items.TrueForAll(x => x.IsCamera())) {

                List<IFlowItem> allCameras = new List<IFlowItem>();

                foreach (var camera in cameras) {
                    // Collects the real camera and all its violation copies for each selected
                    // camera ID.
                    allCameras.AddRange(GetAllRelatedCameraByID(camera.ID));
                }
                _savedAllocatingItems = allCameras;

                // True only while the kernel reports at least one free gating-group resource.
                bool canAdditionalResource = _kernel.GetAvailableSystemResourceCount(ESystemPoolResourceType.GatingGroup) > 0;
                // The gating manager receives only the selected cameras, while
                // _savedAllocatingItems holds every copy of them.
                _gatingGroupManager.AssignCameraToGatingGroup(cameras, canAdditionalResource, _editMode);
            }
            else {
                bool canAdditionalResource = _kernel.GetAvailableSystemResourceCount(ESystemPoolResourceType.GatingGroup) > 0;
                List<IFlowItem> selectedChannels = _selectionManager.GetSelectedChannels().ToList();
                // Dependant routing groups are excluded, so their members are not added to the
                // channel list.
                _selectionManager.GetSelectedRoutingGroups().Except(_selectionManager.GetSelectedDependantRoutingGroups()).ToList().ForEach(group => {
                    selectedChannels.AddRange((group as FlowLazyRoutingGroup).Members);
                });
                List<IFlowItem> allChannels = new List<IFlowItem>();
                foreach (var channel in selectedChannels) {
                    allChannels.AddRange(GetAllRelatedChannelByID(channel.ID));
                }
                _savedAllocatingItems = allChannels;
                // Here the manager receives the widened list, copies included.
                _gatingGroupManager.AssignOrAddGatingGroup(canAdditionalResource, allChannels, _editMode);
            }
        }
        #endregion

        internal void RequestChangeMouseCursor(CursorState requestingCursor) {
            _mouseManager.SetState(requestingCursor);
        }

        #region hide or display route between groups
        /// <summary>
        /// Applies the hide or show flag to each routing group's related routes. When routes are
        /// shown again, every mixer block's connector order is reset from the active
        /// configuration's MixerBlockProps: input channels on the left and output channels on the
        /// right. Connectors and route points are then recomputed.
        /// </summary>
        private void HideOrDisplayRoute(List<FlowLazyRoutingGroup> executionGroup, bool isHideRoutes) {
            executionGroup.ForEach(rGroup => {

                HideOrDisplayRelatedRouteGroups(rGroup, isHideRoutes);
            });

            if (!isHideRoutes) {
                //sync mixerblock's order in composite to model
                foreach (MixerBlockProps mxb in _activeConfig.GetAllMixerBlockProps()) {
                    FlowLazyMixerBlock mixer = _compositeNode.GetAllMixerBlocks().FirstOrDefault(m => m.ID == mxb.MixerBlockID);
                    mixer.UpdateConnectorsOrder(mxb.InputChannels.ToList(), ConnectorPosition.Left);
                    mixer.UpdateConnectorsOrder(mxb.OutputChannels.ToList(), ConnectorPosition.Right);
                    mixer.UpdateConnectorAndRelatedRoutePoint();
                }
            }
        }
        #endregion


         internal Rect GetCurrentContentSizeRect() {
            return _compositeNode.GetCurrentContentSizeRect();
        }

        /// <summary>
        /// Rect.Empty is the identity for Union, so the loop yields the smallest rectangle covering
        /// every selected node's Bound. With nothing selected, it stays Rect.Empty.
        /// </summary>
        internal Rect GetCurrentlySelectedContentSizeRect() {
            Rect retRect = Rect.Empty;
            foreach (var node in _selectionManager.GetSelectedNodes(ConnectorPosition.NA)) {
                retRect.Union(node.Bound);
            }
            return retRect;
        }

        internal Rect GetCurrentContentBoundarySizeRect(bool onStart) {
            return _compositeNode.GetCurrentContentBoundarySizeRect(onStart);
        }

        /// <summary>
        /// Only FlowRoutingGroupVM is supported; any other IExpandable throws
        /// NotImplementedException. The matching lazy node is looked up by ID and flow type. If
        /// that node is a routing group, it is toggled, the selection is refined around it, and a
        /// GUI update is requested with RequestType.None.
        /// </summary>
        internal void ExpandOrCollapseGroup(IExpandable expandableItem) {
            if (expandableItem is FlowRoutingGroupVM routingGroupItem) {
                if (routingGroupItem is FlowRoutingGroupVM childGroup) {
                    FlowLazyNode node = _compositeNode.GetNode(childGroup.ID, childGroup.FlowType);
                    if (node != null && node is FlowLazyRoutingGroup groupNode) {
                        _groupManager.ExpandOrCollapseRoutingGroup(groupNode, _sourceCanvas);
                        _selectionManager.Refine(groupNode);

                        Request_UpdateGUIRequestEventHandler(RequestType.None);
                    }
                }
            }
            else {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Starts the delayed expand only for a collapsed routing group under the sender. It also
        /// requires either valid current routing or a target group that is valid for references
        /// routing.
        /// </summary>
        internal void ActiveExpandGroupTimer(FVRoutedEventArgs e) {
            FlowLazyRoutingGroup item = GetIFlowItem(e.FVSender as UIElement) as FlowLazyRoutingGroup;
            if (item != null && !item.IsExpanded) {
                if ((_routeMgr.ValidRouting == true) || _routeMgr.IsValidTargetGroupForReferencesRouting()) {
                    _groupManager.RequestExpandGroup(item);
                }
            }
        }

        /// <summary>
        /// Stops the group manager's expand timer whatever the argument.
        /// </summary>
        internal void DeactiveExpandGroupTimer(FVRoutedEventArgs e = null) {
            _groupManager.StopExpandGroupTimer();
        }

        #region save expansion state
        public void SaveGroupExpansionState(FlowLazyNode node, bool expanded) {
        }

        /// <summary>
        /// Any property change on a group stores its current IsExpanded by ID. Gating groups are
        /// stored with the mixer-block-member flag. Senders that are not FlowLazyGroup are ignored.
        /// </summary>
        private void GroupExpansionStateChanged(object sender, PropertyChangedEventArgs args) {
            FlowLazyGroup group = (sender as FlowLazyGroup);
            if (group != null) {
                bool isMixerBlockMember = (group is FlowLazyGatingGroup);
                _expansionStateHelper.SaveExpansionState(group.ID, group.IsExpanded, isMixerBlockMember);
            }
        }

        /// <summary>
        /// Any property change on a group stores its IsHidingRelatedRoutes flag by ID in
        /// _flowViewData; non-group senders are ignored.
        /// </summary>
        private void HidingRelateRouteStateChanged(object sender, PropertyChangedEventArgs args) {
            FlowLazyGroup group = (sender as FlowLazyGroup);
            if (group != null) {
                _flowViewData.SetHidingRouteStateOfNode(group.ID, group.IsHidingRelatedRoutes);
            }
        }
        #endregion save expansion state
        #region event handler
        public delegate void ItemSelectionChangedHandler(IEnumerable<IFlowItem> selectedItems);
        public event ItemSelectionChangedHandler ItemSelectionChanged;

        /// <summary>
        /// Forwards the selection manager's change to ItemSelectionChanged subscribers, if there
        /// are any.
        /// </summary>
        private void SelectionManager_ItemSelectionChangedHandler(System.Collections.Generic.IEnumerable<IFlowItem> selectedItems) {
            ItemSelectionChanged?.Invoke(selectedItems);
        }

        /// <summary>
        /// Redraws the flow line of each route passed in; an empty list does nothing.
        /// </summary>
        private void UpdateFlowLineCallBack(List<FlowRoute> routes) {
            foreach (FlowRoute route in routes) {
                _flowlineHelper.UpdateFlowLine(route);
            }
        }
        #endregion
        #region zoom and pan
        internal delegate void CanvasZoomedWithMouseWheelHandler(CustomCanvas mainCanvas);
        internal event CanvasZoomedWithMouseWheelHandler CanvasZoomedWithMouseWheel;

        /// <summary>
        /// Only raises CanvasZoomedWithMouseWheel; the zoom itself is left to subscribers.
        /// </summary>
        internal void ZoomWithMouseWheel(CustomCanvas mainCanvas) {
            CanvasZoomedWithMouseWheel?.Invoke(mainCanvas);
        }
        #endregion
        public bool ResizingColoredBoxes {
            get;
            set;
        }
        /// <summary>
        /// Like GetCurrentlySelectedContentSizeRect, but it unions each node's BodyBound instead of
        /// Bound. It returns Rect.Empty when nothing is selected.
        /// </summary>
        public Rect BoundaryOfSelectedNode() {
            Rect retRect = Rect.Empty;
            foreach (var item in _selectionManager.GetSelectedNodes(ConnectorPosition.NA)) {
                FlowLazyNode node = item as FlowLazyNode;
                retRect.Union(node.BodyBound);
            }
            return retRect;
        }

        public event LongDistancePLinkChangedDelegate LongDistancePLinkChanged;
        #region handle delete
        /// <summary>
        /// For each node, counts the channels with its ID across both composites. When exactly one
        /// remains and it is a routing-group member channel, it is marked unique and its
        /// violation-rule mode is turned off. For example, a channel with one copy left after a
        /// delete goes from two instances to one.
        /// </summary>
        private void ResignOtherRelatedNode(List<FlowLazyNode> listBaseNode) {
            foreach (var node in listBaseNode) {
                var listChannel = GetAllRelatedChannelByID(node.ID);
                if (listChannel.Count == 1) {
                    if (listChannel.First() is FlowLazyRoutingGroupMemberChannel lazyMemberChannel) {
                        lazyMemberChannel.IsUniqueNode = true;
                        lazyMemberChannel.IsActivatingViolationRuleMode = false;
                    }
                }
            }
        }
        #endregion handle delete


        #region get item
        /// <summary>
        /// Returns the channels on the given PLink device, main composite first and then violation
        /// copies.
        /// </summary>
        private List<FlowLazyChannel> GetAllRelatedChannelByPLinkID(uint id) {
            List<FlowLazyChannel> listChannel = new List<FlowLazyChannel>();
            listChannel.AddRange(_compositeNode.GetAllChannelsByPLinkDeviceID(id).Cast<FlowLazyChannel>().ToList());
            listChannel.AddRange(_compositeNodeViolation.GetAllChannelsByPLinkDeviceID(id).Cast<FlowLazyChannel>().ToList());
            return listChannel;
        }

        /// <summary>
        /// Only input channels are searched, in both composites, matching the given routable type.
        /// </summary>
        private List<FlowLazyChannel> GetAllRelatedChannelByRoutableType(ERoutableType type) {
            List<FlowLazyChannel> lazy = new List<FlowLazyChannel>();
            lazy.AddRange(_compositeNode.GetAllInputChannels().Where(c => c.RoutableType == type));
            lazy.AddRange(_compositeNodeViolation.GetAllInputChannels().Where(c => c.RoutableType == type));
            return lazy;
        }

        /// <summary>
        /// Returns the real channel first, if it exists, followed by every violation copy. The list
        /// is empty when neither composite has the ID.
        /// </summary>
        private List<FlowLazyChannel> GetAllRelatedChannelByID(uint id) {
            List<FlowLazyChannel> listChannel = new List<FlowLazyChannel>();
            FlowLazyChannel lazy = _compositeNode.GetChannel(id);
            if (lazy != null) {
                listChannel.Add(lazy);
            }
            listChannel.AddRange(_compositeNodeViolation.GetAllChannels(id).Cast<FlowLazyChannel>().ToList());
            return listChannel;
        }

        /// <summary>
        /// Same pattern as GetAllRelatedChannelByID, applied to cameras.
        /// </summary>
        private List<FlowLazyCamera> GetAllRelatedCameraByID(uint id) {
            List<FlowLazyCamera> listChannel = new List<FlowLazyCamera>();

            FlowLazyCamera lazy = _compositeNode.GetCamera(id);
            if (lazy != null) {
                listChannel.Add(lazy);
            }

            listChannel.AddRange(_compositeNodeViolation.GetAllCameras(id).Cast<FlowLazyCamera>().ToList());
            return listChannel;
        }

        /// <summary>
        /// Searches only the violation composite, matching both ID and flow type.
        /// </summary>
        private List<FlowLazyNode> GetAllViolatedChannelByID(uint id, FlowTypes type) {
            return _compositeNodeViolation.GetAllNodes().Where(node => node.ID == id && node.FlowType == type).Cast<FlowLazyNode>().ToList();
        }

        private List<IFlowRouteMemberLine> GetMemberLineByID(uint nodeID, uint mxbID) {
            return _compositeRoute.GetAllRelatedMemberlines(mxbID, nodeID);
        }

        /// <summary>
        /// Like GetAllViolatedChannelByID, but with the real node from the main composite placed
        /// first.
        /// </summary>
        private List<FlowLazyNode> GetAllRelatedNodeByID(uint id, FlowTypes flowTypes) {
            List<FlowLazyNode> listNode = new List<FlowLazyNode>();
            FlowLazyNode node = _compositeNode.GetNode(id, flowTypes);
            if (node != null) {
                listNode.Add(node);
            }
            listNode.AddRange(_compositeNodeViolation.GetAllNodes().Where(n => n.ID == id && n.FlowType == flowTypes).Cast<FlowLazyNode>().ToList());
            return listNode;
        }


        /// <summary>
        /// The real tag is always looked up as FlowTypes.InputTag, while the violation tags are
        /// matched by flow ID alone.
        /// </summary>
        private List<FlowLazyTag> GetAllRelatedTagByFlowID(string flowID) {
            List<FlowLazyTag> listTags = new List<FlowLazyTag>();
            FlowLazyTag currentTag = _compositeNode.GetNode(flowID, FlowTypes.InputTag) as FlowLazyTag;
            if (currentTag != null) {
                listTags.Add(currentTag);
            }
            listTags.AddRange(_compositeNodeViolation.GetAllTags(flowID));
            return listTags;
        }

        /// <summary>
        /// Builds the flow ID from the id and type, then looks up the real tag under that same
        /// type. This differs from GetAllRelatedTagByFlowID, which always uses InputTag.
        /// </summary>
        private List<FlowLazyTag> GetAllRelatedTagByID(uint id, FlowTypes type) {
            List<FlowLazyTag> listTags = new List<FlowLazyTag>();
            string flowID = FlowViewID.GenerateFlowID(id, type);
            FlowLazyTag currentTag = _compositeNode.GetNode(flowID, type) as FlowLazyTag;
            if (currentTag != null) {
                listTags.Add(currentTag);
            }
            listTags.AddRange(_compositeNodeViolation.GetAllTags(flowID));
            return listTags;
        }

        /// <summary>
        /// Looks only in the main composite, so violation copies are never returned.
        /// </summary>
        private FlowLazyTag GetRealTagByFlowID(string flowID) {
            return _compositeNode.GetNode(flowID, FlowTypes.InputTag) as FlowLazyTag;
        }

        private FlowLazyTag CloneLazyOutputTagWithExistLazyTag(FlowLazyChannel newChannel, FlowLazyTag baseTag) {
            return _resourcesHelper.CloneLazyTag(baseTag, newChannel, _activeProduct);
        }
        #endregion get item

        #region violation
        private int GetNextCopyIndexOfNode(FlowLazyNode node) {
            return _compositeNodeViolation.GetNextCopyIndexOfNode(node);
        }
        #endregion violation

        #region layer
        /// <summary>
        /// When the root sender maps to a colored box, its visual is moved to the box's X and Y on
        /// the canvas. If the sender's DataContext is a FlowColoredBoxVM, the view model's canvas
        /// coordinates are reset, the cached shifted location for that box ID is cleared, and the
        /// label position is stored through _room.
        /// </summary>
        public void UpdateLayerBox(object sender, FVRoutedEventArgs e) {
            if (e.FVRootSender is FrameworkElement senderElement) {

                FlowLazyColoredBox box = GetIFlowItem(senderElement) as FlowLazyColoredBox;
                if (box != null) {
                    Canvas.SetTop(box.Visual, box.Y);
                    Canvas.SetLeft(box.Visual, box.X);

                    if (senderElement.DataContext is IFlowSelectable) {
                        var flowVM = senderElement.DataContext as FlowColoredBoxVM;
                        if (flowVM != null) {
                            flowVM.ResetCoordinateCanvas();
                            _objectBoundHelper.ResetCacheShiftedLocationBox(box.ID);
                            _room.UpdatePropertiesColoredBox(box.ID, box.GetLabelPositionToSave());
                        }
                    }
                }

            }
        }
        #endregion
        #region copy
        /// <summary>
        /// Deletes from audioConfig each crosspoint touching newMember whose other end is not in
        /// the allowed list. For example, with newMember 5 and listOutputDesId {7}: 5→7 is kept,
        /// 5→9 is deleted, and 3→5 is deleted unless 3 is in listInputDesId.
        /// </summary>
        private void DeleteRoutingNotRelateFirstMemberBeforeAdoptRouting(IFlowItem newMember, List<uint> listInputDesId, List<uint> listOutputDesId, List<Crosspoint> listCrosspoint, AudioConfiguration audioConfig) {
            foreach (var inCrossPoint in listCrosspoint) {
                if ((inCrossPoint.InputID == newMember.ID && !listOutputDesId.Contains(inCrossPoint.OutputID))
                   || (inCrossPoint.OutputID == newMember.ID && !listInputDesId.Contains(inCrossPoint.InputID))) {
                    audioConfig.DeleteCrosspoint(inCrossPoint.InputID, inCrossPoint.InputRoutableType, inCrossPoint.OutputID, inCrossPoint.OutputRoutableType, true, false);
                }
            }
        }
        #endregion copy
    }
}

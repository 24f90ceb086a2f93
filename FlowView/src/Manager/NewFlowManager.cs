/*
 * Coordinates the flow-view canvas. The constructor builds one set of shared composites (nodes,
 * violation nodes, routes, source canvas), then the helpers and sub-managers that all hold those
 * same instances. It then links the managers by assigning delegates, so each one calls the others
 * and this class without holding references to them, and it subscribes to events only after that.
 * Crosspoint change events become typed requests that are queued on the request manager and pushed
 * to the view; changes that come from the stack are first moved onto the UI dispatcher and then
 * refresh route properties. Dispose cancels the shared token, unsubscribes, disposes the managers
 * and drops the references.
 */
using Common;
using Common.Enumerations;
using CommonResources.Properties;
using FlowView.Container;
using FlowView.ChannelViewModel;
using FlowView.Interfaces;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Manager.FVConfig;
using FlowView.Manager.FVContextMenu;
using FlowView.Manager.FVDragging;
using FlowView.Manager.FVEffect;
using FlowView.Manager.FVCanvasState;
using FlowView.Manager.FVMouse;
using FlowView.Manager.Group;
using FlowView.Manager.MgrResources;
using FlowView.Manager.OutputReference;
using FlowView.Manager.Request;
using FlowView.Manager.Route;
using FlowView.Manager.FVTracking;
using FlowView.Manager.FVNaming;
using Model;
using static Model.Config;
using Model.Interfaces;
using RmrProtocol_V10;
using Slf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace FlowView.Manager
{
    public partial class NewFlowManager : IDisposable
    {
        /// <summary>
        /// Taken from the FlowConfigManager singleton once the active edit mode is set; both
        /// alignment line managers get this same session, and its pinning-changed delegate points
        /// back at this class.
        /// </summary>
        private readonly FVConfig.FlowConfigSession _configSession;
        #region constructor & destructor
        /// <summary>
        /// Every argument is stored before any helper or manager is built, because those
        /// constructors read the fields, such as _flowViewData, _activeConfig and _room. The
        /// delegate wiring and SubscribeEvent come last.
        /// </summary>
        public NewFlowManager(IKernelManager kernelMgr,
                                IKernelWrapper kernelWrapper,
                                RmrProtocol_V10.ICommunicationManager commMgr,
                                Kernel kernel,
                                PhysicalRoom room,
                                Subroom subroom,
                                AudioConfiguration config,
                                ViewModel.FlowViewCanvasVM flowViewCanvasVM,
                                FlowViewData flowViewData,
                                EEditMode editMode,
                                EActiveProduct activeProduct)
        {
            // The flow's edit mode picks the session: nothing else sets the active mode.
            FlowConfigManager.Instance.ActiveEditMode = editMode;
            // Read only after the ActiveEditMode assignment above, so that the session taken is
            // the one chosen for this editMode.
            _configSession = FlowConfigManager.Instance.ActiveConfigSession;
            CommMgr = commMgr;

            _kernelMgr = kernelMgr;
            _kernelWrapper = kernelWrapper;
            _kernel = kernel;
            _room = room;
            _subroom = subroom;
            _activeConfig = config;
            _parent = flowViewCanvasVM;
            _flowViewData = flowViewData;
            _editMode = editMode;
            _activeProduct = activeProduct;

            // Handed to InitiationManager below and cancelled first thing in Dispose; one token
            // serves this whole manager instance.
            _tokenSource = new CancellationTokenSource();

            #region composite
            // These four objects exist once per NewFlowManager and are passed by reference to the
            // managers below, so a node or route added by one manager is visible to every other
            // manager that received the same composite.
            _compositeNode = new CompositeNode();
            _compositeNodeViolation = new CompositeNodeViolation();
            _compositeRoute = new CompositeRoute();
            _sourceCanvas = new SourceCanvasHandling();
            #endregion

            #region helper
            _placingGroupHelper = new PlacingGroupHelper(_flowViewData);
            _positionHelper = new PositionHelper(_flowViewData);
            _coloredBoxesSizeHelper = new ColoredBoxesSizeHelper(_flowViewData);
            _routingHelper = new RoutingHelper(_activeProduct, _activeConfig);
            _propertiesHelper = new PropertiesHelper(_kernelMgr, CommMgr, kernel, room, subroom, config, editMode, true, activeProduct);
            _objectBoundHelper = new ObjectBoundHelper();
            // Needs _objectBoundHelper, so it must stay after the line above; the subroom is
            // passed by ID while room and kernel are passed as objects.
            _resourcesHelper = new ResourcesHelper(_objectBoundHelper, _subroom.ID, room, kernel);
            _flowlineHelper = new FlowLineHelper(_activeConfig, _flowViewData);
            #endregion

            #region manager
            // Receives _tokenSource, which lets Dispose cancel work started during initiation.
            _initManager = new InitiationManager(_kernel, _room, _subroom, _activeConfig, _compositeNode, _compositeNodeViolation, _compositeRoute, _positionHelper, _placingGroupHelper, _resourcesHelper, _tokenSource, _activeProduct, _coloredBoxesSizeHelper);
            // _selectionManager is already non-null here because field initializers run before the
            // constructor body, so the dragging manager gets the same instance that the callbacks
            // below use.
            _draggingManager = new DraggingManager(_room, _positionHelper, _resourcesHelper, _compositeRoute, _compositeNode, _compositeNodeViolation, _editMode, _activeProduct, _kernel, _selectionManager, _activeConfig);
            _allocationMgr = new AllocationManager(_kernel, _compositeNode, _compositeNodeViolation, _activeProduct, _positionHelper, _room, _editMode);
            _routeMgr = new RouteManager(_room, _activeConfig, _compositeRoute, _compositeNode, _compositeNodeViolation, _sourceCanvas, _routingHelper, _flowlineHelper, _activeProduct);
            _requestMgr = new FlowRequestManager();
            _highlightingManager = new HighlightingManager(_compositeNode, _compositeNodeViolation, _compositeRoute);
            _namingManager = new NamingManager(_kernel, _room, _subroom, _activeConfig, _compositeNode, _compositeNodeViolation);
            _gatingGroupManager = new GatingGroupManager(_kernel, _room, _subroom, _activeConfig, _compositeNode, _compositeNodeViolation, _compositeRoute, CommMgr, _editMode, _propertiesHelper);
            _controlGroupManager = new ControlGroupManager(_room, _compositeNode, _compositeRoute);
            _outputRefManager = new OutputRefManager(_kernelMgr, _kernel, _room, _compositeNode, _compositeNodeViolation, _compositeRoute, _resourcesHelper);
            // Gets the same _sourceCanvas as the route manager and is also used by
            // ExpandOrCollapseRoutingGroup below.
            _groupManager = new GroupManager(_resourcesHelper, _sourceCanvas);
            _contextMenuMgr = new ContextMenuManager(_room, _subroom, _activeProduct, _routingHelper, _compositeNode, _compositeNodeViolation, _editMode, _activeConfig);
            #endregion

            #region helper
            //helper
            _expansionStateHelper = new ExpansionStateHelper(flowViewData, _room);

            _customLineManager = new CustomLineManager(_flowlineHelper);
            _mouseMovementManager = new MouseMovementManager();
            _alignmentLineManager = new AlignmentLineManager(_configSession);
            // A second, independent alignment line manager on the same config session; the
            // allocation manager drives the two through separate execute and remove callbacks.
            _alignmentLineManager2 = new AlignmentLineManager(_configSession);
            #endregion


            #region connect event(ugly)
            // The allocation manager never references the route, selection or group managers
            // directly; these assignments are its only path to deleting routes, deselecting
            // objects and removing group members when an allocation changes.
            _allocationMgr.DeleteRoutesCallback = _routeMgr.DeleteRoutes;
            _allocationMgr.DeleteRefRoutesCallback = _routeMgr.DeleteRefRoutes;
            _allocationMgr.DeselectObjectsCallback = _selectionManager.Deselect;
            _allocationMgr.DeleteMembershipCallback = RemoveChannelFromGating;
            _allocationMgr.RequestChangeMouseCursorCallback = RequestChangeMouseCursor;
            _allocationMgr.RemoveMemberFromGroupCallback = _groupManager.RemoveMembersFromGroup;
            _allocationMgr.RemoveViolationRoutesCallback = _routeMgr.DeleteRoutesByRemoveViolationNode;
            _allocationMgr.ResignOtherRelatedNodeCallback = ResignOtherRelatedNode;
            _allocationMgr.DeleteOrUpdateGroupRoutesCallback = _routeMgr.DeleteOrUpdateGroupRoutes;
            _allocationMgr.GetRelatedCrosspoints = GetRelatedCrosspointFromMixerBlock;
            _allocationMgr.GetRelatedCrosspointsWithMemberLines = GetRelatedCrosspointFromMemberLines;
            _allocationMgr.ShowRelatedRoutesWithCrosspoints = ShowRelatedRoutesWithCrosspoints;
            _allocationMgr.ExecuteAlignmentLineCallback = ExecuteAlignmentLine;
            _allocationMgr.ExecuteAlignmentLine2Callback = ExecuteAlignmentLine2;
            // RemoveLineAlignment of each alignment manager is paired with its own execute
            // callback: the first manager with ExecuteAlignmentLine, the second with
            // ExecuteAlignmentLine2.
            _allocationMgr.RemoveAlignmentLineCallback = _alignmentLineManager.RemoveLineAlignment;
            _allocationMgr.RemoveAlignmentLine2Callback = _alignmentLineManager2.RemoveLineAlignment;
            _allocationMgr.DeleteOrUpdateGroupAssociationLinesCallback = _routeMgr.DeleteOrUpdateGroupAssociationLines;
            _allocationMgr.DeleteAssociationLinesCallback = _routeMgr.DeleteAssociationLines;

            // Initiation creates routes only through this delegate, so it must be set before any
            // initiation work runs.
            _initManager.CreateRoutesCallback = _routeMgr.CreateRoutes;
            _initManager.RequestRemoveMemberOfMixerBlockCallback = RemoveMemberIDInMixerBlockRequest;

            // Gating and control groups both create memberships through the same route manager
            // method, which keeps memberships in the one shared route composite.
            _gatingGroupManager.CreateRouteMembership = _routeMgr.CreateMemberShip;
            _gatingGroupManager.CreateGatingGroup = ExecuteCreateGatingGroupFromContextMenu;
            _gatingGroupManager.GetAllRelatedChannelByIDCallback = GetAllRelatedChannelByID;

            _controlGroupManager.CreateRouteMembership = _routeMgr.CreateMemberShip;


            _outputRefManager.DeleteRoutesCallback = _routeMgr.DeleteRefRoutes;

            // Selection from the route manager goes through the tag-based Select/Deselect methods,
            // while the allocation manager uses Deselect for objects.
            _routeMgr.DeselectObjectCallback = _selectionManager.DeselectTag;
            _routeMgr.SelectObjectCallback = _selectionManager.SelectTag;
            _routeMgr.UpdateCustomLineStyleRequestCallback = _customLineManager.UpdateCustomLineStyle;
            _routeMgr.DeactiveCustomLineCallback = _customLineManager.DeactiveCustomLineIfCreatedNewRouteGroup;
            _routeMgr.RequestRefreshProperties = RefreshProperties;
            _routeMgr.GetRealTagCallback = GetRealTagByFlowID;
            _routeMgr.GetAllRelatedChannelByIDCallback = GetAllRelatedChannelByID;
            _routeMgr.GetAllRelatedTagByIDCallback = GetAllRelatedTagByID;
            _routeMgr.GetAllRelatedTagByFlowIDCallback = GetAllRelatedTagByFlowID;
            // The route manager and the dragging manager share the same lazy-tag cloning method,
            // so a cloned output tag behaves the same however it was created.
            _routeMgr.CloneLazyTagCallback = CloneLazyOutputTagWithExistLazyTag;
            _routeMgr.RequestRefreshRoutesAfterAddMemberLine = RefreshRoutesAfterAddMemberLine;

            // Dragging does most of its work through these callbacks: adding or removing channels
            // in the GUI, group membership, member lines and cut/copy/paste of channel routes all
            // run in the route or group managers or in this class.
            _draggingManager.AddChannelsToGUICallback = AddChannelsToGUI;
            _draggingManager.RemoveChannelsFromGUICallback = RemoveChannelsFromGUI;
            _draggingManager.AddMembersToGroupCallback = AddMembersToGroupByDragging;
            _draggingManager.MergeIntoAGroupCallback = MergeIntoAGroup;
            _draggingManager.RemoveMemberFromGroupCallback = _groupManager.RemoveMembersFromGroup;
            _draggingManager.CreateMemberLineCallback = _routeMgr.CreateMemberLine;
            _draggingManager.CutAndPasteChannelRoutes = _routeMgr.CutAndPasteChannelRoutes;
            _draggingManager.RemoveFromAllGroupChannelRoutes = _routeMgr.RemoveFromAllGroupChannelRoutes;
            _draggingManager.CopyAndPasteChannelRoutes = _routeMgr.CopyAndPasteChannelRoutes;
            _draggingManager.CreateGroupRoutesCallback = _routeMgr.CreateGroupRoutes;
            _draggingManager.DeleteOrUpdateGroupRoutesCallback = _routeMgr.DeleteOrUpdateGroupRoutes;
            _draggingManager.UpdateFlowLineCallBack = UpdateFlowLineCallBack;
            _draggingManager.DeleteRequestCallback = DeleteRequest;
            _draggingManager.SetAllocatingUsingContextMenuStatus = SetAllocatingUsingContextMenuStatus;
            _draggingManager.RemoveViolationRoutesCallback = _routeMgr.DeleteRoutesByRemoveViolationNode;
            _draggingManager.ResignOtherRelatedNodeCallback = ResignOtherRelatedNode;
            _draggingManager.DeleteRefRoutesCallback = _routeMgr.DeleteRefRoutes;
            _draggingManager.GetAllRelatedChannelByIDCallback = GetAllRelatedChannelByID;
            _draggingManager.CloneLazyTagCallback = CloneLazyOutputTagWithExistLazyTag;
            _draggingManager.RequestChangeMouseCursorCallback = RequestChangeMouseCursor;
            _draggingManager.DeactiveCustomLine = _customLineManager.DeactiveCustomLineIfCreatedNewRouteGroup;

            // The highlighting manager reaches custom lines only through these two delegates, and
            // resolves related nodes through this class.
            _highlightingManager.RequestDoDimmingCustomLineCallback = _customLineManager.DoDimmingCustomLine;
            _highlightingManager.RequestUnhighlightCustomLineCallback = _customLineManager.DoUnhighlightCustomLine;
            _highlightingManager.GetAllRelatedNodeByIDCallback = GetAllRelatedNodeByID;

            _customLineManager.RequestHighlightCustomLineCallBack = RequestHighlightCustomLine;
            _customLineManager.RequestStopHighlightCustomLineCallBack = RequestStopHighlightCustomLine;
            _customLineManager.RequestChangeMouseCursor = RequestChangeMouseCursorCustomLine;
            _customLineManager.MouseDownElbowCallback = MouseDownElbowsHandler;

            // After group changes the group manager asks this class to refresh highlighting, and
            // it deletes member lines without removing their crosspoints when a partition is
            // deleted.
            _groupManager.UpdateHightlighting = RefreshHighlighting;
            _groupManager.RemoveMemberFromMixerBlockByDeletePartitionCallback = _routeMgr.RequestDeleteMemberLineWithoutDeleteCrosspoint;

            _namingManager.GetAllRelatedNodeIDCallback = GetAllRelatedNodeByID;

            _draggingManager.ExpandOrCollapseRoutingGroup = ExpandOrCollapseRoutingGroup;

            // Assigned with = rather than +=, so any callback the session held before is replaced
            // by this instance's handler.
            this._configSession.IsPinningAllChanged = IsPinningAllChangedCallBack;

                        #endregion
            // Called last, after all callbacks are set, so events handled after this point find
            // the managers fully connected.
            SubscribeEvent();
        }

        /// <summary>
        /// Adapts the one-argument callback the dragging manager expects by adding the shared
        /// _sourceCanvas.
        /// </summary>
        private void ExpandOrCollapseRoutingGroup(FlowLazyRoutingGroup obj)
        {
            _groupManager.ExpandOrCollapseRoutingGroup(obj, _sourceCanvas);
        }

        /// <summary>
        /// Reads the live value from the config session on each call; nothing is cached here.
        /// </summary>
        public bool CheckIsPinningAll()
        {
            return _configSession.IsPinningAll;
        }

        /// <summary>
        /// Runs when the session reports a pinning change. Turning pinning on also ends custom line
        /// editing through DeactivateCustomLine; in both directions the new value is then pushed to
        /// every lockable node.
        /// </summary>
        public void IsPinningAllChangedCallBack(bool value)
        {
            if (value)
            {
                //back to nornal mode
                DeactivateCustomLine(null);
            }

            UpdateIsLockingPropertiesNodeChanged(value);
        }

        /// <summary>
        /// Takes the lockable nodes from the node composite together with all tags. Union also
        /// removes duplicates, so an item returned by both queries is handled once. A tag that is
        /// not IFLowLockable gives null from the as-cast and is skipped. IsLocking is written only
        /// when it differs from value, so nodes already in that state are left untouched.
        /// </summary>
        private void UpdateIsLockingPropertiesNodeChanged(bool value)
        {
            foreach (var node in _compositeNode.GetAllNodes().Where(node => node is IFLowLockable).Union(_compositeNode.GetAllTags()))
            {
                IFLowLockable nodeIsLock = node as IFLowLockable;
                if (nodeIsLock != null)
                {
                    if (nodeIsLock.IsLocking != value)
                        nodeIsLock.IsLocking = value;
                }
            }
        }

        /// <summary>
        /// Cancels the token first, so cancellable work started by the initiation manager sees the
        /// request, and unsubscribes before disposing, so event handlers stop calling into managers
        /// that are being torn down. The references are nulled at the end.
        /// </summary>
        public void Dispose()
        {
            _tokenSource.Cancel();

            UnsubscribeEvent();

            DeactivateCustomLine(null);
            UnregisterGroupExpansionStateChangedHandler();

            // Disposal order matches the order listed; the composites are disposed before the
            // route, dragging and group managers that were given them.
            _propertiesHelper.Dispose();
            _compositeRoute.Dispose();
            _compositeNode.Dispose();
            _routeMgr.Dispose();
            _sourceCanvas.Dispose();
            _selectionManager.Dispose();
            _draggingManager.Dispose();
            _highlightingManager.Dispose();
            _groupManager.Dispose();
            _contextMenuMgr.Dispose();
            _gatingGroupManager.Dispose();
            _controlGroupManager.Dispose();

            ZIndexManager.I.Dispose();

            // Dropping these references lets the room, kernel, configuration and composites be
            // collected even if something still holds this manager.
            _kernel = null;
            _parent = null;
            _subroom = null;
            _room = null;
            _activeConfig = null;
            _flowViewData = null;
            _compositeNode = null;
            _compositeRoute = null;
            _routeMgr = null;
            _sourceCanvas = null;
            _selectionManager = null;
            _draggingManager = null;
            _highlightingManager = null;
            _groupManager = null;
            _gatingGroupManager = null;
            _controlGroupManager = null;
            _outputRefManager = null;
        }

        #endregion
        #region private variables

        private readonly IKernelManager _kernelMgr;
        private readonly IKernelWrapper _kernelWrapper;
        private readonly EEditMode _editMode;
        private readonly EActiveProduct _activeProduct;
        private Image _directionalPad = new Image();
        /// <summary>
        /// Private auto-properties rather than readonly fields, because Dispose sets them to null.
        /// </summary>
        private PhysicalRoom _room { get; set; }
        private Subroom _subroom { get; set; }
        private Kernel _kernel { get; set; }
        private AudioConfiguration _activeConfig { get; set; }
        private ViewModel.FlowViewCanvasVM _parent { get; set; }

        private FlowViewData _flowViewData;
        /// <summary>
        /// Created at declaration, not in the constructor, so it already exists when the
        /// constructor passes it to DraggingManager and assigns its methods as callbacks.
        /// </summary>
        private SelectionManager _selectionManager = new SelectionManager();

        private FVCanvasStateManager _canvasStateManager = new FVCanvasStateManager();
        private MouseManager _mouseManager = new MouseManager();
        private TrackingManager _trackingManager = new TrackingManager();

        private CancellationTokenSource _tokenSource;

        private Rect _viewportRect;
        private Rect _canvasRect;

        /// <summary>
        /// Two loggers: the default one, and one fetched by the ID that is stored in the shared
        /// resources.
        /// </summary>
        private readonly ILogger mainLogger = LoggerService.GetLogger();
        private ILogger logger = LoggerService.GetLogger(CommonResources.Properties.Resources.OpenCanvasLoggerID);

        private int _countLoadingDone = 0;

        private const int PHASE0_DONE = 5;
        private const int PHASE1_DONE = 8;
        private const int PHASE2_DONE = 9;
        private const int PHASE3_DONE = 11;
        private const int PHASE4_DONE = 12;
        private const int PHASE5_DONE = 14;

        /// <summary>
        /// Not readonly, because Dispose nulls them.
        /// </summary>
        private CompositeNode _compositeNode;
        private CompositeNodeViolation _compositeNodeViolation;
        private CompositeRoute _compositeRoute;
        private SourceCanvasHandling _sourceCanvas;

        private DraggingManager _draggingManager;
        private AllocationManager _allocationMgr;
        private RouteManager _routeMgr;
        private InitiationManager _initManager;
        private FlowRequestManager _requestMgr;
        private HighlightingManager _highlightingManager;
        private NamingManager _namingManager;
        private GatingGroupManager _gatingGroupManager;
        private ControlGroupManager _controlGroupManager;
        private ContextMenuManager _contextMenuMgr;
        private OutputRefManager _outputRefManager;
        private GroupManager _groupManager;
        private MouseMovementManager _mouseMovementManager;
        private ColoredBoxesSizeHelper _coloredBoxesSizeHelper;
        private PositionHelper _positionHelper;
        private PlacingGroupHelper _placingGroupHelper;
        private readonly RoutingHelper _routingHelper;
        private ObjectBoundHelper _objectBoundHelper;
        private PropertiesHelper _propertiesHelper;
        private ResourcesHelper _resourcesHelper;
        private FlowLineHelper _flowlineHelper;
        private ExpansionStateHelper _expansionStateHelper;

        private bool _allocatingUsingContextMenu;

        private List<FlowLazyNode> _newNodes = new List<FlowLazyNode>();

        //custom line
        private CustomLineManager _customLineManager;

        //alignment line manager
        private AlignmentLineManager _alignmentLineManager;
        /// <summary>
        /// Driven separately from _alignmentLineManager through ExecuteAlignmentLine2 and
        /// RemoveAlignmentLine2Callback.
        /// </summary>
        private AlignmentLineManager _alignmentLineManager2;

        private IFlowItem _lazyGroupSelected;

        private List<IFlowItem> _savedAllocatingItems;

        #endregion
        #region test a little bit

        /// <summary>
        /// Centres the pad on the current middle-mouse point: with X = 300 and a pad 40 wide, the
        /// left edge becomes 300 − 20 = 280; the top edge uses Y and Height the same way. The point
        /// is read once for each axis.
        /// </summary>
        internal void RedrawDirectionalPad(View.FlowViewCanvasUC canvas, Image directionalPad)
        {
            Canvas.SetLeft(directionalPad, GetCurrentMiddleMousePoint().X - (directionalPad.Width / 2));
            Canvas.SetTop(directionalPad, GetCurrentMiddleMousePoint().Y - (directionalPad.Height / 2));
        }

        /// <summary>
        /// The middle-mouse position is held by _mouseMovementManager, not by this class.
        /// </summary>
        internal Point GetCurrentMiddleMousePoint()
        {
            return _mouseMovementManager.GetCurrentMiddleMousePosition();
        }


        /// <summary>
        /// This method and the ones below forward directly to _mouseMovementManager, which holds
        /// all mouse-down, mouse-up, current and middle-mouse state; the three queries answer from
        /// whatever positions were last recorded through these update calls.
        /// </summary>
        internal void UpdateMiddleMousePosition(Point middleMousePosition, double offsetValue, MouseMovementManager.UpdateMiddleMouseTypes type)
        {
            _mouseMovementManager.UpdateMiddleMousePosition(middleMousePosition, offsetValue, type);
        }

        internal void UpdateMouseDownPosition(Point mouseDownPosition)
        {
            _mouseMovementManager.UpdateMouseDownPosition(mouseDownPosition);
        }

        internal void UpdateMouseUpPosition(Point mouseUpPosition)
        {
            _mouseMovementManager.UpdateMouseUpPosition(mouseUpPosition);
        }
        internal void UpdateCurrentMousePosition(Point currentMousePosition)
        {
            _mouseMovementManager.UpdateCurrentMousePosition(currentMousePosition);
        }
        internal bool IsOnMouseMoving()
        {
            return _mouseMovementManager.OnMouseMoving();
        }
        internal bool IsOnSingleClick()
        {
            return _mouseMovementManager.OnSingleClick();
        }
        internal bool IsOnDoubleMouseDown()
        {
            return _mouseMovementManager.OnDoubleMouseDown();
        }
        #endregion

        #region PropertyChanged

        /// <summary>
        /// Only the four listed property names are acted on; any other change is ignored. The line
        /// input value is read from the sender once and copied to every channel related to the
        /// sender's ID, and routing group member channels also refresh their owner's UI.
        /// </summary>
        private void ChannelPropertyChangedEventHandler(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "HuddleMicrophone":
                case "Microphone":
                case "StandardMicrophone":
                case "LineInput":
                    var channelEpmtyNode = sender as RoomRWrappers.Interfaces.IWPropertyChannel;
                    var lineInput = GetLineInputValue(channelEpmtyNode);

                    foreach (var member in GetAllRelatedChannelByID(channelEpmtyNode.ID))
                    {
                        member.LineInput = lineInput;
                        // Only routing group member channels have an owner whose line-input UI has
                        // to be redrawn; the other related channels take the new value only.
                        if (member is FlowLazyRoutingGroupMemberChannel)
                        {
                            var owner = member as FlowLazyRoutingGroupMemberChannel;
                            owner.UpdateLineInputUIForOwner();
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Checks the three microphone types in turn and returns that type's LineInput. Any other
        /// type, including null, since 'is' is false for null, gives false.
        /// </summary>
        private bool GetLineInputValue(RoomRWrappers.Interfaces.IWPropertyChannel channelProps)
        {
            if (channelProps is CMicrophone)
            {
                var cmicrophone = channelProps as CMicrophone;
                return cmicrophone.LineInput;
            }

            if (channelProps is CStandardMicrophone)
            {
                var chm =channelProps as CStandardMicrophone;
                return chm.LineInput;
            }

            if (channelProps is CHuddleMicrophone)
            {
                var chm =channelProps as CHuddleMicrophone;
                return chm.LineInput;
            }

            return false;
        }
        #endregion

        private void FlowView_CrosspointChangedExternalEventHandler(CrosspointChangeType crosspointChangeType, Crosspoint cp)
        {
        }

        /// <summary>
        /// An attenuation of exactly 100000.0 is queued as 0; any other value is passed through
        /// unchanged. In the array, InputID comes before inputGroupID, which differs from the
        /// parameter order. An object[] carries no names, so whatever reads RouteFromGroup requests
        /// depends on this position order.
        /// </summary>
        private void FlowView_MultipleCrosspointsChangedEventHandler(CrosspointChangeType crosspointChangeType, uint inputGroupID, uint InputID, ERoutableType inputRoutableType, uint outputGroupID, uint outputID, ERoutableType outputRoutableType, decimal attenuation, Common.Utahsystem.CrosspointType crosspointType, bool isMuted)
        {
            if (attenuation == 100000.0m)
            {
                attenuation = 0;
            }
            // Queuing and pushing are separate calls; the request reaches the flow view only when
            // PushRequestToFV runs.
            _requestMgr.EnqueueNewFlowRequest(RequestType.RouteFromGroup, new object[] { crosspointChangeType, InputID, inputGroupID, outputID, outputGroupID, inputRoutableType, outputRoutableType, crosspointType, attenuation, isMuted });
            _requestMgr.PushRequestToFV();
        }

        private void FlowView_CrosspointChangedEventHandler(CrosspointChangeType crosspointChangeType, Crosspoint cp)
        {
            // Carries the whole crosspoint with the change type, unlike the multiple-crosspoint
            // handler above, which sends the IDs and values one by one.
            _requestMgr.EnqueueNewFlowRequest(RequestType.Route, new object[] { crosspointChangeType, cp });
            _requestMgr.PushRequestToFV();
        }

        private void FlowView_CrosspointChangedFromStackEventHandler(CrosspointChangeType crosspointChangeType, Crosspoint cp)
        {
            // Dispatcher.Invoke runs the block on the UI thread and blocks the calling thread
            // until it finishes, so the route request and the property refresh complete before
            // this handler returns.
            Application.Current.Dispatcher.Invoke(() =>
            {
                _requestMgr.EnqueueNewFlowRequest(RequestType.Route, new object[] { crosspointChangeType, cp });
                _requestMgr.PushRequestToFV();

                // Runs after the push, so the properties are refreshed once the new route request
                // has been handed to the view.
                UpdateRouteProperties(false);
            });
        }

        private void FlowView_MultipleCrosspointsChangedFromStackEventHandler()
        {
            // Like the single-crosspoint variant, moves the work onto the UI thread, then
            // refreshes route properties after the routes are updated.
            Application.Current.Dispatcher.Invoke(() =>
            {
                MultipleCrosspointsChangedFromStackEventHandler();

                UpdateRouteProperties(false);
            });
        }

        /// <summary>
        /// GetCrosspointsChange fills the three empty lists that are passed in; UpdateRoute is
        /// called only when at least one list has entries, so a stack change that touches no
        /// crosspoint does nothing here.
        /// </summary>
        private void MultipleCrosspointsChangedFromStackEventHandler()
        {
            var cpUpdated = new List<Crosspoint>();
            var cpAdded = new List<Crosspoint>();
            var cpDeleted = new List<Crosspoint>();

            GetCrosspointsChange(cpUpdated, cpAdded, cpDeleted);

            if (cpUpdated.Count > 0 || cpAdded.Count > 0 || cpDeleted.Count > 0)
            {
                UpdateRoute(cpUpdated, cpAdded, cpDeleted);
            }
        }
    }
}

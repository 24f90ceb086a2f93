/*
 * Runs a drag-and-drop allocation of resources onto the flow canvas, and removes placed objects
 * again. PreAllocate filters the dragged resources through the kernel's preallocation result,
 * per-device upstream/downstream counters and a running Clink total. It then builds predicted
 * column and group bounds, hidden drop-shadow adorners and a quadtree of movable nodes, and turns
 * collision mode on. OnPreallocating runs on each drag move: it repositions the shadows, checks
 * overlaps, picks an AllocateActionType and raises AllocationStateChanged. Allocate asks for a
 * section and camera assignments, creates groups and resources in the kernel and stores positions
 * for GetDefinedPosition, and EndAllocate tears the drag state down. All of these share one
 * AllocationMaterial instance.
 */
using BelveZa.Container;
using Common;
using Common.Dialogs;
using Common.Enumerations;
using ConsolePreferences.Properties;
using FlowView.AllocationMeters.View;
using FlowView.ChannelViewModel;
using FlowView.Container;
using FlowView.Dialog;
using FlowView.Dialog.Model;
using FlowView.Dialog.View;
using FlowView.Dialog.ViewModel;
using FlowView.Extension;
using FlowView.FVCommon;
using FlowView.Manager.FVConfig;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Interfaces;
using FlowView.Manager.Allocation;
using FlowView.Manager.MgrResources;
using FlowView.Manager.FVObjectSize;
using FlowView.Resources;
using Model;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using static Common.Utahsystem;

namespace FlowView.Manager
{
    /// <summary>
    /// Holds the state of one allocation at a time. _material is reset at the start of PreAllocate
    /// and AllocateGroupByContextMenu, so each new drag or context-menu group allocation overwrites
    /// whatever the previous one left.
    /// </summary>
    public class AllocationManager
    {
        /// <summary>
        /// Backs every preallocation check, allocation and deallocation in this class, and is also
        /// handed to the camera dialog view models.
        /// </summary>
        private Kernel _kernel;
        /// <summary>
        /// Compared in DefinePositionForAllocatingResources to decide whether the doubled grouped
        /// type gets an extra position, and whether GetPosition returns its fixed huddle point
        /// instead of a computed one.
        /// </summary>
        private readonly EActiveProduct _activeProduct;

        #region Cache
        /// <summary>
        /// Tree of the placed nodes. It is the source for toggling collision mode, for building the
        /// overlap quadtree and for channel lookups by ID, PLink device ID or physical component
        /// ID.
        /// </summary>
        private CompositeNode _compositeNode;
        /// <summary>
        /// Searched alongside _compositeNode whenever all channels for an ID or PLink device are
        /// gathered, so copies held here are cleaned up too.
        /// </summary>
        private CompositeNodeViolation _compositeNodeViolation;
        /// <summary>
        /// The full-object adorner is shown while not grouping and the group adorner while
        /// grouping. Both are created hidden in GenerateDropShadowCache and disposed in
        /// EndAllocate.
        /// </summary>
        private CustomAdorner _fullObjectDropShadowCache;
        /// <summary>
        /// The second-column shadows are created only when HasTxAllocationType is set. Their uses
        /// in OnPreallocating and CanvasZoomedWithMouseWheel are guarded by that flag, and the
        /// disposals in EndAllocate are guarded by ?.
        /// </summary>
        private CustomAdorner _secondFullObjectDropShadowCache;
        private CustomAdorner _groupDropShadowCache;
        private CustomAdorner _secondGroupDropShadowCache;
        /// <summary>
        /// Shared state of the current allocation: the resources, predicted bounds, chosen action,
        /// targets, group IDs and the positions handed out later.
        /// </summary>
        private AllocationMaterial _material;
        private ObjectBoundHelper _objectBoundHelper;
        private DropShadowHelper _dropShadowHelper;
        private PositionHelper _positionHelper;
        /// <summary>
        /// Used for the gating groups offered in CameraAssignDialog and for subroom lookups when
        /// building removal warnings.
        /// </summary>
        private PhysicalRoom _room;
        #endregion

        #region Callback
        /// <summary>
        /// DeleteRoutesCallback, DeselectObjectsCallback, DeleteMembershipCallback,
        /// DeleteOrUpdateGroupRoutesCallback, RemoveViolationRoutesCallback,
        /// DeleteRefRoutesCallback, ShowRelatedRoutesWithCrosspoints and
        /// GetRelatedCrosspointsWithMemberLines are invoked without a null check. They must be set
        /// before DeallocateResources runs.
        /// </summary>
        public Action<IEnumerable<IFlowItem>> DeleteRoutesCallback;
        public Action<IEnumerable<IFlowItem>, bool> DeleteRefRoutesCallback;
        public Action<IEnumerable<IFlowItem>> DeselectObjectsCallback;
        public Action<FlowLazyNode> DeleteMembershipCallback;
        /// <summary>
        /// Used to restore the normal cursor before a modal dialog (warning list or section picker)
        /// opens.
        /// </summary>
        public Action<CursorState> RequestChangeMouseCursorCallback;
        public Action<FlowLazyChannel> DeleteOrUpdateGroupRoutesCallback;
        public Action<List<FlowLazyNode>> ResignOtherRelatedNodeCallback;
        public Action<uint, IEnumerable<FlowLazyRoutingGroupMemberChannel>, PhysicalRoom, bool> RemoveMemberFromGroupCallback;
        public Action<FlowLazyChannel, bool> RemoveViolationRoutesCallback;
        public Action<FlowLazyChannel> DeleteOrUpdateGroupAssociationLinesCallback;
        public Action<FlowLazyChannel> DeleteAssociationLinesCallback;
        public Action<List<Crosspoint>> ShowRelatedRoutesWithCrosspoints;
        /// <summary>
        /// Each alignment callback gets the body bound of the visible first- or second-column
        /// shadow on every drag move. The matching Remove callbacks clear the lines in EndAllocate.
        /// </summary>
        public Action<CustomCanvas, Rect, bool> ExecuteAlignmentLineCallback;
        public Action<CustomCanvas, Rect, bool> ExecuteAlignmentLine2Callback;
        public Action RemoveAlignmentLineCallback;
        public Action RemoveAlignmentLine2Callback;
        public Func<uint, List<Crosspoint>> GetRelatedCrosspoints;
        /// <summary>
        /// Only the keys of the returned dictionary are used; they become the protected crosspoints
        /// during deallocation.
        /// </summary>
        public Func<List<IFlowItem>, Dictionary<Crosspoint, IFlowItem>> GetRelatedCrosspointsWithMemberLines;
        
        #endregion

        #region Create overlapping cache
        /// <summary>
        /// Canvas zoom scale. It is passed to the shadow helper on every move so the shadows match
        /// the zoomed content, and it is refreshed in CanvasZoomedWithMouseWheel.
        /// </summary>
        private double _ratio;
        /// <summary>
        /// Rebuilt at each PreAllocate with only the movable nodes of the kind being dragged. Every
        /// overlap test during the drag runs against it.
        /// </summary>
        private QuadTree<IFlowItem> _quadtreeChannel;

        #endregion

        public delegate void AllocationMangerDelegate(object sender, object e);
        /// <summary>
        /// Raised on each drag move that the kernel accepted. The argument is the current
        /// AllocateActionType.
        /// </summary>
        public event AllocationMangerDelegate AllocationStateChanged;

        public AllocateActionType CurrentAllocateActionType => _material.CurrentAction;

        private readonly EEditMode _EditMode;

        /// <summary>
        /// Crosspoints tied to mixer-block member lines of deleted routes. Rebuilt on each
        /// DeallocateResources and passed to ShowRelatedRoutesWithCrosspoints once all nodes are
        /// released.
        /// </summary>
        public List<Crosspoint> ProtectedCrosspoints;

        /// <summary>
        /// Filled in this class by AllocateGroupByContextMenu from its memberChannels argument.
        /// </summary>
        public List<FlowLazyRoutingGroupMemberChannel> MemberChannelsToAddGroup
        {
            get
            {
                return _material.MemberChannelsToAddGroup;
            }
        }

        /// <summary>
        /// Set by CheckValidLocationAndUpdateActionType when a grouping drag lands on a channel of
        /// the base routable type; cleared whenever the location is plainly free or invalid.
        /// </summary>
        public IFlowItem TargetChannel
        {
            get { return _material.TargetChannel; }
        }

        /// <summary>
        /// Set in this class only by AllocateGroupByContextMenu, from the owner object cast to
        /// FlowLazyNode; a non-node owner gives null.
        /// </summary>
        public FlowLazyNode BaseRoutingMember
        {
            get
            {
                return _material.BaseRoutingMember;
            }
        }

        /// <summary>
        /// Stores the given collaborators and creates a new material, bound helper and drop-shadow
        /// helper. Nothing is allocated or drawn until PreAllocate runs.
        /// </summary>
        public AllocationManager(Kernel kernel, CompositeNode compositeNode, CompositeNodeViolation compositeNodeViolation, EActiveProduct activeProduct, PositionHelper positionHelper, PhysicalRoom room, EEditMode _editMode)
        {
            this._kernel = kernel;
            this._compositeNode = compositeNode;
            this._compositeNodeViolation = compositeNodeViolation;
            this._activeProduct = activeProduct;
            this._positionHelper = positionHelper;
            this._material = new AllocationMaterial();
            this._objectBoundHelper = new ObjectBoundHelper();
            this._dropShadowHelper = new DropShadowHelper();
            this._room = room;
            _EditMode = _editMode;
        }

        /// <summary>
        /// Entry point of a drag. A positive kernel preallocation result sends the list through
        /// per-device PLink capacity filtering and then the Clink check. Zero skips both checks and
        /// goes straight to building the layout. A negative result leaves IsValidAllocationInKernel
        /// false, so OnPreallocating does nothing for this drag.
        /// </summary>
        internal void PreAllocate(List<AllocatableResource> deviceAssets, UIElement onDragingCanvas, Point initPos, double ratio)
        {
            _ratio = ratio;
            // Reset comes first so that flags, bounds and lists from an earlier drag do not leak
            // in. The action starts as standalone allocation until a drag move decides otherwise.
            _material.Reset();
            _material.CurrentAction = AllocateActionType.AllocateAllStandaloneResources;
            List<Kernel.DeviceOutputReferences> DeviceOutRefs;
            // Fills DeviceOutRefs with upstream and downstream counters per device. The loop below
            // decrements these counters in place as resources claim them, so later resources of
            // the same device see less capacity.
            _kernel.CountAllocatedPLink(out DeviceOutRefs);
            // Resources that fit, resources that ran out of capacity, and resources whose type
            // needs no PLink check. The last list keeps the input order and is the list that is
            // finally returned.
            var acceptableAllocatableResources = new List<AllocatableResource>();
            var notAcceptableAllocatableResources = new List<AllocatableResource>();
            var notPLinkResources = new List<AllocatableResource>();
            // Collects every refused resource for ShowWarningAllocatableResourceDlg.
            // PreAllocateByClinkResource appends to it, and the dialog sets it back to null.
            _material.ExceededResources = new List<AllocatableResource>();
            int preAllocateResult = _kernel.PreallocateAllocateableResources(deviceAssets);
            if (preAllocateResult > 0)
            {
                deviceAssets.ForEach(item =>
                {
                    // Each item is first assumed to need no check. It is removed again below if
                    // its type appears in either capacity list.
                    notPLinkResources.Add(item);
                    // These types draw on the device's upstream counter.
                    // BiDirectionalLinkUniversal needs two units and the other listed types need
                    // one.
                    if((item.AllocationType == EAllocationType.RxChoiceLink
                    || item.AllocationType == EAllocationType.RxChoicePort
                    || item.AllocationType == EAllocationType.RxReferenceChoicePort
                    || item.AllocationType == EAllocationType.RxReferenceChoiceLink
                    || item.AllocationType == EAllocationType.RxDeviceReferenceLink
                    || item.AllocationType == EAllocationType.BiDirectionalLinkTelephone
                    || item.AllocationType == EAllocationType.BiDirectionalLinkWireless
                    || item.AllocationType == EAllocationType.BiDirectionalLinkUniversal
                    || item.AllocationType == EAllocationType.Matrix))
                    {
                        notPLinkResources.Remove(item);
                        // Only counter entries whose DeviceID matches are consulted. An item whose
                        // device has no entry ends up in none of the three lists and drops out of
                        // the drag.
                        foreach (var deviceOutRef in DeviceOutRefs)
                        {
                            if (deviceOutRef.DeviceID == item.IDofDevice)
                            {
                                // Example: with UpstreamAvailable at 1, an RxChoicePort is
                                // accepted and the counter drops to 0. With the counter at 1, a
                                // BiDirectionalLinkUniversal is refused because it needs more than
                                // 1.
                                if (deviceOutRef.UpstreamAvailable > 0 && item.AllocationType != EAllocationType.BiDirectionalLinkUniversal)
                                {
                                    if (!acceptableAllocatableResources.Contains(item))
                                    {
                                        acceptableAllocatableResources.Add(item);
                                    }
                                    deviceOutRef.UpstreamAvailable--;
                                }
                                else if (deviceOutRef.UpstreamAvailable > 1 && item.AllocationType == EAllocationType.BiDirectionalLinkUniversal)
                                {
                                    if (!acceptableAllocatableResources.Contains(item))
                                    {
                                        acceptableAllocatableResources.Add(item);
                                    }
                                    deviceOutRef.UpstreamAvailable -= 2;
                                }
                                else
                                {
                                    if (!notAcceptableAllocatableResources.Contains(item))
                                    {
                                        notAcceptableAllocatableResources.Add(item);
                                    }
                                    if (!(_material.ExceededResources.Contains(item)))
                                    {
                                        _material.ExceededResources.Add(item);
                                    }
                                }
                            }
                        }
                    }
                    // These types draw on the downstream counter. Several types appear in both
                    // lists, such as RxChoiceLink, BiDirectionalLinkWireless and
                    // BiDirectionalLinkUniversal, so one resource can use an upstream and a
                    // downstream unit. Failing either side marks it not acceptable.
                    if((item.AllocationType == EAllocationType.RxChoiceLink
                    || item.AllocationType == EAllocationType.RxChoicePort
                    || item.AllocationType == EAllocationType.RxReferenceChoicePort
                    || item.AllocationType == EAllocationType.RxReferenceChoiceLink
                    || item.AllocationType == EAllocationType.RxDeviceReferenceLink
                    || item.AllocationType == EAllocationType.BiDirectionalLinkWireless
                    || item.AllocationType == EAllocationType.BiDirectionalLinkUniversal
                    || item.AllocationType == EAllocationType.TxChoiceLink
                    || item.AllocationType == EAllocationType.TxChoicePort
                    || item.AllocationType == EAllocationType.TxReferenceChoicePort
                    || item.AllocationType == EAllocationType.TxReferenceChoiceLink))
                    {
                        notPLinkResources.Remove(item);
                        foreach (var deviceOutRef in DeviceOutRefs)
                        {
                            if (deviceOutRef.DeviceID == item.IDofDevice)
                            {
                                if (deviceOutRef.DownstreamAvailable > 0)
                                {
                                    if (!acceptableAllocatableResources.Contains(item))
                                    {
                                        acceptableAllocatableResources.Add(item);
                                    }
                                    deviceOutRef.DownstreamAvailable--;
                                }
                                else
                                {
                                    if (!notAcceptableAllocatableResources.Contains(item))
                                    {
                                        notAcceptableAllocatableResources.Add(item);
                                    }
                                    if (!(_material.ExceededResources.Contains(item)))
                                    {
                                        _material.ExceededResources.Add(item);
                                    }
                                }
                            }
                        }

                    }
                });
                // Removes anything refused on either side. A resource accepted upstream but
                // refused downstream is therefore excluded.
                acceptableAllocatableResources = acceptableAllocatableResources.Where(item => !notAcceptableAllocatableResources.Contains(item)).ToList();
                // Accepted link resources are re-inserted into the plain list in the order given
                // by AllocationTypeInOrder: each goes before the first plain resource whose type
                // sits later in that order. If no such resource exists, the item is appended at
                // the end.
                foreach (var acceptableAllocatableResource in acceptableAllocatableResources)
                {
                    //to add back the RxChoiceLink at the position before rest of plink field
                    int index = _material.AllocationTypeInOrder.IndexOf(acceptableAllocatableResource.AllocationType);
                    // If the type is missing from AllocationTypeInOrder, IndexOf gives -1 and the
                    // range is empty, so the item goes before the first plain resource. Example:
                    // with order [A, B, C], an accepted B has range [A, B] and is inserted before
                    // the first plain resource of type C.
                    List<EAllocationType> ListbeforecurrentAllocationType = _material.AllocationTypeInOrder.GetRange(0, index + 1);
                    foreach (var item in notPLinkResources.ToList())
                    {
                        if (!ListbeforecurrentAllocationType.Contains(item.AllocationType))
                        {
                            int indexofItem = notPLinkResources.IndexOf(item);
                            notPLinkResources.Insert(indexofItem, acceptableAllocatableResource);
                            break;
                        }
                    }
                    // No plain resource had a later type, so the accepted item goes to the end.
                    if (!notPLinkResources.Contains(acceptableAllocatableResource))
                    {
                        notPLinkResources.Add(acceptableAllocatableResource);
                    }
                }
                // The merged, ordered list replaces the accepted list and is what the Clink check
                // receives.
                acceptableAllocatableResources = notPLinkResources;


                //here to check whether Clink can be managed
                if (acceptableAllocatableResources.Any())
                {
                    PreAllocateByClinkResource(acceptableAllocatableResources, onDragingCanvas);
                }
                else
                {
                    _material.IsValidAllocationInKernel = false;
                }
            }
            else if (preAllocateResult == 0)
            {
                // A zero result bypasses capacity filtering, so the full dragged list goes
                // straight to layout construction.
                PreAllocate(deviceAssets, onDragingCanvas);
            }
            else
            {
                // A negative kernel result invalidates the drag without recording any refused
                // resources.
                _material.IsValidAllocationInKernel = false;
            }
        }

        /// <summary>
        /// Second filter. It asks the kernel again with the reduced list, then admits
        /// Clink-consuming resources while the already allocated Clink count plus the Clinks
        /// proposed so far stays under 150.
        /// </summary>
        private void PreAllocateByClinkResource(List<AllocatableResource> deviceAssets, UIElement onDragingCanvas)
        {
            int preAllocateResult = _kernel.PreallocateAllocateableResources(deviceAssets);
            if (preAllocateResult > 0)
            {
                int allocatedCLinkCount = _kernel.GetAllocatedCLinkCount();
                var acceptableAllocatableResources = new List<AllocatableResource>();
                var proposedAllocationCount = 0; //assumes only one Clink per bi-directional portion
                deviceAssets.ForEach(item =>
                {
                    // Resources that need no Clink are always admitted and do not add to the
                    // running total.
                    int clinkRequired = Utahsystem.GetClinkRequirementPerAllocationType(item.AllocationType);
                    if(clinkRequired == 0)
                    {
                        acceptableAllocatableResources.Add(item);
                    } else 
                    {
                        // The check runs before adding, so a resource needing two can push the
                        // total past the limit. Example: with 148 allocated, the first one-Clink
                        // resource passes (148 < 150, total 1) and the second passes (149 < 150,
                        // total 2). A third is refused because 150 is not under 150.
                        if (150 > (proposedAllocationCount + allocatedCLinkCount))
                        { 
                            acceptableAllocatableResources.Add(item);
                            proposedAllocationCount += clinkRequired;
                        } else
                        {
                            // Refused resources are appended to the list that PreAllocate created
                            // for this drag.
                            _material.ExceededResources.Add(item);
                        }
                    } 
                });

                // Only the admitted resources are carried into layout construction; refused ones
                // stay out of AllocatingResources.
                if (acceptableAllocatableResources.Count > 0)
                {
                    PreAllocate(acceptableAllocatableResources, onDragingCanvas);
                }
                else
                {
                    _material.IsValidAllocationInKernel = false;
                    // Setting ExceededResources to null here means the warning dialog lists
                    // nothing for a drag in which every resource was refused.
                    _material.ExceededResources = null;
                }
            }
            else if (preAllocateResult == 0)
            {
                // Zero on the second query skips the Clink check and uses the list as received.
                PreAllocate(deviceAssets, onDragingCanvas);
            }
            else
            {
                _material.IsValidAllocationInKernel = false;
            }
        }


        /// <summary>
        /// Builds every cache a drag needs. Order matters: the grouping step sets the group bounds
        /// and may set HasTxAllocationType, and the channel step sets the channel and second-column
        /// bounds. GenerateDropShadowCache reads both, and the overlap cache depends on
        /// IsAllocatingColoredBox.
        /// </summary>
        private void PreAllocate(List<AllocatableResource> deviceAssets, UIElement onDragingCanvas)
        {
            // A new list is made, so a later RemoveAll of cameras changes only the material's
            // copy.
            _material.AllocatingResources = new List<AllocatableResource>(deviceAssets);
            _material.IsValidAllocationInKernel = true;
            // The location stays invalid until the first OnPreallocating call checks it.
            _material.IsValidLocation = false;
            _material.BaseRoutableType = CalculateBaseRoutableType(deviceAssets);
            _material.IsAllocatingColoredBox = DetectAllocatingColoredBox(deviceAssets);

            ConstructPredictedMaterialForGrouping();
            ConstructPredictedMaterialForChannel();

            GenerateDropShadowCache(onDragingCanvas);
            // A colored box collides only with movable colored boxes, and everything else collides
            // only with movable non-box nodes.
            GenerateOverlapCache(_material.IsAllocatingColoredBox);
            // Turned off again in EndAllocate.
            TurnIntersectMode(true);
        }

        /// <summary>
        /// After a drag, lists the refused resources by hardware address. It does nothing when the
        /// material or ExceededResources is null or the list is empty.
        /// </summary>
        internal void ShowWarningAllocatableResourceDlg()
        {
            if (_material != null && _material.ExceededResources != null && _material.ExceededResources.Any())
            {
                RequestChangeMouseCursorCallback?.Invoke(CursorState.Normal);
                var message = new StringBuilder();
                message.AppendLine(CommonResources.Properties.Resources.WarningAllocatedMessage);
                message.AppendLine();
                _material.ExceededResources.ForEach(resoure =>
                {
                    message.AppendLine(resoure.HardwareAddressString);
                });
                AllocationMeterErrorDLG allocationMeterErrorDLG = new AllocationMeterErrorDLG(message.ToString(), CommonResources.Properties.Resources.WarningAllocatedTitle);
                // Height grows by 20 per listed resource from 200 and is capped at 700. For
                // example, 10 resources give 400, and 25 or more give 700.
                int height = 200 + _material.ExceededResources.Count() * 20;
                allocationMeterErrorDLG.Height = height > 700 ? 700 : height;
                allocationMeterErrorDLG.Owner = Application.Current.MainWindow;
                allocationMeterErrorDLG.ShowDialog();
                // Cleared so the same list is not shown again after a later call.
                _material.ExceededResources = null;
            }
        }

        /// <summary>
        /// Returns the one routable type of the whole drag when all resources convert to a single
        /// distinct type that is known and supports routing groups. A mix, an empty list or an
        /// unsupported type gives Unknown, and Unknown stops a grouping drag from joining an
        /// existing group or channel.
        /// </summary>
        private ERoutableType CalculateBaseRoutableType(List<AllocatableResource> deviceAssets)
        {
            var routableTypes = new List<ERoutableType>();
            foreach (var res in deviceAssets)
            {
                var allocationType = res.AllocationType;
                routableTypes.AddRange(allocationType.ConvertToRoutableTypes());
            }
            var types = routableTypes.Distinct();
            if (types.Count() == 1 && types.First() != ERoutableType.Unknown && types.First().IsRoutingGroupSupported())
            {
                return types.First();
            }
            return ERoutableType.Unknown;

        }

        /// <summary>
        /// A colored-box drag is recognised only when exactly one ColoredBox resource
        /// is being placed.
        /// </summary>
        private bool DetectAllocatingColoredBox(List<AllocatableResource> deviceAssets)
        {
            if (deviceAssets.Count == 1 && deviceAssets.First().AllocationType == EAllocationType.ColoredBox)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets collision mode on every node; turned on when a drag starts and off in EndAllocate.
        /// </summary>
        private void TurnIntersectMode(bool isOn)
        {
            foreach (var node in _compositeNode.GetAllNodes())
            {
                node.IsOnCollisionMode = isOn;
            }
        }

        /// <summary>
        /// Rebuilds the quadtree for the current drag. Nodes that cannot move are never inserted,
        /// so they never block a drop.
        /// </summary>
        private void GenerateOverlapCache(bool isAllocatingColorBox)
        {
            // Covers 0 to 12000 on both axes. Nodes go in by their margin bound, so overlap tests
            // include margins.
            _quadtreeChannel = new QuadTree<IFlowItem>
            {
                Bounds = new Rect(0, 0, 12000, 12000)
            };

            if (isAllocatingColorBox)
            {
                foreach (var node in _compositeNode.GetAllNodes())
                {
                    if (node.CanMove && node.IsColoredBox())
                    {
                        _quadtreeChannel.Insert(node, node.MarginBound);
                    }
                }
            }
            else
            {
                foreach (var node in _compositeNode.GetAllNodes())
                {
                    if (node.CanMove && !node.IsColoredBox())
                    {
                        _quadtreeChannel.Insert(node, node.MarginBound);
                    }
                }
            }
            
        }

        #region Generate grouping drop shadow cache

        /// <summary>
        /// Both shadows of each pair start hidden. UpdateDropShadow and UpdateSecondDropShadow make
        /// one of each pair visible depending on IsGrouping.
        /// </summary>
        private void GenerateDropShadowCache(UIElement onDragingCanvas)
        {
            _fullObjectDropShadowCache = _dropShadowHelper.CreateDropShadow(onDragingCanvas, _material.ReservedChannelBound);
            _groupDropShadowCache = _dropShadowHelper.CreateDropShadow(onDragingCanvas, _material.ReservedGroupBound);

            _fullObjectDropShadowCache.Visibility = Visibility.Hidden;
            _groupDropShadowCache.Visibility = Visibility.Hidden;

            // The second pair exists only when a Tx type is being dragged; their bounds come from
            // the second-column values computed earlier.
            if (_material.HasTxAllocationType)
            {
                _secondFullObjectDropShadowCache = _dropShadowHelper.CreateDropShadow(onDragingCanvas, _material.SecondReservedChannelBound);
                _secondGroupDropShadowCache = _dropShadowHelper.CreateDropShadow(onDragingCanvas, _material.SecondReservedGroupBound);

                _secondFullObjectDropShadowCache.Visibility = Visibility.Hidden;
                _secondGroupDropShadowCache.Visibility = Visibility.Hidden;
            }
        }
        #endregion

        #region Construct data for channel
        /// <summary>
        /// Splits the drag's routable types into a first column of non-Tx types and a second column
        /// of Tx types. It then computes default bounds at BasePosition and sets
        /// HasTxAllocationType when any Tx type is present.
        /// </summary>
        private void ConstructPredictedMaterialForChannel()
        {
            var firstAllocatedRoutableColumn = new List<ERoutableType>();
            var secondAllocatedRoutableColumn = new List<ERoutableType>();
            GetPreallocatedRoutableTypes().ForEach(routeType =>
            {
                if (FVAllocationResourceTypeRelationship.TxRoutableType.Contains(routeType))
                {
                    _material.HasTxAllocationType = true;
                    secondAllocatedRoutableColumn.Add(routeType);
                }
                else
                {
                    firstAllocatedRoutableColumn.Add(routeType);
                    // This grouped type is added twice, so the first-column bound is computed as
                    // if two entries were present.
                    if (routeType == ERoutableType.GroupedAmxAndDante)
                    {
                        firstAllocatedRoutableColumn.Add(routeType);
                    }
                }
            });

            ObjectBound bound = _objectBoundHelper.CalculateChannelDefaultBound(firstAllocatedRoutableColumn, _material.BasePosition, 10, 0, _material.IsAllocatingColoredBox);
            _material.ReservedChannelBound = bound;
            if (_material.HasTxAllocationType)
            {
                // The vertical offset of the second column equals the height of the first-column
                // entries that come before the Rx type paired with the first Tx type. If that Rx
                // type is first, or is not found (IndexOf gives -1), there is no vertical offset.
                int index = firstAllocatedRoutableColumn.IndexOf(FVAllocationResourceTypeRelationship.GetRxRoutableType(secondAllocatedRoutableColumn.FirstOrDefault()));
                var firstBoundForComparisionReason = index <= 0 ? new List<ERoutableType>() : firstAllocatedRoutableColumn.GetRange(0, index);
                ObjectBound boundForComparison = index <= 0 ? new ObjectBound() : _objectBoundHelper.CalculateChannelDefaultBound(firstBoundForComparisionReason, _material.BasePosition, 10, 10, false);
                _material.DifferenceInitialBoundBetweenTwoColumn = boundForComparison;
                // Computed at the same BasePosition as the first column. OnPreallocating places
                // the second shadow to the right and lower using the stored difference bound.
                _material.SecondReservedChannelBound = _objectBoundHelper.CalculateChannelDefaultBound(secondAllocatedRoutableColumn, _material.BasePosition, 10, 0, false);
            }
        }

        /// <summary>
        /// Flattens AllocatingResources into routable types in resource order. It is empty when
        /// AllocatingResources is null, and a null conversion adds nothing.
        /// </summary>
        private List<ERoutableType> GetPreallocatedRoutableTypes()
        {
            List<ERoutableType> preallocatedRoutableTypes = new List<ERoutableType>();
            if (_material.AllocatingResources != null)
            {
                _material.AllocatingResources.Select(item => item.AllocationType).ToList().ForEach(type =>
                {
                    List<ERoutableType> temp = new List<ERoutableType>();
                    // Bluetooth and wireless bidirectional links are converted twice, so each
                    // contributes its routable types twice.
                    if (type == EAllocationType.BiDirectionalLinkBluetooth || type == EAllocationType.BiDirectionalLinkWireless)
                    {
                        for (int count = 0; count <= 1; count++)
                        {
                            temp.AddRange(type.ConvertToRoutableTypes());
                        }
                    }
                    else
                    {
                        temp = type.ConvertToRoutableTypes();
                    }

                    if (temp != null)
                    {
                        preallocatedRoutableTypes.AddRange(temp);
                    }

                });
            }
            return preallocatedRoutableTypes;
        }
        #endregion

        #region Construct data for grouping
        /// <summary>
        /// Predicts the layout of a grouping drop. A routable type with more resources than its
        /// threshold, and with group support, gets one group bound and is recorded in
        /// PreallocatedRoutableGroups with an empty ID. Otherwise each resource gets its own bound.
        /// Tx types go to the second column and the rest to the first.
        /// </summary>
        private void ConstructPredictedMaterialForGrouping()
        {
            Dictionary<EAllocationType, List<AllocatableResource>> resourceByAllocationType = GroupResourceByAllocationType(_material.AllocatingResources);
            if (resourceByAllocationType.Count > 0)
            {
                var boundsInFirstColumn = new List<ObjectBound>();
                var boundsInSecondColumn = new List<ObjectBound>();
                var boundsInFirstColumnForComparisionReason = new List<ObjectBound>();

                bool isNextToFirstColumn = false;
                foreach (var routableGroupType in GroupResourceByRoutableType(resourceByAllocationType))
                {
                    int allocationCount = 0;
                    // These grouped types need more than two entries to form a group, and all
                    // others more than one. Example: a GroupedTelephone list with three entries
                    // gives one group bound, while a list with two gives two single bounds.
                    if (routableGroupType.Key == ERoutableType.GroupedAmxAndDante || routableGroupType.Key == ERoutableType.GroupedBluetooth
                        || routableGroupType.Key == ERoutableType.GroupedTelephone || routableGroupType.Key == ERoutableType.GroupedWireless
                        || routableGroupType.Key == ERoutableType.GroupedCoBraNet)
                    {
                        allocationCount = 2;
                    }
                    else
                    {
                        allocationCount = 1;
                    }
                    // Entry counts come from GroupResourceByRoutableType, where some resources are
                    // listed more than once, so this count can exceed the number of dragged
                    // resources.
                    if (routableGroupType.Value.Count > allocationCount && routableGroupType.Key.IsRoutingGroupSupported())
                    {
                        ObjectBound boundGroupObject = _objectBoundHelper.GetDefaultBound(routableGroupType.Key, true);

                        if (FVAllocationResourceTypeRelationship.TxRoutableType.Contains(routableGroupType.Key))
                        {
                            _material.HasTxAllocationType = true;
                            boundsInSecondColumn.Add(boundGroupObject);
                        }
                        else
                        {
                            if (!isNextToFirstColumn && FVAllocationResourceTypeRelationship.RxRoutableType.Contains(routableGroupType.Key))
                            {
                                // A snapshot of the first-column bounds taken just before the
                                // first Rx type is added. Its height later sets how far down the
                                // second column starts when grouping.
                                boundsInFirstColumnForComparisionReason = boundsInFirstColumn.ToList();
                                isNextToFirstColumn = true;
                            }
                            boundsInFirstColumn.Add(boundGroupObject);
                        }
                        // An empty ID marks a group that still has to be created.
                        // SaveRoutingGroupID or RefineGroupTypeForAllocate fills it in later.
                        _material.PreallocatedRoutableGroups.Add(routableGroupType.Key, string.Empty);
                    }
                    else
                    {
                        foreach (var item in routableGroupType.Value)
                        {
                            ObjectBound boundObject = new ObjectBound();
                            if (item.AllocationType == EAllocationType.ColoredBox)
                            {
                                boundObject = _objectBoundHelper.GetDefaultColoredBoxBound();
                            }
                            else
                            {
                                boundObject = _objectBoundHelper.GetDefaultBound(routableGroupType.Key);
                            }

                            if (FVAllocationResourceTypeRelationship.TxRoutableType.Contains(routableGroupType.Key))
                            {
                                _material.HasTxAllocationType = true;
                                boundsInSecondColumn.Add(boundObject);
                            }
                            else
                            {
                                if (!isNextToFirstColumn && FVAllocationResourceTypeRelationship.RxRoutableType.Contains(routableGroupType.Key))
                                {
                                    boundsInFirstColumnForComparisionReason = boundsInFirstColumn.ToList();
                                    isNextToFirstColumn = true;
                                }
                                boundsInFirstColumn.Add(boundObject);
                            }
                        }
                    }
                }

                // Tiles the collected bounds from BasePosition and stores their enclosing bound as
                // the reserved group area.
                _objectBoundHelper.TileObjectBounds(ref boundsInFirstColumn, _material.BasePosition, 10);
                ObjectBound firstGroupBound = _objectBoundHelper.CalculateBound(boundsInFirstColumn, 0);
                _material.ReservedGroupBound = firstGroupBound;

                if (_material.HasTxAllocationType)
                {
                    _objectBoundHelper.TileObjectBounds(ref boundsInSecondColumn, _material.BasePosition, 10);
                    ObjectBound secondGroupBound = _objectBoundHelper.CalculateBound(boundsInSecondColumn, 0);
                    _material.SecondReservedGroupBound = secondGroupBound;

                    _objectBoundHelper.TileObjectBounds(ref boundsInFirstColumnForComparisionReason, _material.BasePosition, 10);
                    // An empty snapshot means no first-column bound came before the first Rx type,
                    // so the second column starts with no vertical offset.
                    _material.DifferenceInitialGroundBoundBetweenTwoColumn = boundsInFirstColumnForComparisionReason.Count == 0
                        ? ObjectBound.Defaut
                        : _objectBoundHelper.CalculateBound(boundsInFirstColumnForComparisionReason, 10);
                }
            }
            else
            {
                // Reached only when AllocatingResources is empty; both group areas fall back to
                // the default bound.
                _material.ReservedGroupBound = ObjectBound.Defaut;
                _material.SecondReservedGroupBound = ObjectBound.Defaut;
            }

        }

        /// <summary>
        /// Rekeys the resources by routable type, listing a resource under every type its
        /// allocation type converts to. The repeat counts feed the group thresholds above.
        /// </summary>
        private Dictionary<ERoutableType, List<AllocatableResource>> GroupResourceByRoutableType(Dictionary<EAllocationType, List<AllocatableResource>> resourceByAllocationType)
        {
            Dictionary<ERoutableType, List<AllocatableResource>> resourceByManagedRoutable = new Dictionary<ERoutableType, List<AllocatableResource>>();
            foreach (var item in resourceByAllocationType)
            {
                var allocationType = item.Key;
                var resources = item.Value;
                List<ERoutableType> temp = new List<ERoutableType>();
                // Bluetooth and wireless link types are converted twice, so their resources are
                // added twice per type. Example: two BiDirectionalLinkWireless resources that
                // convert to one type T give four entries under T.
                if (allocationType == EAllocationType.BiDirectionalLinkBluetooth || allocationType == EAllocationType.BiDirectionalLinkWireless)
                {
                    for (int count = 0; count <= 1; count++)
                    {
                        temp.AddRange(allocationType.ConvertToRoutableTypes());
                    }
                }
                else
                {
                    temp = allocationType.ConvertToRoutableTypes();
                }
                foreach (var routableType in temp)
                {
                    if (!resourceByManagedRoutable.ContainsKey(routableType))
                    {
                        resourceByManagedRoutable.Add(routableType, new List<AllocatableResource>());
                    }
                    resourceByManagedRoutable[routableType].AddRange(resources);
                    // The same grouped type that the channel column counts twice has its resources
                    // added a second time here.
                    if (routableType == ERoutableType.GroupedAmxAndDante)
                    {
                        resourceByManagedRoutable[routableType].AddRange(resources);
                    }
                }
            }
            return resourceByManagedRoutable;
        }

        /// <summary>
        /// Buckets resources by allocation type, keeping each bucket in input order.
        /// </summary>
        private Dictionary<EAllocationType, List<AllocatableResource>> GroupResourceByAllocationType(List<AllocatableResource> allocatableResources)
        {
            Dictionary<EAllocationType, List<AllocatableResource>> resourceByAllocationType = new Dictionary<EAllocationType, List<AllocatableResource>>();
            foreach (var item in allocatableResources)
            {
                if (!resourceByAllocationType.ContainsKey(item.AllocationType))
                {
                    resourceByAllocationType.Add(item.AllocationType, new List<AllocatableResource>());
                }
                resourceByAllocationType[item.AllocationType].Add(item);
            }
            return resourceByAllocationType;

        }
        #endregion

        /// <summary>
        /// Called on each drag move, and does work only when the kernel accepted the drag. It moves
        /// the first shadow to the pointer, rebases BasePosition on that shadow, places and checks
        /// the second column when there is one, checks the first, and publishes the action. It
        /// returns the material's allocation ability either way.
        /// </summary>
        internal bool OnPreallocating(CustomCanvas mainContentCanvas, Point position)
        {
            if (_material.IsValidAllocationInKernel)
            {

                // Ctrl is read again on every move, so pressing or releasing it during the drag
                // takes effect on the next move.
                _material.IsCtrlPressed = (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control;

                CustomAdorner adorner = UpdateDropShadow(position);

                ExecuteAlignmentLineCallback?.Invoke(mainContentCanvas, adorner.ObjBound.BodyBound, true);

                // BasePosition follows the shadow, so positions computed at drop time start from
                // the last move.
                _material.BasePosition = adorner.ObjBound.Bound.TopLeft;
                bool isValidLocationForSecondColumn = true;
                if (_material.HasTxAllocationType)
                {
                    // Example, not grouping: a first body width of 100 and a second of 60 give 100
                    // - (100 - 60) / 2 = 80. Adding 40 puts the second shadow 120 right of the
                    // pointer. It is lowered by the height of the first-column entries that
                    // precede the paired Rx type.
                    Point secondPoint = new Point(position.X + GetDeltaInitialWidthBetweenTwoColumn(_material.IsGrouping) + 40, position.Y + GetDifferenceInitialBoundBetweenTwoColumn(_material.IsGrouping));
                    CustomAdorner adorner1 = UpdateSecondDropShadow(secondPoint);
                    ExecuteAlignmentLine2Callback?.Invoke(mainContentCanvas, adorner1.ObjBound.BodyBound, true);
                    // The second column is checked first. Because of && below, a failure here
                    // skips the first-column check and the action stays InvalidAllocation.
                    // Otherwise the first column's check runs last and its action wins.
                    isValidLocationForSecondColumn = CheckValidLocationAndUpdateActionType(adorner1.ObjBound.MarginBound, position);
                }

                _material.IsValidLocation = isValidLocationForSecondColumn && CheckValidLocationAndUpdateActionType(adorner.ObjBound.MarginBound, position);

                // Replaces the chosen action with InvalidAllocation when the material reports the
                // allocation as not valid.
                ReviseAllocationTypeWithKernelCondition();
                AllocationStateChanged?.Invoke(this, CurrentAllocateActionType);
            }
            // Returned even when the kernel rejected the drag, so the caller always gets the
            // material's current ability.
            return _material.UpdateAllocatedAbility();
        }


        /// <summary>
        /// The vertical offset of the second column is the margin height of the first-column part
        /// before the paired Rx type. The grouping snapshot is used while grouping.
        /// </summary>
        private double GetDifferenceInitialBoundBetweenTwoColumn(bool isGrouping = false)
        {
            if (isGrouping)
            {
                return _material.DifferenceInitialGroundBoundBetweenTwoColumn.MarginBound.Height;
            }
            else
            {
                return _material.DifferenceInitialBoundBetweenTwoColumn.MarginBound.Height;
            }
        }

        /// <summary>
        /// Returns the first column's body width minus half the difference to the second column's
        /// channel body width. The first-column width comes from the group bound while grouping and
        /// from the channel bound otherwise.
        /// </summary>
        private double GetDeltaInitialWidthBetweenTwoColumn(bool isGrouping = false)
        {
            if (isGrouping)
            {
                return _material.ReservedGroupBound.BodyBound.Width - (_material.ReservedGroupBound.BodyBound.Width - _material.SecondReservedChannelBound.BodyBound.Width) / 2;
            }
            else
            {
                return _material.ReservedChannelBound.BodyBound.Width - (_material.ReservedChannelBound.BodyBound.Width - _material.SecondReservedChannelBound.BodyBound.Width) / 2;
            }
        }

        /// <summary>
        /// Recomputes ability and forces InvalidAllocation when it is false; a true result leaves
        /// the action from the location check unchanged.
        /// </summary>
        private void ReviseAllocationTypeWithKernelCondition()
        {
            _material.UpdateAllocatedAbility();
            if (_material.IsValidAllocation == false)
            {
                _material.CurrentAction = AllocateActionType.InvalidAllocation;
            }
        }

        /// <summary>
        /// Reports whether the bound, nudged up by 0.7 or down by 1, overlaps nothing in the
        /// quadtree, borders excluded.
        /// </summary>
        private bool IsValidWithChannelsUpperOrLower(Rect bound, bool isUpper)
        {
            if (isUpper)
            {
               // Rect is a struct, so this shift changes only the local copy and not the caller's
               // rectangle.
               bound.Y -= 0.7;
            }
            else
            {
               bound.Y += 1;
            }

            return !OverlappingHelper.IsOverlappingExcludingBorder(bound, _quadtreeChannel);
        }

        /// <summary>
        /// Decides whether one column's margin bound is a valid drop. As a side effect it sets
        /// CurrentAction, TargetGroup and TargetChannel, so the last call in OnPreallocating
        /// determines them.
        /// </summary>
        private bool CheckValidLocationAndUpdateActionType(Rect bound, Point point)
        {
            bool isValidLocation;

            // With the grid hidden, the bound must be free both shifted up and shifted down. With
            // the grid shown, one plain overlap test is used.
            if(!FlowConfigManager.Instance.ActiveConfigSession.IsShowingGrid)
            {
                isValidLocation = IsValidWithChannelsUpperOrLower(bound, true) && IsValidWithChannelsUpperOrLower(bound, false);
            }
            else
            {
                isValidLocation = !OverlappingHelper.IsOverlappingExcludingBorder(bound, _quadtreeChannel);
            }          

            if (!isValidLocation)
            {
                // On overlap, only a grouping drag can still be valid, by joining what lies under
                // the pointer.
                if (_material.IsGrouping)
                {
                    // A zero-size rectangle at the pointer finds only the nodes directly under it.
                    var itemRoutes = _quadtreeChannel.GetNodesInside(new Rect(point, point));

                    // With a known base type, the first node under the pointer that qualifies
                    // becomes the target. If none qualifies, the method falls through to the
                    // invalid result at the end.
                    if (_material.BaseRoutableType != ERoutableType.Unknown)
                    {
                        foreach (var itemRoute in itemRoutes)
                        {
                            // A group qualifies when its routable type is Unknown or matches the
                            // base type, and a channel qualifies only when its type matches
                            // exactly.
                            if (itemRoute is FlowLazyRoutingGroup group)
                            {

                                //      1. the group routableType needs to be same with bae one.
                                //        or the routableType needs to be unroutable.
                                if (itemRoute.RoutableType != ERoutableType.Unknown
                                    && itemRoute.RoutableType != _material.BaseRoutableType)
                                {
                                    continue;
                                }
                                _material.CurrentAction = AllocateActionType.AllocateAndGroupToAllocatedGroup;
                                _material.TargetGroup = group;
                                return true;
                            }
                            else if (itemRoute is FlowLazyChannel fChannel
                                && itemRoute.RoutableType == _material.BaseRoutableType)
                            {
                                _material.CurrentAction = AllocateActionType.AllocateAndGroupToAllocatedChannel;
                                _material.TargetChannel = fChannel;
                                return true;
                            }
                        }
                    }
                    else if (_material.BaseRoutableType == ERoutableType.Unknown && _material.IsAllocatingColoredBox)
                    {
                        // Colored-box drag: the boxes inside the whole bound are checked. The drop
                        // is refused if any has an area of 200 x 200 = 40000, for example a 100 by
                        // 400 box. Otherwise it is accepted with the action
                        // AllocateGroupFromAllocatedChannels, because IsGrouping holds in this
                        // branch.
                        itemRoutes = _quadtreeChannel.GetNodesInside(bound);
                        _material.CurrentAction = _material.IsGrouping ? AllocateActionType.AllocateGroupFromAllocatedChannels : AllocateActionType.AllocateByGrouping;
                        _material.TargetGroup = null;
                        _material.TargetChannel = null;

                        foreach (var itemRoute in itemRoutes)
                        {
                            if (itemRoute is FlowLazyColoredBox channel)
                            {
                                double COLORED_BOX_WIDTH = 200.0;
                                double COLORED_BOX_HEIGHT = 200.0;
                                // Only the product of width and height is compared, so the shape
                                // of the box does not matter.
                                if ((channel.BoxWidth * channel.BoxHeight) == (COLORED_BOX_WIDTH * COLORED_BOX_HEIGHT))
                                {
                                    _material.CurrentAction = AllocateActionType.InvalidAllocation;
                                    return false;
                                }
                            }
                        }
                        return true;
                    }
                }
            }
            else
            {
                // No overlap: a grouping drag of more than one resource creates a new group from
                // the placed channels, and anything else uses AllocateByGrouping.
                _material.CurrentAction = (_material.IsGrouping && (_material.AllocatingResources.Count > 1)) ? AllocateActionType.AllocateGroupFromAllocatedChannels : AllocateActionType.AllocateByGrouping;
                // The bound must still lie fully inside 0 to MAIN_CONTENT_SIZE on both axes.
                // Otherwise it falls through to invalid.
                if (bound.Bottom <= FlowStyle.MAIN_CONTENT_SIZE && bound.Right <= FlowStyle.MAIN_CONTENT_SIZE && bound.Left >= 0 && bound.Top >= 0)
                {
                    _material.TargetGroup = null;
                    _material.TargetChannel = null;

                    return true;
                }
            }
            // Common exit for every refused case; targets are cleared so a stale target from an
            // earlier move is never used.
            _material.CurrentAction = AllocateActionType.InvalidAllocation;
            _material.TargetGroup = null;
            _material.TargetChannel = null;
            return false;
        }

        private Point GetCorrectPosition(Point position, Rect marginBound, double leftSideWidth)
        {
            var x = position.X - (marginBound.Width / 2) + leftSideWidth;
            var y = position.Y;
            return new Point(x, y);
        }

        #region Update Shadow Config
        /// <summary>
        /// Both shadows are moved each time, so toggling IsGrouping during the drag shows the right
        /// one at the current spot. It returns the visible one, whose bounds the caller checks.
        /// </summary>
        private CustomAdorner UpdateDropShadow(Point position)
        {
            _dropShadowHelper.MoveChannelDropShadow(_fullObjectDropShadowCache, position, _ratio);
            _dropShadowHelper.MoveChannelDropShadow(_groupDropShadowCache, position, _ratio);
            if (_material.IsGrouping)
            {
                _groupDropShadowCache.Visibility = Visibility.Visible;
                _fullObjectDropShadowCache.Visibility = Visibility.Hidden;
                return _groupDropShadowCache;
            }
            else
            {
                _fullObjectDropShadowCache.Visibility = Visibility.Visible;
                _groupDropShadowCache.Visibility = Visibility.Hidden;
                return _fullObjectDropShadowCache;
            }
        }

        /// <summary>
        /// Same as UpdateDropShadow for the second column. It must be called only when the second
        /// adorners exist, that is, when HasTxAllocationType is set.
        /// </summary>
        private CustomAdorner UpdateSecondDropShadow(Point position)
        {
            _dropShadowHelper.MoveChannelDropShadow(_secondFullObjectDropShadowCache, position, _ratio);
            _dropShadowHelper.MoveChannelDropShadow(_secondGroupDropShadowCache, position, _ratio);
            if (_material.IsGrouping)
            {
                _secondFullObjectDropShadowCache.Visibility = Visibility.Hidden;
                _secondGroupDropShadowCache.Visibility = Visibility.Visible;
                return _secondGroupDropShadowCache;
            }
            else
            {
                _secondFullObjectDropShadowCache.Visibility = Visibility.Visible;
                _secondGroupDropShadowCache.Visibility = Visibility.Hidden;
                return _secondFullObjectDropShadowCache;
            }
        }
        #endregion

        /// <summary>
        /// Edits the device and gating-group assignment of cameras that are already placed. Each
        /// dialog row is matched to a camera by stack ID. The kernel update runs when the device
        /// changes or a gating-group switch is not declined, and EndAllocate always runs
        /// afterwards.
        /// </summary>
        internal void CameraAssignDialog(IList<FlowLazyCamera> cameras, FlowLazyCamera selectedCamera = null)
        {
            // An empty list returns before the try block, so EndAllocate does not run in that
            // case.
            if (!cameras.Any()) { return; }

            if (selectedCamera == null)
            {
                selectedCamera = cameras.First();
            }
            bool stateChanged = true;
            bool hasGGChanged = true;
            try
            {
                var cameraAssignDialog = new CameraAssignmentDialog()
                {
                    Owner = Application.Current.MainWindow
                };


                var cameraStackRelationship = new Dictionary<string, uint>();
                foreach (var camera in cameras)
                {
                    // The cameras are keyed by hardware address, so two cameras with the same
                    // address make Add throw.
                    cameraStackRelationship.Add(camera.HardwareAddress, camera.ID);
                }

                var camerasModel = new CameraAssignmentDialogModel(cameraStackRelationship, _kernel.GetAllDevicesByStackOrder(), _room.GetAllGatingGroups());

                var cameraAssignViewModel = new CameraAssignmentDialogVM(cameraAssignDialog, camerasModel, _kernel, _EditMode);

                // First throws if no dialog row carries the selected camera's ID.
                cameraAssignViewModel.SelectedCamera = cameraAssignViewModel.Cameras.First(x => x.CameraStackId == selectedCamera.ID);
                cameraAssignViewModel.SelectedCameraListIndex = cameraAssignViewModel.Cameras.IndexOf(cameraAssignViewModel.SelectedCamera);
                
                cameraAssignDialog.DataContext = cameraAssignViewModel;
                // Only an OK result applies changes. Any other result removes camera resources
                // from the current material.
                if (cameraAssignDialog.ShowDialog() == true)
                {
                    var allCameras = cameraAssignViewModel.Cameras.ToList();
                    foreach (var item in allCameras)
                    {
                        var camera = cameras.FirstOrDefault(x => x.ID == item.CameraStackId);

                        if (camera != null)
                        {
                            bool changeDevice = false;
                            stateChanged = true;
                            hasGGChanged = true;

                            // stateChanged starts true for each camera and is only cleared by
                            // the checks below for that camera.
                            if (item.GatingGroupID == 0 && item.DeviceID == 0)
                            {
                                stateChanged = false;
                            }
                            else if (item.DeviceID == 0 && item.GatingGroupID != 0)
                            {
                                // Device cleared and group set: the state counts as changed only
                                // when the group differs from the camera's current one.
                                if (camera.CameraProps.GatingGroupID == item.GatingGroupID)
                                {
                                    stateChanged = false;
                                }
                                // Moving between two different non-zero groups asks for
                                // confirmation when truth configs are attached. On Yes, the truth
                                // configs of the camera's AssignedGatingGroupID are removed before
                                // the update.
                                if (camera.CameraProps.GatingGroupID != 0 && item.GatingGroupID != 0 && camera.CameraProps.GatingGroupID != item.GatingGroupID)
                                {
                                    hasGGChanged = CameraChangeAssignGGPrompt(camera);
                                    if (hasGGChanged)
                                    {
                                        _kernel.RemoveGatingGroupAssociatedTruthConfigs(camera.AssignedGatingGroupID);

                                    }
                                }
                            }
                            else if (item.GatingGroupID == 0 && item.DeviceID != 0)
                            {
                                // Group cleared and device set: always treated as a device change,
                                // even when the device is unchanged.
                                stateChanged = false;
                                changeDevice = true;
                            }
                            else
                            {
                                // Both set: the device flag follows a real device difference, and
                                // the group rules are the same as in the device-cleared branch.
                                if (camera.CameraProps.GatingGroupID == item.GatingGroupID)
                                {
                                    stateChanged = false;
                                }
                                if (camera.CameraProps.DeviceID != item.DeviceID)
                                {
                                    changeDevice = true;
                                }
                                if (camera.CameraProps.GatingGroupID != 0 && item.GatingGroupID != 0 && camera.CameraProps.GatingGroupID != item.GatingGroupID)
                                {
                                    hasGGChanged = CameraChangeAssignGGPrompt(camera);
                                    if (hasGGChanged)
                                    {
                                        _kernel.RemoveGatingGroupAssociatedTruthConfigs(camera.AssignedGatingGroupID);

                                    }
                                }
                            }
                            // hasGGChanged starts true, so a camera is updated unless the user
                            // declined the gating-group switch. It is reset for each camera.
                            if (hasGGChanged || changeDevice)
                            {
                                _kernel.UpdateCameraProps(camera.ID, item.DeviceID, item.GatingGroupID, camera.CameraProps.IsClearoneCamera, changeDevice, stateChanged, true);
                            }
                        }
                    }
                }
                else
                {
                    if (_material.AllocatingResources != null)
                    {
                        _material.AllocatingResources.RemoveAll(ar => ar.AllocationType == EAllocationType.Camera);
                    }
                }
                cameraAssignViewModel.Dispose();
            }
            finally
            {
                EndAllocate();
            }
        }

        /// <summary>
        /// Returns true without asking unless the node is a camera with truth configs attached. In
        /// that case only a Yes answer returns true.
        /// </summary>
        private bool CameraChangeAssignGGPrompt(IFlowItem node)
        {
            if(node is FlowLazyCamera && _kernel.AreTruthConfigsAssoicatedWithCamera(node.ID))
            {
                if(C1MessageBox.Show(String.Format(Common.Properties.Resources.CameraGatingGroupSwitchWarning + " \n" + Common.Properties.Resources.ContinueStr + "?", ReflectionHelpers.GetDisplayName(node)), Common.Properties.Resources.Warning, MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Commits the drag, and only when the material reports a valid allocation. It may ask for
        /// a section and for camera assignments, then creates groups by action type, then allocates
        /// routing-group resources and the rest. Every return path, including an early one, runs
        /// EndAllocate through finally.
        /// </summary>
        internal void Allocate(PhysicalRoom room, Subroom subroom, AudioConfiguration config, Kernel kernel, bool allocatingUsingContextMenu)
        {
            try
            {
                if (_material.IsValidAllocation != true)
                {
                    return;
                }
                List<AllocatableResource> allAllocatingResources = _material.AllocatingResources;
                // Routing groups always go to the subroom that was dropped on; all other
                // resources go to the chosen section.
                List<AllocatableResource> coBRaNetResources = allAllocatingResources.Where(res => res.AllocationType == EAllocationType.RoutingGroup).ToList();
                List<AllocatableResource> restOfResources = allAllocatingResources.Where(res => res.AllocationType != EAllocationType.RoutingGroup).ToList();

                Subroom parentSubRoom = subroom;

                List<Subroom> atomicSubRoomList = room.GetCombinationSubroomList(true);
                Subroom targetGroupSubRoom = GetSubroomOfTargetGroup(room);

                Subroom targetChannelSubRoom = GetSubroomOfTargetChannel(room);


                // The section prompt appears only when the drop lands on a combined subroom. A
                // single mixer block or colored box skips it.
                if (atomicSubRoomList.Contains(subroom) && restOfResources.Count > 0)
                {
                    // With more than one non-group resource, resource is null and the section
                    // picker is always shown.
                    AllocatableResource resource = restOfResources.Count == 1 ? restOfResources.First() : null;
                    if (resource != null && (resource.AllocationType == EAllocationType.MixerBlock || resource.AllocationType == EAllocationType.ColoredBox))
                    {
                        parentSubRoom = subroom;
                    }
                    else
                    {
                        List<Subroom> allRooms = room.GetAtomicSubroomList();
                        List<PartitionPickerModel> partitionList = new List<PartitionPickerModel>();

                        foreach (var subRoom in allRooms)
                        {
                            // Only atomic subrooms contained in the dropped subroom are offered.
                            if (room.IsSubroomContainedWithinSubroom(subroom.ID, subRoom.ID))
                            {
                                bool isSubRoomEnabled = true;

                                //Process for issue Violation 34: Matrix is too large for the Signal Processing Engine Cobranet port capacity
                                foreach (var atomicSubRoom in restOfResources)
                                {
                                    if (atomicSubRoom.AllocationType == EAllocationType.Matrix)
                                    {
                                        // Any Matrix resource whose PLink device has no
                                        // AUDIO_PLINK_INPUT component in this section disables the
                                        // section in the picker. Example: with two Matrix
                                        // resources, the first present and the second missing, the
                                        // section is listed as disabled.
                                        if (subRoom.GetLogicalComponents(ELogicalComponentType.AUDIO_PLINK_INPUT).Where(x => x.PlinkDeviceID == atomicSubRoom.PLinkDevID).Count() > 0)
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            isSubRoomEnabled = false;
                                            break;
                                        }
                                    }
                                }
                                partitionList.Add(new PartitionPickerModel(subRoom.Name, null, isSubRoomEnabled));
                            }
                        }

                        RequestChangeMouseCursorCallback?.Invoke(CursorState.Normal);
                        string selectedPartitionName = PartitionPickerDialog.Show(partitionList, true);

                        // A null result ends Allocate without allocating anything, and finally
                        // still runs EndAllocate.
                        if (selectedPartitionName != null)
                        {
                            parentSubRoom = room.GetSubroom(selectedPartitionName);
                        }
                        else
                        {
                            return;
                        }
                    }
                }
                // The camera dialog can remove cameras from the same list object on cancel, so the
                // non-group list is built again from it afterwards.
                if (IsAllocatingCameras())
                {
                    HandleCameraAssignment(parentSubRoom);
                    restOfResources = allAllocatingResources.Where(res => res.AllocationType != EAllocationType.RoutingGroup).ToList();
                }

                // These must run before the switch. RefineGroupTypeForAllocate clears or fills
                // PreallocatedRoutableGroups and may move BasePosition, and
                // DefinePositionForAllocatingResources then computes positions from those values.
                RefineGroupTypeForAllocate();
                DefinePositionForAllocatingResources(allocatingUsingContextMenu);

                switch (CurrentAllocateActionType)
                {
                    case AllocateActionType.AllocateByGrouping:

                        // A copy of the keys is iterated, so writing group IDs into the dictionary
                        // during the loop cannot invalidate the enumeration.
                        foreach (ERoutableType type in new List<ERoutableType>(_material.PreallocatedRoutableGroups.Keys))
                        {
                            // Each predicted group type is created in the dropped subroom. A
                            // returned ID of 0 skips the rename step.
                            uint id = _kernel.AllocatePartitionResource(EPartitionResourceType.RoutingGroup, room.ID, subroom.ID,
                                type, string.Empty);
                            if (id != 0)
                            {
                                RenameGroupNameByRoutableType(room.GetComponentGroupByID(id), room);
                            }
                        }

                        break;
                    // Both actions create one new group of the base routable type.
                    // AllocateAndGroupToAllocatedGroup creates none, because
                    // RefineGroupTypeForAllocate stored the existing group's ID.
                    case AllocateActionType.AllocateGroupFromAllocatedChannels:
                    case AllocateActionType.AllocateAndGroupToAllocatedChannel:
                        {
                            uint id = _kernel.AllocatePartitionResource(EPartitionResourceType.RoutingGroup, room.ID, subroom.ID,
                                                           _material.BaseRoutableType, string.Empty);
                            if (id != 0)
                            {
                                RenameGroupNameByRoutableType(room.GetComponentGroupByID(id), room);
                            }
                            break;
                        }
                }

                // Routing-group resources are allocated first in the dropped subroom, then the
                // rest in the chosen section.
                AllocateResources(coBRaNetResources, room, subroom, config);
                AllocateResources(restOfResources, room, parentSubRoom, config);
            }
            finally
            {
                EndAllocate();
            }
        }

        private bool IsAllocatingCameras()
        {
            var allocatingCameras = _material.AllocatingResources.Where(x => x.AllocationType == EAllocationType.Camera);
            return allocatingCameras.Any();
        }

        /// <summary>
        /// Asks for the device and gating group of each camera being placed, offering only the
        /// section's gating groups. OK writes the choices onto the resources, and any other result
        /// drops every camera from the drag.
        /// </summary>
        public void HandleCameraAssignment(Subroom atomicSubRoom)
        {
            var allocatingCameras = _material.AllocatingResources.Where(x => x.AllocationType == EAllocationType.Camera);
            if (allocatingCameras.Any())
            {
                var cameraAssignDialog = new CameraAssignmentDialog()
                {
                    Owner = Application.Current.MainWindow
                };

                // Keyed by hardware address, so cameras sharing an address make ToDictionary
                // throw.
                var cameraStackRelationship = allocatingCameras.ToDictionary(x => x.HardwareAddressString, x => x.RoomResourceID);
                var camerasModel = new CameraAssignmentDialogModel(cameraStackRelationship, _kernel.GetAllDevicesByStackOrder(), atomicSubRoom.GetGatingGroups());

                var cameraAssignViewModel = new CameraAssignmentDialogVM(cameraAssignDialog, camerasModel, _kernel, _EditMode);

                cameraAssignDialog.DataContext = cameraAssignViewModel;
                // Replaces the drag cursor with an arrow so the modal dialog is usable.
                Mouse.OverrideCursor = Cursors.Arrow;
                if (cameraAssignDialog.ShowDialog() == true)
                {
                    UpdateCameraResourceAssignment(cameraAssignViewModel.Cameras.ToList());
                }
                else
                {
                    //if canceled remove from the resources
                    _material.AllocatingResources.RemoveAll(ar => ar.AllocationType == EAllocationType.Camera);
                }
                cameraAssignViewModel.Dispose();
            }
        }

        /// <summary>
        /// Matches dialog rows to camera resources by RoomResourceID; cameras without a matching
        /// row keep their current values.
        /// </summary>
        private void UpdateCameraResourceAssignment(List<CameraAssignmentModel> camAssignments)
        {
            foreach (var item in _material.AllocatingResources)
            {
                if (item.AllocationType == EAllocationType.Camera)
                {
                    var newData = camAssignments.FirstOrDefault(c => c.CameraStackId == item.RoomResourceID);
                    if (newData != null)
                    {
                        item.CameraDeviceID = newData.DeviceID;
                        item.CameraGatingGroupID = newData.GatingGroupID;
                        item.IsClearOneCamera = newData.IsLorneDexCamera;
                    }
                }
            }
        }

        /// <summary>
        /// Computes a position for each routable type of the drag in order and appends it to
        /// DefinedPositionAllocatingObject as not yet used. A predicted group type gets one
        /// position, the first time it appears, and later occurrences are skipped.
        /// </summary>
        private void DefinePositionForAllocatingResources(bool allocatingUsingContextMenu)
        {
            List<ERoutableType> allocatedNodes = GetPreallocatedRoutableTypes();
            bool isGroup = false;
            bool allocatedBTRx = false;

            foreach (var item in allocatedNodes)
            {
                isGroup = false;
                allocatedBTRx = false;
                // A type recorded in PreallocatedRoutableGroups is laid out as a group, using the
                // group bound rather than a channel bound.
                if (_material.PreallocatedRoutableGroups.ContainsKey(item))
                {
                    if (_material.DefinedPositionAllocatingObject.Exists(tuple => tuple.Item1 == item))
                    {
                        continue;
                    }
                    else
                    {
                        isGroup = true;
                    }
                }
                else if (item == ERoutableType.GroupedAmxAndDante && _activeProduct != EActiveProduct.RoomR)
                {
                    // For the grouped type that is counted twice, when _activeProduct is not the
                    // huddle value, an extra position is stored first. The position that follows
                    // is then placed below it through allocatedBTRx.
                    var rxPoint = GetPosition(item, isGroup, allocatingUsingContextMenu, _activeProduct == EActiveProduct.RoomR, false);
                    _material.DefinedPositionAllocatingObject.Add(new Tuple<ERoutableType, Point, bool>(item, rxPoint, false));
                    allocatedBTRx = true;
                }

                Point position = new Point();
                // Colored boxes ignore the routable type and use the box layout, which advances
                // the base location by a fixed step per box.
                if (_material.IsAllocatingColoredBox)
                {
                    position = GetPositionForColoredBox();
                }
                else
                {
                    position = GetPosition(item, isGroup, allocatingUsingContextMenu, _activeProduct == EActiveProduct.RoomR, allocatedBTRx);
                }

                _material.DefinedPositionAllocatingObject.Add(new Tuple<ERoutableType, Point, bool>(item, position, false));
            }
        }

        /// <summary>
        /// Gathers the channels of one PLink device from both the normal and the violation trees.
        /// </summary>
        private List<FlowLazyChannel> GetAllRelatedChannelByPLinkID(uint id)
        {
            var allChannels = new List<FlowLazyChannel>();
            allChannels.AddRange(_compositeNode.GetAllChannelsByPLinkDeviceID(id).Cast<FlowLazyChannel>().ToList());
            allChannels.AddRange(_compositeNodeViolation.GetAllChannelsByPLinkDeviceID(id).Cast<FlowLazyChannel>().ToList());
            return allChannels;
        }

        /// <summary>
        /// Returns the main channel with this ID, when present, plus every violation copy with the
        /// same ID.
        /// </summary>
        private List<FlowLazyChannel> GetAllRelatedChannelByID(uint id)
        {
            var allChannels = new List<FlowLazyChannel>();
            FlowLazyChannel mainChannel = _compositeNode.GetChannel(id);
            if (mainChannel != null)
            {
                allChannels.Add(mainChannel);
            }
            allChannels.AddRange(_compositeNodeViolation.GetAllChannels(id).Cast<FlowLazyChannel>().ToList());
            return allChannels;
        }

        /// <summary>
        /// Returns the subroom of the target group's first member, or null when there is no target
        /// group or it has no members.
        /// </summary>
        private Subroom GetSubroomOfTargetGroup(PhysicalRoom room)
        {
            FlowLazyRoutingGroup group = _material.TargetGroup as FlowLazyRoutingGroup;
            Subroom atomicSubRoom = null;
            if (group != null && group.Any())
            {
                atomicSubRoom = room.GetSubroom(group.Members.First().SubroomID);
            }
            return atomicSubRoom;
        }

        /// <summary>
        /// Returns the target channel's subroom, or null when no channel is targeted.
        /// </summary>
        private Subroom GetSubroomOfTargetChannel(PhysicalRoom room)
        {
            FlowLazyChannel channel = _material.TargetChannel as FlowLazyChannel;
            Subroom atomicSubRoom = null;
            if (channel != null)
            {
                atomicSubRoom = room.GetSubroom(channel.SubroomID);
            }
            return atomicSubRoom;
        }

        /// <summary>
        /// An empty list does nothing. One resource goes through the per-type single allocation,
        /// and several go through one batch kernel call.
        /// </summary>
        private void AllocateResources(List<AllocatableResource> resources, PhysicalRoom room, Subroom subroom, AudioConfiguration config)
        {
            if (resources.Count == 0) return;

            bool allocateResult = false;

            if (resources.Count == 1)
            {
                allocateResult = AllocateResource(_kernel, resources[0], room, subroom, config);
            }
            else
            {
                allocateResult = AllocateResources(resources, room, subroom);
            }

            // Only a successful allocation calls SetDefautLayout(false) on the position helper.
            if (allocateResult)
            {
                _positionHelper.SetDefautLayout(false);
            }
        }

        /// <summary>
        /// Adjusts the group data to the final action. Standalone allocation forgets all predicted
        /// groups. Joining a channel lays new items out from that channel, and joining a group
        /// stores its FlowID so that no new group is created.
        /// </summary>
        private void RefineGroupTypeForAllocate()
        {
            switch (CurrentAllocateActionType)
            {
                case AllocateActionType.AllocateAllStandaloneResources:
                    _material.PreallocatedRoutableGroups.Clear();
                    break;
                case AllocateActionType.AllocateAndGroupToAllocatedChannel:
                    // TargetChannel is set whenever this action is chosen, so its bound supplies
                    // the new base position.
                    _material.BasePosition = _material.TargetChannel.Bound.TopLeft;
                    break;
                case AllocateActionType.AllocateAndGroupToAllocatedGroup:
                    // The indexer adds the key if it is missing, so the base type always maps to
                    // the existing group afterwards.
                    _material.PreallocatedRoutableGroups[_material.BaseRoutableType] = _material.TargetGroup.FlowID;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Creates one routing group outside a drag. With member channels, the owner object
        /// supplies the base position, routable type, members and the first stored position.
        /// Without them, BaseRoutableType keeps the value it has after Reset. Returns the kernel's
        /// ID for the new group.
        /// </summary>
        internal uint AllocateGroupByContextMenu(AllocatableResource allocatableResource, PhysicalRoom room, Subroom subroom, AudioConfiguration config, Point position, IFlowItem ownerObject, List<FlowLazyRoutingGroupMemberChannel> memberChannels)
        {
            var componentGroupId = 0u;
            try
            {
                _material.Reset();
                _material.CurrentAction = AllocateActionType.AllocateGroupFromAllocatedChannels;
                _material.BasePosition = position;
                // An empty member list leaves BasePosition at the given position and stores no
                // defined position.
                if (memberChannels.Count() > 0)
                {
                    _material.BasePosition = ownerObject.Bound.TopLeft;
                    _material.BaseRoutableType = ownerObject.RoutableType;
                    _material.MemberChannelsToAddGroup = memberChannels;
                    _material.BaseRoutingMember = ownerObject as FlowLazyNode;
                    // The owner's body top-left is stored as the first unused entry, so
                    // GetDefinedPosition for its type returns that point.
                    _material.DefinedPositionAllocatingObject.Add(new Tuple<ERoutableType, Point, bool>(ownerObject.RoutableType, ownerObject.BodyBound.TopLeft, false));
                }

                // The group is created in the given subroom with the base type resolved above.
                componentGroupId = _kernel.AllocatePartitionResource(EPartitionResourceType.RoutingGroup, room.ID, subroom.ID,
                                                                     _material.BaseRoutableType, string.Empty);
            }
            finally
            {
                // EndAllocate runs here too. Its disposals use ?., so it also works when no shadow
                // was ever created.
                EndAllocate();
            }
            return componentGroupId;
        }

        /// <summary>
        /// Undoes the drag's UI state: collision mode off, shadows disposed, alignment lines
        /// removed. The fields are not reset, and the next PreAllocate creates new shadows.
        /// </summary>
        internal void EndAllocate()
        {
            TurnIntersectMode(false);
            _fullObjectDropShadowCache?.Dispose();
            _secondFullObjectDropShadowCache?.Dispose();
            _groupDropShadowCache?.Dispose();
            _secondGroupDropShadowCache?.Dispose();
           
            RemoveAlignmentLineCallback?.Invoke();
            RemoveAlignmentLine2Callback?.Invoke();
        }

        /// <summary>
        /// MixerBlock, RoutingGroup and ColoredBox are partition resources created with an Unknown
        /// routable type, and they succeed when the kernel returns a non-zero ID. Every other type
        /// goes through AllocateAllocatableResource.
        /// </summary>
        private bool AllocateResource(Kernel kernel, AllocatableResource res, PhysicalRoom room, Subroom subroom, AudioConfiguration config)
        {
            bool allocateResult = false;
            if (res.AllocationType == EAllocationType.MixerBlock)
            {
                allocateResult = kernel.AllocatePartitionResource(EPartitionResourceType.MixerBlock, room.ID, subroom.ID, ERoutableType.Unknown, String.Empty) != 0;
            }
            else if (res.AllocationType == EAllocationType.RoutingGroup)
            {
                allocateResult = kernel.AllocatePartitionResource(EPartitionResourceType.RoutingGroup, room.ID, subroom.ID, ERoutableType.Unknown, String.Empty) != 0;
            }
            else if (res.AllocationType == EAllocationType.ColoredBox)
            {
                allocateResult = kernel.AllocatePartitionResource(EPartitionResourceType.ColoredBox, room.ID, subroom.ID, ERoutableType.Unknown, String.Empty) != 0;
            }
            else
            {
                allocateResult = kernel.AllocateAllocatableResource(res, room.ID, subroom.ID);
            }

            return allocateResult;
        }

        /// <summary>
        /// Allocates all resources in one kernel call in the given partition.
        /// </summary>
        private bool AllocateResources(List<AllocatableResource> resources, PhysicalRoom room, Subroom partition)
        {
            return _kernel.AllocateAllocatableResources(resources, room.ID, partition.ID);
        }

        /// <summary>
        /// Deletes nodes and routes. Silent mode skips the confirmation but not the association
        /// prompt, and either prompt can cancel with false. Routes are deselected and deleted
        /// before the nodes are released. Related crosspoints are shown again at the end.
        /// </summary>
        internal bool DeallocateResources(List<IFlowItem> nodes, List<IFlowItem> routes, PhysicalRoom room, Subroom subroom, AudioConfiguration configuration, bool isSilentMode = false)
        {
            if (!isSilentMode && !PromptMessage(nodes, routes))
                return false;

            // The association prompt may append channels to nodes, so it runs before the loop
            // below, which then releases those channels as well.
            if (!PromptBMA360Association(nodes)) 
                return false;

            ProtectedCrosspoints = new List<Crosspoint>();
            List<IFlowItem> deletedRoutes = routes;
            // Collected before the routes are deleted, while their member lines still exist.
            ProtectedCrosspoints = GetCrossPointRelatedWithMemberLine(routes as List<IFlowItem>);
            DeselectObjectsCallback((IEnumerable<IFlowItem>)deletedRoutes);
            DeleteRoutesCallback((IEnumerable<IFlowItem>)deletedRoutes);

            foreach (var node in nodes)
            {
                if (node is FlowLazyChannel channel)
                {
                    DeallocateChannel(room, channel);
                }
                else if (node is FlowLazyMixerBlock mixerBlock)
                {
                    // For a mixer block, the member-line crosspoints of its routes are added to
                    // the protected set, the routes are deleted and then the block is released.
                    List<IFlowItem> childNodes = new List<IFlowItem>();
                    childNodes.AddRange(mixerBlock.LeftRouteCollection);
                    childNodes.AddRange(mixerBlock.RightRouteCollection);
                    ProtectedCrosspoints.AddRange(GetCrossPointRelatedWithMemberLine(childNodes));
                    DeleteRoutesCallback((IEnumerable<IFlowItem>)childNodes);
                    _kernel.DeallocatePartitionResource(EPartitionResourceType.MixerBlock, room.ID, mixerBlock.PhysicalComponentId);
                }
                else if (node is FlowLazyGatingGroup group)
                {
                    // Gating groups and cameras are system pool resources released by ID.
                    _kernel.DeallocateSystemPoolResource(group.ID);
                }
                else if (node is FlowLazyCamera camera)
                {
                    _kernel.DeallocateSystemPoolResource(camera.ID);
                }
                else if (node is FlowLazyRoutingGroup routingGroup)
                {
                    // For a routing group, the memberships are dropped first, then the group's
                    // routes are deleted, then each member channel is released, then the subroom's
                    // flow lines for the group are deleted, and finally the group itself.
                    routingGroup.Members.ToList().ForEach(member =>
                    {
                        DeleteMembershipCallback(member);
                    });

                    List<IFlowItem> childNodes = new List<IFlowItem>();
                    childNodes.AddRange(routingGroup.LeftRouteCollection);
                    childNodes.AddRange(routingGroup.RightRouteCollection);
                    DeleteRoutesCallback((IEnumerable<IFlowItem>)childNodes);
                    routingGroup.Members.ToList().ForEach(member =>
                    {
                        DeallocateChannel(room, member as FlowLazyChannel);
                    });
                    // Uses the subroom passed in, not the subroom of the members.
                    subroom.DeleteRelatedFlowLines(routingGroup.ID);
                    _kernel.DeallocatePartitionResource(EPartitionResourceType.RoutingGroup, room.ID, routingGroup.ID);
                }
                else if (node is FlowLazyColoredBox coloredBox)
                {
                    _kernel.DeallocatePartitionResource(EPartitionResourceType.ColoredBox, room.ID, coloredBox.ID);
                }
            }
            // The gathered crosspoints from plain routes and mixer blocks are passed to the owner
            // in one call after all nodes are gone.
            ShowRelatedRoutesWithCrosspoints(ProtectedCrosspoints);
            return true;
        }

        /// <summary>
        /// Builds a warning that names cameras with truth configs and input nodes with truth
        /// configs in their subroom's audio configs. Routing group members are inspected as well.
        /// Returns an empty string when neither list has a name.
        /// </summary>
        internal string CameraPresetMatricesRemovalWarnings(List<IFlowItem> nodes)
        {
            string result = string.Empty;
            // get all cameras + Cameras in Routing Groups
            var inspectedNodes = nodes.Concat(nodes.Where(x => x is FlowLazyRoutingGroup).SelectMany(g => (g as FlowLazyRoutingGroup).Members.Select(a => a)));

            // Names are joined with commas, and each list is empty when nothing qualifies.
            var cameras = string.Join(",", 
                inspectedNodes.Where(x => x is FlowLazyCamera).Select(x => x as FlowLazyCamera)
                .Where(x => _kernel.AreTruthConfigsAssoicatedWithCamera(x.ID))
                .Select(x => x.OriginalName));

            // get all MICSin that have WCs
            var inMics = string.Join(",",
                inspectedNodes.Where(x => x.FlowType == FlowTypes.Input).Select(x => x as FlowLazyNode)
                .Where(x => _room.GetSubroom(x.SubroomID).AudioConfigs.Any(a => a.Value.GetTruthConfigsAssociatedWithMic(x.ID).Any()))
                .Select(x => x.OriginalName));

            // Empty parts are skipped before the two lists are joined. Example: cameras "A,B" and
            // no inputs give "A,B" in the message.
            if(!String.IsNullOrEmpty(cameras) || !String.IsNullOrEmpty(inMics))
            {
                result = String.Format(Common.Properties.Resources.CameraRemovalWarning, String.Join(",", new string[] { cameras, inMics }.Where(s => !String.IsNullOrEmpty(s))));
            }
            return result;
        }

        /// <summary>
        /// Any Device Speaker removal which has an assocation to a routing group Ch-to-Ch call which has a CloudLink 360A/B is selected to be deleted 
        /// </summary>
        /// <param name="nodes"></param>
        /// <returns></returns>
        private bool PromptBMA360Association(List<IFlowItem> nodes)
        {
            // Only nodes of the grouped mic type tested below are checked. If one of them, or a
            // member of such a group, shares its PLink destination device with a beam-forming
            // microphone channel, the user is asked once. OK adds those channels to nodes, and
            // Cancel aborts. Without such a link the method returns true with no prompt.
            var result = false;
            var routingGroups = nodes.Where(x => x.RoutableType == ERoutableType.GroupedCT2Mic).ToList();
            foreach (var item in routingGroups)
            {
                if (item is FlowLazyRoutingGroup rG)
                {
                    foreach (var member in rG.Members)
                    {
                        if (member is FlowLazyChannel channelMember)
                        {
                            if (GetAllRelatedChannelByPLinkID(channelMember.PLinkDesID).Where(x => x.RoutableType == ERoutableType.CT2BeamFormingMicrophone).Any())
                            {
                                result = true;
                                break;
                            }
                        }
                    }
                }
                else if (item is FlowLazyChannel channel)
                {
                    if (GetAllRelatedChannelByPLinkID(channel.PLinkDesID).Where(x => x.RoutableType == ERoutableType.CT2BeamFormingMicrophone).Any())
                    {
                        result = true;
                        break;
                    }
                }
            }

            // One prompt covers all matches; the break statements above only stop the search once
            // a match is found.
            if (result)
            {
                if (C1MessageBox.Show(CommonResources.Properties.Resources.DeallocatingCT2MicWithAllocatedSRMessage, CommonResources.Properties.Resources.Delete, MessageBoxButton.OKCancel, MessageBoxImage.Exclamation) == MessageBoxResult.OK)
                {
                    foreach (var item in routingGroups)
                    {
                        if (item is FlowLazyRoutingGroup rG)
                        {
                            foreach (var member in rG.Members)
                            {
                                if (member is FlowLazyChannel channelMember)
                                {
                                    var relatedChannels = GetAllRelatedChannelByPLinkID(channelMember.PLinkDesID).Where(x => x.RoutableType == ERoutableType.CT2BeamFormingMicrophone);
                                    // Appends to the caller's list, which DeallocateResources
                                    // iterates after this returns.
                                    nodes.AddRange(relatedChannels);
                                }
                            }
                        }
                        else if (item is FlowLazyChannel channel)
                        {
                            var relatedChannels = GetAllRelatedChannelByPLinkID(channel.PLinkDesID).Where(x => x.RoutableType == ERoutableType.CT2BeamFormingMicrophone);
                            nodes.AddRange(relatedChannels);
                        }
                    }
                    return true;
                }
                else
                {
                    // user cancelled
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Collects distinct mixer-block member lines among the routes, looking one level into
        /// mixer-block group routes. Returns the crosspoints the owner reports for those lines.
        /// </summary>
        private List<Crosspoint> GetCrossPointRelatedWithMemberLine(List<IFlowItem> listRoute)
        {
            List<IFlowItem> listMemberLine = new List<IFlowItem>();
            //Iterating the each line to find the member lines
            listRoute.ForEach((route) =>
            {
                if (route is FlowRouteMixerBlockGroup mixerBlockGroup)
                {
                    // Only the direct children of a group route are checked; duplicates are
                    // skipped so each line is passed once.
                    mixerBlockGroup.ChildrenRoutes.ToList().ForEach((childRoute) =>
                    {
                        if (childRoute.IsMixerBlockMemberLine() && !listMemberLine.Contains(childRoute))
                        {
                            listMemberLine.Add(childRoute);
                        }
                    });
                }
                else
                {
                    if (route.IsMixerBlockMemberLine() && !listMemberLine.Contains(route))
                    {
                        listMemberLine.Add(route);
                    }
                }
            });

            //Getting the related crosspoints from member lines
            return GetRelatedCrosspointsWithMemberLines(listMemberLine).Keys.ToList();
        }

        /// <summary>
        /// Releases one channel. Group routes, violation routes and membership are removed for
        /// every channel, and the rest depends on ModelResourceType.
        /// </summary>
        private void DeallocateChannel(PhysicalRoom room, FlowLazyChannel channel)
        {
            // For the grouped mic and beam-forming microphone types, the association lines of the
            // main channel and every violation copy are cleared first.
            if (channel.RoutableType == ERoutableType.GroupedCT2Mic ||
                channel.RoutableType == ERoutableType.CT2BeamFormingMicrophone)
            {
                foreach (FlowLazyChannel item in GetAllRelatedChannelByID(channel.ID))
                {
                    DeleteOrUpdateGroupAssociationLinesCallback?.Invoke(item);
                    DeleteAssociationLinesCallback?.Invoke(item);
                }
            }

            // These three steps run for every channel, whatever its resource type.
            DeleteOrUpdateGroupRoutesCallback(channel);
            RemoveViolationRoutesCallback(channel, false);
            DeleteMembershipCallback(channel);

            switch (channel.ModelResourceType)
            {
                // For processing blocks and faders, the routes on both sides are deleted and the
                // device pool resource is freed.
                case EModelResourceType.ProcBlock:
                case EModelResourceType.Fader:
                    List<IFlowItem> inoutChannelRoutes = new List<IFlowItem>();
                    inoutChannelRoutes.AddRange(channel.LeftRouteCollection);
                    inoutChannelRoutes.AddRange(channel.RightRouteCollection);
                    DeleteRoutesCallback((IEnumerable<IFlowItem>)inoutChannelRoutes);
                    _kernel.DeallocateDevicePoolResource(channel.DevResPoolID);
                    break;
                case EModelResourceType.None:
                {
                    // Reference routes and output refs are removed before the ordinary routes.
                    DeleteRefRoutesCallback(channel.ReferenceRoutes.ToList(), true);
                    var existingOutRefIDs = GetAllocatedOutputRefOnChannel(channel);
                    foreach (uint outRefID in existingOutRefIDs)
                    {
                            _kernel.DeallocateOutputRef(room.ID, outRefID);
                    }

                    List<IFlowItem> channelRoutes = new List<IFlowItem>();
                    channelRoutes.AddRange(channel.LeftRouteCollection);
                    channelRoutes.AddRange(channel.RightRouteCollection);
                    // For combo logical components, the routes of every channel on the same
                    // physical component are deleted as well.
                    if (channel.RoutableType.IsComboLogicalComp())
                    {
                            foreach (var channelNode in _compositeNode.GetAllChannelsByPhysCompID(channel.PhysicalComponentId))
                            {
                                channelRoutes.AddRange(channelNode.LeftRouteCollection);
                                channelRoutes.AddRange(channelNode.RightRouteCollection);
                            }
                    }

                    DeleteRoutesCallback((IEnumerable<IFlowItem>)channelRoutes);
                    // These types release their PLink device from the room, by ID, name and
                    // product ID. Other channels are deallocated by physical component.
                    if (channel.RoutableType == ERoutableType.Matrix || channel.RoutableType == ERoutableType.CoBraNet ||
                        channel.RoutableType == ERoutableType.GroupedCT2Mic ||channel.RoutableType == ERoutableType.IpDataLink ||
                        channel.RoutableType == ERoutableType.TesiraAva)
                    {
                            _kernel.ReleasePLinkDeviceFromPhysRoom(channel.PLinkDesID, channel.OriginalName, _kernel.GetPLinkDevice(channel.PLinkDesID).PLinkProductID);
                    }
                    else
                    {
                            _kernel.DeallocateChannel(room.ID, channel.PhysicalComponentId);
                    }
                    break;
                    }
                // Other resource types get only the route and membership cleanup done above.
                default:
                    break;
            }
        }

        private void DeallocateMembersByIDs(PhysicalRoom physicalRoom, List<FlowLazyRoutingGroupMemberChannel> members)
        {
        }
        
        /// <summary>
        /// Asks for confirmation when more than one object is deleted or when truth-config warnings
        /// exist, and only while the setting allows the prompt. Several nodes of one flow type with
        /// no routes get a type-specific title and text.
        /// </summary>
        private bool PromptMessage(List<IFlowItem> nodes, List<IFlowItem> routes)
        {
            var isMessageRequired = false;
            var title = CommonResources.Properties.Resources.Delete;
            var message = GetPromptMessage(FlowTypes.None, ref title);

            // Example: one node plus one route makes 2, so the prompt is needed. A single node
            // alone needs it only when warnings exist.
            if (routes.Count + nodes.Count > 1)
            {
                isMessageRequired = true;
            }

            // IsUniqueNodes supplies the shared flow type only when all the selected nodes have
            // one.
            if (nodes.Count > 1 && routes.Count == 0)
            {
                isMessageRequired = true;
                if (nodes.IsUniqueNodes(out FlowTypes flowType))
                {
                    message = GetPromptMessage(flowType, ref title);
                }
            }


            // When gating groups are selected, the warning is built from their members instead and
            // replaces the one built from the nodes.
            var warnings = CameraPresetMatricesRemovalWarnings(nodes);
            if (nodes.Any(x => x.FlowType == FlowTypes.GatingGroup))
            {
                warnings = CameraPresetMatricesRemovalWarnings(nodes.Where(x => x.FlowType == FlowTypes.GatingGroup).SelectMany(g => (g as FlowLazyGatingGroup).Members.Select(a => (IFlowItem)a)).ToList());
            }

            if (!String.IsNullOrEmpty(warnings))
            {
                // A single-object deletion with warnings shows only the warnings and a continue
                // question. Otherwise the warnings are appended to the delete text.
                if (!isMessageRequired)
                {
                    message = String.Empty;
                    message = warnings + " \n" + Common.Properties.Resources.ContinueStr + "?";
                    
                }
                else
                {
                    message += "\n\n" + warnings;
                }
                isMessageRequired = true;
            }

            if (!isMessageRequired)
            {
                return true;
            }
            // A false setting skips the dialog entirely and counts as confirmed.
            if (!Settings.Default.ShowDeallocateObjectsPossible)
            {
                return true;
            }
            // The checkbox value is written back to the setting, and saved, only when the user
            // changed it.
            var hideCheckBox = Settings.Default.ShowDeallocateObjectsPossible;

            var result = C1MessageBox.Show(message, title, MessageBoxButton.OKCancel,
                MessageBoxImage.Exclamation, ref hideCheckBox);

            if (hideCheckBox != Settings.Default.ShowDeallocateObjectsPossible)
            {
                Settings.Default.ShowDeallocateObjectsPossible = hideCheckBox;
                Settings.Default.Save();
            }

            return result == MessageBoxResult.OK;
        }

        /// <summary>
        /// Only gating groups and mixer blocks get their own title and text. Every other type keeps
        /// the generic text and the caller's title.
        /// </summary>
        private string GetPromptMessage(FlowTypes flowType, ref string title)
        {

            var message = CommonResources.Properties.Resources.ConfirmDeleteSelectedObjects;
            switch (flowType)
            {
                case FlowTypes.GatingGroup:
                    title = CommonResources.Properties.Resources.DeleteGatingGroup;
                    message = CommonResources.Properties.Resources.ConfirmDeleteGatingGroup;
                    break;
                case FlowTypes.MixerBlock:
                    title = CommonResources.Properties.Resources.DeleteMixerBlock;
                    message = CommonResources.Properties.Resources.ConfirmDeleteMixerBlock;
                    break;
                case FlowTypes.Input:
                    break;
                case FlowTypes.Output:
                    break;
                case FlowTypes.InOut:
                    break;
                case FlowTypes.InputGroup:
                    break;
                case FlowTypes.InOutGroup:
                    break;
                case FlowTypes.OutputGroup:
                    break;
                case FlowTypes.MixerBlockMemberLine:
                    break;
                default:
                    break;
            }
            return message;
        }

        private IEnumerable<Crosspoint> GetCrosspoint(List<Crosspoint> crosspoints, uint id)
        {
            return crosspoints.Where(crosspoint => crosspoint.ID == id);
        }

        private List<uint> GetAllocatedOutputRefOnChannel(FlowLazyChannel channel)
        {
            return new List<uint>();
        }

        /// <summary>
        /// Hands out each stored position once. The first unused entry for the type is returned and
        /// marked used, and with none left the result is (0,0). Example: with two entries for a
        /// type, the first call returns the first, the second call returns the second and a third
        /// returns (0,0).
        /// </summary>
        internal Point GetDefinedPosition(ERoutableType routableType)
        {
            var foundItem = _material.DefinedPositionAllocatingObject.FirstOrDefault(tuple => tuple.Item3 == false && tuple.Item1 == routableType);
            if (foundItem != null)
            {
                // Tuples are immutable, so the entry is replaced by a new one flagged as used.
                Tuple<ERoutableType, Point, bool> bindingTuple = Tuple.Create(routableType, foundItem.Item2, true);
                int index = _material.DefinedPositionAllocatingObject.IndexOf(foundItem);
                _material.DefinedPositionAllocatingObject[index] = bindingTuple;
                return foundItem.Item2;
            }
            return new Point();
        }

        /// <summary>
        /// Places the type's default bound at BasePosition and returns its body top-left. Tx types
        /// start one reserved column width plus 20 to the right, except for context-menu calls.
        /// Non-Rx calls then shift the material's base location so the next object lands further
        /// on.
        /// </summary>
        internal Point GetPosition(ERoutableType routableType, bool isGroup = false, bool allocatingUsingContextMenu = false, bool isHuddle = false, bool allocatedBTRx = false)
        {
            // The huddle case returns a fixed point at once and does not shift the base location.
            if (isHuddle)
            {
                return new Point(-0.5, -0.5);
            }

            ObjectBound bound = _objectBoundHelper.GetDefaultBound(routableType, isGroup);
            Point startPoint = new Point(_material.BasePosition.X, _material.BasePosition.Y);

            // Example: a base of (100, 50), a reserved channel margin width of 200 and a non-group
            // Tx type give a start of (320, 50).
            if (FVAllocationResourceTypeRelationship.TxRoutableType.Contains(routableType) && !allocatingUsingContextMenu)
            {
                if (isGroup)
                {
                    startPoint = new Point(_material.BasePosition.X + _material.ReservedGroupBound.MarginBound.Width + 20, _material.BasePosition.Y);
                }
                else
                {
                    startPoint = new Point(_material.BasePosition.X + _material.ReservedChannelBound.MarginBound.Width + 20, _material.BasePosition.Y);
                }
            }

            bound.MoveBound(startPoint);

            // A non-Rx type calls ShiftLocation with 40, except a wireless non-group, which uses
            // 80. Rx types and context-menu calls do not shift.
            if (!FVAllocationResourceTypeRelationship.RxRoutableType.Contains(routableType) && !allocatingUsingContextMenu)
            {
                if (routableType == ERoutableType.Wireless)
                {
                    if (isGroup)
                    {
                        _material.ShiftLocation(20 * 2);
                    }
                    else
                    {
                        _material.ShiftLocation(20 * 4);
                    }
                }
                else
                {
                    _material.ShiftLocation(20 * 2);
                }
            }
            else if (routableType == ERoutableType.GroupedAmxAndDante && allocatedBTRx)
            {
                // The second position of the doubled grouped type stays at the same X and drops to
                // BasePosition.Y + 40.
                var y = _material.BasePosition.Y + 30 + 0 + 10;
                bound.MoveBound(new Point(startPoint.X, y));
            }
            return bound.BodyBound.TopLeft;
        }

        /// <summary>
        /// Each box is placed at BasePosition and then ShiftLocation(210) is called, so the next
        /// box is computed from the shifted location.
        /// </summary>
        internal Point GetPositionForColoredBox()
        {
            ObjectBound bound = _objectBoundHelper.GetDefaultColoredBoxBound();
            Point startPoint = new Point(_material.BasePosition.X, _material.BasePosition.Y);
            bound.MoveBound(startPoint);
            _material.ShiftLocation(210);
            return bound.BodyBound.TopLeft;
        }

        /// <summary>
        /// Records the created group's ID for the type, adding the key when it is missing.
        /// </summary>
        internal void SaveRoutingGroupID(ERoutableType routableGroupType, string id)
        {
            _material.PreallocatedRoutableGroups[routableGroupType] = id;

        }

        /// <summary>
        /// Returns true whenever an entry exists for the type, even one whose ID is still empty.
        /// Otherwise groupID is set to empty and false is returned.
        /// </summary>
        internal bool GetRoutingGroupID(ERoutableType routableType, out string groupID)
        {
            if (_material.PreallocatedRoutableGroups.TryGetValue(routableType, out groupID))
            {
                return true;
            }
            groupID = string.Empty;
            return false;
        }

        /// <summary>
        /// Reads the zoom scale again and rescales the shadows. The second-column ones are rescaled
        /// only when HasTxAllocationType is set.
        /// </summary>
        internal void CanvasZoomedWithMouseWheel(CustomCanvas mainCanvas)
        {
            _ratio = mainCanvas.ZoomAndPanOwner.ContentScale;
            _dropShadowHelper.Scale(_fullObjectDropShadowCache, _ratio);
            _dropShadowHelper.Scale(_groupDropShadowCache, _ratio);
            if (_material.HasTxAllocationType)
            {
                _dropShadowHelper.Scale(_secondFullObjectDropShadowCache, _ratio);
                _dropShadowHelper.Scale(_secondGroupDropShadowCache, _ratio);
            }
        }

        internal void RenameGroupNameByRoutableType(ComponentGroup cGroup, PhysicalRoom room)
        {
        }

        /// <summary>
        /// Recomputes the material's allocation ability, the same value OnPreallocating returns.
        /// </summary>
        internal bool CanAllocating()
        {
            return _material.UpdateAllocatedAbility();
        }
    }
}

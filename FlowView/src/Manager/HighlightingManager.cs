/*
 * Runs hover and context-menu highlighting over a flow diagram. A request records the root item
 * and the mode. Hover waits for a one-second DispatcherTimer, while a context-menu request runs at
 * once. ExecuteHighlight calls DoHighlight, which builds a seed set around the root and then, for
 * eight strategies in turn, spreads highlighting outward pass by pass until a pass finds nothing
 * new. When the root was valid, DoDimming fades every node and route that is not highlighted.
 * Unhighlight clears highlight and dim state across the node, violation-node and route composites,
 * and one shared CancellationTokenSource lets Dispose stop a spreading or dimming loop partway.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Threading;
using FlowView.Extension;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Interfaces;
using FlowView.Manager.FVConfig;
using FlowView.Manager.Hightlight;
using FlowView.Utilities;
using RmrProtocol_V10;
using Slf;
using CommonResources;

namespace FlowView.Manager
{
    /// <summary>
    /// Holds the highlight mode and root between calls. RequestHighlighting or
    /// ExecuteHighlightingFromContextMenu starts highlighting, StopHighlighting ends it, and
    /// RefreshHighlighting re-applies it.
    /// </summary>
    public class HighlightingManager
    {
        #region [Defines]
        public const double OPACITY_CONDITION = 0.01;
        #endregion [Defines]

        #region [Events]
        /// <summary>
        /// Called from DoDimming with the opacity and the route, once for each visible route that
        /// gets dimmed. It has no null check, so it must be assigned before any highlight with a
        /// valid root runs.
        /// </summary>
        public Action<double, FlowRoute> RequestDoDimmingCustomLineCallback;
        /// <summary>
        /// Called once for each route that Unhighlight clears, with no arguments. It has no null
        /// check, so it must be assigned before StopHighlighting or RefreshHighlighting is used.
        /// </summary>
        public Action RequestUnhighlightCustomLineCallback;
        public Action RequestHighlightCustomLineCallback;
        /// <summary>
        /// Maps an ID and flow type to every node that shares them. Route expansion (Left, Right,
        /// Down) and FindAllChannelsHaveCrosspoint enumerate the result directly, so it must return
        /// a list, possibly empty, and never null.
        /// </summary>
        public Func<uint, FlowTypes, List<FlowLazyNode>> GetAllRelatedNodeByIDCallback;
        #endregion [Events]

        /// <summary>
        /// Captured once at construction. DoDimming reads CurrentOpacityLevel and
        /// AreSelectedObjectsAndRoutesDimmed from it each time it runs, so changes inside this
        /// session object take effect on the next dimming.
        /// </summary>
        private readonly FlowConfigSession _configSession;
        private ILogger logger = LoggerService.GetLogger(CommonResources.Properties.Resources.OpenCanvasLoggerID);

        /// <summary>
        /// Delays hover highlighting. It is restarted on every hover request and stops itself on
        /// its first tick, so it fires at most once per request.
        /// </summary>
        private DispatcherTimer _highlightTimer;
        /// <summary>
        /// Every loop in DoHighlight, Highlight and DoDimming reads this field on each check, so
        /// they always use whichever instance is current. Dispose cancels it, and StopHighlighting
        /// replaces it.
        /// </summary>
        private CancellationTokenSource _tokenSource;
        /// <summary>
        /// True only while ExecuteHighlight is running. StopHighlighting spins on it so that
        /// unhighlighting never starts in the middle of a highlight pass.
        /// </summary>
        private bool _isHighlighting;

        /// <summary>
        /// Starts in None mode. The Mode set here chooses in ExecuteHighlight whether highlighting
        /// is sticky (ContextMenu) or not (Hover).
        /// </summary>
        private RootHighlightState _currentHighlightState = new RootHighlightState(HighlightState.None, HighlightMode.None);
        /// <summary>
        /// Stores a root per mode. DoHighlight asks it for the root that matches the current Mode.
        /// </summary>
        private RootHighlightItem _rootHighlightItem = new RootHighlightItem();

        /// <summary>
        /// Regular nodes. Every scan here (dimming, unhighlighting, PLink and group lookups) also
        /// includes the violation composite alongside this one.
        /// </summary>
        private CompositeNode _compositeNode;
        private CompositeNodeViolation _compositeNodeViolation;
        private CompositeRoute _compositeRoute;
        /// <summary>
        /// Takes the composites that every scan works on, and wires the hover timer. Nothing
        /// highlights until a request sets a root and a mode.
        /// </summary>
        public HighlightingManager(CompositeNode compositeChannel, CompositeNodeViolation compositeNodeViolation, CompositeRoute compositeRoute)
        {
            // The session object is read once, so a different session made active later is not
            // seen by this instance.
            _configSession = FlowConfigManager.Instance.ActiveConfigSession;
            _compositeNode = compositeChannel;
            _compositeNodeViolation = compositeNodeViolation;
            _compositeRoute = compositeRoute;

            //CancellationToken is disposable; must dispose or cancel instance after use
            _tokenSource = new CancellationTokenSource();

            // A one-second interval means a hover highlight appears one second after the last
            // RequestHighlighting call.
            _highlightTimer = new DispatcherTimer
            {
                Interval = TimeSpan.FromSeconds(1)
            };

            // Attached only here and detached in Dispose, so each instance handles its own ticks
            // exactly once per firing.
            _highlightTimer.Tick += HighlightTimer_Tick;
        }

        /// <summary>
        /// Cancels the token so a running loop quits at its next check, and unhooks and stops the
        /// timer so no queued hover fires afterwards.
        /// </summary>
        public void Dispose()
        {
            _tokenSource.Cancel();
            _highlightTimer.Tick -= HighlightTimer_Tick;
            _highlightTimer.Stop();
        }

        /// <summary>
        /// Hover entry point. It records the root in Hover mode and restarts the countdown. For
        /// example, hovering A and then B within half a second highlights only B, one second after
        /// B.
        /// </summary>
        internal void RequestHighlighting(IFlowItem rootHighlightItem)
        {
            _rootHighlightItem.SetRootHighlight(rootHighlightItem, HighlightMode.Hover);
            _currentHighlightState.SetHighlightState(HighlightMode.Hover);

            // Stopping before Start resets the elapsed time, so every request waits a full
            // interval.
            if (_highlightTimer.IsEnabled)
            {
                _highlightTimer.Stop();
            }
            _highlightTimer.Start();
        }

        /// <summary>
        /// Cancels any pending hover, then clears highlighting. Forced clears everything.
        /// Non-forced keeps items whose IsMarkedHighlighted is set and leaves the mode unchanged
        /// inside Unhighlight.
        /// </summary>
        internal void StopHighlighting(bool forced = true)
        {
            // Stops a hover that is queued but has not fired yet, so it cannot highlight after
            // this clear.
            if (_highlightTimer.IsEnabled)
            {
                _highlightTimer.Stop();
            }

            // Blocks the calling thread until ExecuteHighlight's finally has cleared the flag, so
            // Unhighlight does not run at the same time as a pass.
            SpinWait.SpinUntil(() => !_isHighlighting);

            // With forced true, Unhighlight also sets the state back to None in its finally block,
            // before the keep check below runs.
            Unhighlight(forced);
            // When the state keeps highlighting after the pointer leaves, the rest of the diagram
            // is dimmed again and the mode becomes ContextMenu, so a later RefreshHighlighting
            // re-runs the sticky path. Otherwise the mode is None and a refresh does nothing.
            if (_currentHighlightState.IsKeepingHighlightStateOnMoveLeave)
            {
                DoDimming();
                _currentHighlightState.Mode = HighlightMode.ContextMenu;
            }
            else
            {
                _currentHighlightState.Mode = HighlightMode.None;
            }

            // Installs a fresh, uncancelled source so highlight runs after this call are not cut
            // short by an earlier Cancel.
            _tokenSource = new CancellationTokenSource();
        }


        /// <summary>
        /// Context-menu entry point. It skips the timer and highlights synchronously in ContextMenu
        /// mode, which passes sticked=true to DoHighlight.
        /// </summary>
        internal void ExecuteHighlightingFromContextMenu(IFlowItem rootHighlightItem)
        {
            _rootHighlightItem.SetRootHighlight(rootHighlightItem, HighlightMode.ContextMenu);
            _currentHighlightState.SetHighlightState(HighlightMode.ContextMenu);
            ExecuteHighlight();
        }

        /// <summary>
        /// Re-applies the current highlight from scratch, for example after the diagram contents
        /// change. It does nothing unless the state reports IsHighlighting.
        /// </summary>
        internal void RefreshHighlighting()
        {
            if (_currentHighlightState.IsHighlighting)
            {
                // The state is copied into a new object because Unhighlight(true) sets the live
                // state to None. Restoring the copy afterwards keeps the same State and Mode. The
                // root item is kept by reference and assigned back.
                RootHighlightState oldState = new RootHighlightState(_currentHighlightState.State, _currentHighlightState.Mode);
                RootHighlightItem oldTarget = _rootHighlightItem;

                Unhighlight(true);

                _currentHighlightState = oldState;
                _rootHighlightItem = oldTarget;

                // Runs straight away, with no timer delay, even when the restored mode is Hover.
                ExecuteHighlight();
            }
        }

        /// <summary>
        /// Stopping first makes the timer one-shot: one request gives one highlight.
        /// </summary>
        private void HighlightTimer_Tick(object sender, EventArgs e)
        {
            _highlightTimer.Stop();

            // Runs ExecuteHighlight on the timer's dispatcher and waits for it to finish, passing
            // the token that is current at this moment.
            _highlightTimer.Dispatcher.Invoke(() => { ExecuteHighlight(); }
                , DispatcherPriority.Normal, _tokenSource.Token);
        }

        /// <summary>
        /// Turns the current Mode into a sticky flag for DoHighlight. It dims the rest of the
        /// diagram only when DoHighlight reports that the root was valid.
        /// </summary>
        private void ExecuteHighlight()
        {
            try
            {
                // The finally block clears the flag even if highlighting throws, so
                // StopHighlighting's spin cannot wait forever because of an exception.
                _isHighlighting = true;

                switch (_currentHighlightState.Mode)
                {
                    // Hover highlight is non-sticky (false), so a later non-forced Unhighlight can
                    // clear it.
                    case HighlightMode.Hover:
                        if (DoHighlight(false))
                        {
                            DoDimming();
                        }
                        break;
                    // Context-menu highlight is sticky (true).
                    case HighlightMode.ContextMenu:
                        if (DoHighlight(true))
                        {
                            DoDimming();
                        }
                        break;
                    // With no mode set, nothing is highlighted or dimmed.
                    case HighlightMode.None:
                    default:
                        break;
                }
            }
            finally
            {
                _isHighlighting = false;
            }
        }



        /// <summary>
        /// Returns false, having changed nothing, when there is no root for the current mode, when
        /// the root is a route missing either end node, or when the root has no Visual. Otherwise
        /// it seeds and spreads highlighting and returns true, including when cancellation stopped
        /// the spreading early.
        /// </summary>
        private bool DoHighlight(bool sticked)
        {
            List<IFlowHighlightable> needToBeHighlighted = new List<IFlowHighlightable>();

            IFlowItem rootHighlightItem = _rootHighlightItem.GetRootHighlight(_currentHighlightState.Mode);
            // A route with a missing InputNode or OutputNode is rejected here, because the route
            // branches of Highlight read those nodes' FlowType.
            if (rootHighlightItem == null || rootHighlightItem is FlowRoute route1 && (route1.InputNode == null || route1.OutputNode == null) || rootHighlightItem?.Visual == null)
            {
                return false;
            }

            // The cast requires the root to implement IFlowHighlightable, or it throws
            // InvalidCastException.
            List<IFlowHighlightable> baseItems = new List<IFlowHighlightable>() { (IFlowHighlightable)rootHighlightItem };

            // Members of a routing-group root are seeded directly, so every expansion below starts
            // from them too.
            if (_rootHighlightItem.GetRootHighlight(_currentHighlightState.Mode) is FlowLazyRoutingGroup gr)
            {
                foreach (var gitem in gr.Members)
                {
                    baseItems.Add(gitem);
                }
            }

            // Iterates over a snapshot because the loop appends to baseItems. Items appended
            // during this loop are not examined by the cases below.
            foreach (var item in baseItems.ToList())
            {
                /* CASE: PLINK,DANTE,STREAM Highlight */
                if (item is FlowLazyChannel channel && channel.RoutableType == ERoutableType.VideoInputDevice)
                {
                    // For a video input device, collects every video output device in either
                    // composite that has the same PLinkDesID. For example, an input with
                    // PLinkDesID 7 pulls in all outputs whose PLinkDesID is 7.
                    List<FlowLazyChannel> linkedChannels = new List<FlowLazyChannel>();
                    linkedChannels.AddRange(_compositeNode.GetAllChannelsByPLinkDeviceID(channel.PLinkDesID).Where(node => node.RoutableType == ERoutableType.VideoOutputDevice));
                    linkedChannels.AddRange(_compositeNodeViolation.GetAllChannelsByPLinkDeviceID(channel.PLinkDesID).Where(node => node.RoutableType == ERoutableType.VideoOutputDevice));
                    if (linkedChannels != null)
                    {
                        foreach (var linkedChannel in linkedChannels)
                        {
                            // The Contains check stops one output from being added twice when both
                            // composites return it.
                            if (!baseItems.Contains(linkedChannel))
                            {
                                baseItems.Add(linkedChannel);

                                // When the output sits in a collapsed group, the owner is seeded
                                // as well so that the collapsed group shows the highlight. The
                                // owner is expected to be a FlowLazyGroup.
                                if (linkedChannel is FlowLazyRoutingGroupMemberChannel linkedGroupMemberChannel && !(linkedGroupMemberChannel.Owner as FlowLazyGroup).IsExpanded)
                                {
                                    baseItems.Add((IFlowHighlightable)linkedGroupMemberChannel.Owner);
                                }
                            }
                        }
                    }
                }

                /* CASE: RoutingGroup MemberChannel's VioChannel Highlight */
                if (item is FlowLazyRoutingGroupMemberChannel groupMemberChannel)
                {
                    // A violation or duplicated member channel seeds the main node with its
                    // RootFlowID and every violation copy that has its ID. The continue moves on
                    // to the next snapshot item.
                    if (groupMemberChannel.IsThisViolationNode || groupMemberChannel.IsThisNodeHaveDuplicateVersion)
                    {
                        List<FlowLazyNode> targetItems = new List<FlowLazyNode>();
                        // GetNode may give null here. Highlight skips null items, so a missing
                        // main node is simply ignored.
                        targetItems.Add(_compositeNode.GetNode(groupMemberChannel.RootFlowID, FlowTypes.None));
                        targetItems.AddRange(_compositeNodeViolation.GetAllChannels(groupMemberChannel.ID));
                        baseItems.AddRange(targetItems);
                        continue;
                    }
                }

                /* CASE: RoutingGroup Highlight */
                if (item is FlowLazyRoutingGroup routingGroup)
                {
                    // For a routing group, finds every node in either composite whose ID is in
                    // MemberIds. It then gathers the distinct owner groups of those nodes, so
                    // other groups that share members are seeded as well.
                    List<FlowLazyNode> hGroupMembers = new List<FlowLazyNode>();
                    List<FlowLazyRoutingGroup> linkedGroups = new List<FlowLazyRoutingGroup>();

                    hGroupMembers.AddRange(_compositeNode.GetAllNodes().Where(node =>
                        routingGroup.MemberIds.Exists(id => id == node.ID)).ToList());
                    hGroupMembers.AddRange(_compositeNodeViolation.GetAllNodes().Where(node =>
                        routingGroup.MemberIds.Exists(id => id == node.ID)));

                    foreach (var hGroupMember in hGroupMembers)
                    {
                        // Only member channels have an owner. A group already in linkedGroups is
                        // not added again.
                        if (hGroupMember is FlowLazyRoutingGroupMemberChannel groupMemberchannel)
                            if (!linkedGroups.Contains<IFlowItem>(groupMemberchannel.Owner))
                                linkedGroups.Add(groupMemberchannel.Owner as FlowLazyRoutingGroup);
                    }

                    baseItems.AddRange(linkedGroups);
                }
            }

            // Removes duplicates using each item's own equality, so a seed is expanded only once
            // per strategy.
            baseItems = baseItems.Distinct().ToList();

            // The same seed list restarts each of the eight strategy loops below. A seed that an
            // earlier strategy already highlighted is still expanded in its new direction.
            needToBeHighlighted = new List<IFlowHighlightable>(baseItems);
            int highlightedItemCount = needToBeHighlighted.Count;
            int newItemCount = needToBeHighlighted.Count;


            // Highlight all nodes that input of selected node is connected to
            while (newItemCount > 0 && !_tokenSource.IsCancellationRequested)
            {
                needToBeHighlighted = Highlight(needToBeHighlighted, HighlightStrategy.Left, sticked);
                newItemCount = needToBeHighlighted.Count;
                highlightedItemCount += newItemCount;
            }

            // Highlight all nodes that output of selected node is connected to
            needToBeHighlighted = new List<IFlowHighlightable>(baseItems);
            newItemCount = needToBeHighlighted.Count;

            while (newItemCount > 0 && !_tokenSource.IsCancellationRequested)
            {
                needToBeHighlighted = Highlight(needToBeHighlighted, HighlightStrategy.Right, sticked);
                newItemCount = needToBeHighlighted.Count;
                highlightedItemCount += newItemCount;
            }

            // Highlight all nodes that parent of selected node is connected to
            needToBeHighlighted = new List<IFlowHighlightable>(baseItems);
            newItemCount = needToBeHighlighted.Count;

            while (newItemCount > 0 && !_tokenSource.IsCancellationRequested)
            {
                needToBeHighlighted = Highlight(needToBeHighlighted, HighlightStrategy.Up, sticked);
                newItemCount = needToBeHighlighted.Count;
                highlightedItemCount += newItemCount;
            }

            // Highlight all nodes that children of selected node is connected to
            needToBeHighlighted = new List<IFlowHighlightable>(baseItems);
            newItemCount = needToBeHighlighted.Count;

            while (newItemCount > 0 && !_tokenSource.IsCancellationRequested)
            {
                needToBeHighlighted = Highlight(needToBeHighlighted, HighlightStrategy.Down, sticked);
                newItemCount = needToBeHighlighted.Count;
                highlightedItemCount += newItemCount;
            }

            // Input-tag direction: follows mic reference tags and reference routes that lead back
            // to input channels.
            needToBeHighlighted = new List<IFlowHighlightable>(baseItems);
            newItemCount = needToBeHighlighted.Count;

            while (newItemCount > 0 && !_tokenSource.IsCancellationRequested)
            {
                needToBeHighlighted = Highlight(needToBeHighlighted, HighlightStrategy.InputTag, sticked);
                newItemCount = needToBeHighlighted.Count;
                highlightedItemCount += newItemCount;
            }

            // Output-tag direction: follows standard and custom reference tags and their reference
            // routes.
            needToBeHighlighted = new List<IFlowHighlightable>(baseItems);
            newItemCount = needToBeHighlighted.Count;

            while (newItemCount > 0 && !_tokenSource.IsCancellationRequested)
            {
                needToBeHighlighted = Highlight(needToBeHighlighted, HighlightStrategy.OutputTag, sticked);
                newItemCount = needToBeHighlighted.Count;
                highlightedItemCount += newItemCount;
            }

            // Association lines whose end is a video output device.
            needToBeHighlighted = new List<IFlowHighlightable>(baseItems);
            newItemCount = needToBeHighlighted.Count;

            while (newItemCount > 0 && !_tokenSource.IsCancellationRequested)
            {
                needToBeHighlighted = Highlight(needToBeHighlighted, HighlightStrategy.AssociationUp, sticked);
                newItemCount = needToBeHighlighted.Count;
                highlightedItemCount += newItemCount;
            }

            // Association lines that start at a video input device.
            needToBeHighlighted = new List<IFlowHighlightable>(baseItems);
            newItemCount = needToBeHighlighted.Count;

            while (newItemCount > 0 && !_tokenSource.IsCancellationRequested)
            {
                needToBeHighlighted = Highlight(needToBeHighlighted, HighlightStrategy.AssociationDown, sticked);
                newItemCount = needToBeHighlighted.Count;
                highlightedItemCount += newItemCount;
            }

            // Returns true even if cancellation ended a loop early. DoDimming checks the same
            // token and stops quickly in that case.
            return true;
        }


        /// <summary>
        /// Dims every node in both composites, and every visible route, that is not highlighted.
        /// Selected items stay undimmed unless the config says selected objects are dimmed too.
        /// Tags are not visited here. The opacity is read from config for each item.
        /// </summary>
        private void DoDimming()
        {
            List<FlowLazyNode> nodes = new List<FlowLazyNode>();
            nodes.AddRange(_compositeNode.GetAllNodes());
            nodes.AddRange(_compositeNodeViolation.GetAllNodes());
            foreach (FlowLazyNode node in nodes)
            {
                // A cancelled token ends the node loop. The route loop then returns at its first
                // check, so no routes are dimmed.
                if (_tokenSource.IsCancellationRequested)
                {
                    break;
                }

                // For example, a selected, unhighlighted node stays at full opacity when
                // AreSelectedObjectsAndRoutesDimmed is false, and is dimmed when it is true.
                if (!node.IsHighlighted() && (!node.IsSelected || _configSession.AreSelectedObjectsAndRoutesDimmed))//A single object has been unhighlighted, and all selected objects are set to be dimmed.
                {
                    double opacity = _configSession.CurrentOpacityLevel;

                    node.Dim(opacity);
                }
            }

            foreach (FlowRoute route in _compositeRoute.GetAllRoutes())
            {
                if (_tokenSource.IsCancellationRequested)
                {
                    return;
                }

                if (!route.IsHighlighted() && (!route.IsSelected || _configSession.AreSelectedObjectsAndRoutesDimmed))
                {
                    double opacity = _configSession.CurrentOpacityLevel;

                    // Hidden routes are neither dimmed nor passed to the custom-line callback.
                    if (route.IsVisible)
                    {
                        route.Dim(opacity);
                        RequestDoDimmingCustomLineCallback.Invoke(opacity, route);
                    }
                }
            }
        }

        /// <summary>
        /// Forced mode clears every highlighted or dimmed node, tag and route, and then sets the
        /// mode to None. Non-forced mode leaves marked-highlighted items alone and clears only
        /// items that are unmarked-highlighted or dimmed.
        /// </summary>
        private void Unhighlight(bool isForced)
        {

            try
            {
                List<FlowLazyNode> nodes = new List<FlowLazyNode>();
                nodes.AddRange(_compositeNode.GetAllNodes());
                nodes.AddRange(_compositeNodeViolation.GetAllNodes());

                List<FlowLazyTag> tags = new List<FlowLazyTag>();
                tags.AddRange(_compositeNode.GetAllTags());
                tags.AddRange(_compositeNodeViolation.GetAllTags());

                foreach (FlowLazyNode node in nodes)
                {
                    // Forced: any highlight, sticky or not, and any dimming is removed.
                    if (isForced)
                    {
                        if (node.IsHighlighted() || node.IsDimed())
                        {
                            node.Unhighlight();
                        }
                    }
                    else if (!node.IsMarkedHighlighted)
                    {
                        // Non-forced: a non-sticky highlight or a dim is removed, while an item
                        // flagged IsMarkedHighlighted keeps its state.
                        if (node.IsUnmarkedHighlighted || node.IsDimed())
                        {
                            node.Unhighlight();
                        }
                    }
                }

                // Tags follow the same forced and non-forced rules as nodes.
                foreach (FlowLazyTag tag in tags)
                {
                    if (isForced)
                    {
                        if (tag.IsHighlighted() || tag.IsDimed())
                        {
                            tag.Unhighlight();
                        }
                    }
                    else if (!tag.IsMarkedHighlighted)
                    {
                        if (tag.IsUnmarkedHighlighted || tag.IsDimed())
                        {
                            tag.Unhighlight();
                        }
                    }
                }

                // Routes follow the same rules. The callback fires once for each route that is
                // cleared.
                foreach (FlowRoute route in _compositeRoute.GetAllRoutes())
                {
                    if (isForced)
                    {
                        if (route.IsHighlighted() || route.IsDimed())
                        {
                            route.Unhighlight();
                            RequestUnhighlightCustomLineCallback.Invoke();
                        }
                    }
                    else if (!route.IsMarkedHighlighted)
                    {
                        if (route.IsUnmarkedHighlighted || route.IsDimed())
                        {
                            route.Unhighlight();
                            RequestUnhighlightCustomLineCallback.Invoke();
                        }
                    }
                }
            }
            finally
            {
                // Runs even if a clear throws, so a forced call always ends with the mode at None.
                // A non-forced call leaves the mode as it was.
                if (isForced)
                {
                    _currentHighlightState.SetHighlightState(HighlightMode.None);
                }
            }
        }

        /// <summary>
        /// One spreading step. It highlights every item in the frontier and returns the distinct
        /// neighbours in the given direction that still need highlighting. Those neighbours become
        /// the next frontier in DoHighlight's loops.
        /// </summary>
        private List<IFlowHighlightable> Highlight(List<IFlowHighlightable> needToBeHighlighted, HighlightStrategy strategy, bool sticked)
        {
            var newItems = new List<IFlowHighlightable>();
            foreach (var targetItem in needToBeHighlighted)
            {
                // On cancellation, it returns the neighbours collected so far. The caller's loop
                // condition then stops.
                if (_tokenSource.IsCancellationRequested)
                {
                    break;
                }

                // Nulls come from lookups such as GetNode or GetGatingGroup that found nothing.
                if (targetItem == null)
                    continue;

                // Only an item with no highlight at all is highlighted here, using the pass's
                // sticky flag.
                if (!targetItem.IsHighlighted())
                {
                    targetItem.Highlight(sticked);
                }

                // A hover pass that meets a sticky-highlighted item highlights it again with
                // false.
                if (targetItem.IsHighlightedAs(true) && !sticked)
                {
                    targetItem.Highlight(false);
                }

                // Node items queue routes or related items. The continue statements inside this
                // switch skip to the next frontier item, not just out of the case.
                if (targetItem is FlowLazyNode node)
                {
                    switch (strategy)
                    {
                        // Left queues the node's left-side routes that are highlightable and not
                        // yet highlighted in this mode. A group member also queues its owner, but
                        // only when one of those left routes is a mixer-block member line and the
                        // owner is a collapsed routing group.
                        case HighlightStrategy.Left:

                            newItems.AddRange(node.LeftRouteCollection
                                .Where(route => !route.IsHighlightedAs(sticked) && route.IsHighlightable()));

                            if (node is FlowLazyRoutingGroupMemberChannel member)
                            {
                                if (!node.LeftRouteCollection.Any(r => r.IsMixerBlockMemberLine()))
                                {
                                    continue;
                                }

                                if (!(member.Owner is FlowLazyRoutingGroup owner) || owner.IsExpanded)
                                {
                                    continue;
                                }

                                newItems.Add(owner);
                            }

                            break;

                        // Mirror of Left, using right-side routes.
                        case HighlightStrategy.Right:

                            newItems.AddRange(node.RightRouteCollection
                                .Where(route => !route.IsHighlightedAs(sticked) && route.IsHighlightable()));

                            if (node is FlowLazyRoutingGroupMemberChannel memberChannel)
                            {
                                if (!node.RightRouteCollection.Any(r => r.IsMixerBlockMemberLine()))
                                {
                                    continue;
                                }

                                if (!(memberChannel.Owner is FlowLazyRoutingGroup memberOwner) || memberOwner.IsExpanded)
                                {
                                    continue;
                                }

                                newItems.Add(memberOwner);
                            }
                            break;

                        // Non-group nodes queue their middle routes toward a parent, excluding
                        // reference routes. A camera also queues its assigned gating group, which
                        // may be null and is then skipped next pass.
                        case HighlightStrategy.Up:

                            if (!(node is FlowLazyGroup))
                            {
                                newItems.AddRange(node.MiddleRouteCollection
                                    .Where(route => !route.IsHighlightedAs(sticked) && !(route is FlowRouteReference) && route.IsHighlightable()));
                            }

                            if (node is FlowLazyCamera camera)
                            {
                                newItems.Add(_compositeNode.GetGatingGroup(camera.AssignedGatingGroupID));
                            }

                            break;

                        // Only groups queue their middle routes downward. A gating group queues
                        // every camera assigned to its ID.
                        case HighlightStrategy.Down:

                            if (node is FlowLazyGroup)
                            {
                                newItems.AddRange(node.MiddleRouteCollection
                                    .Where(route => !route.IsHighlightedAs(sticked) && !(route is FlowRouteReference) && route.IsHighlightable()));
                            }

                            if (node is FlowLazyGatingGroup gatingGroup)
                            {
                                newItems.AddRange(_compositeNode.GetAllCamerasAssociatedToGatingID(gatingGroup.ID));
                            }

                            break;

                        // A channel whose type supports mic reference tags queues its MicRef, if
                        // that tag is assigned and not yet highlighted in this mode. An input tag
                        // queues its input channel and any violation copies. A routing group
                        // queues all of its members.
                        case HighlightStrategy.InputTag:

                            if (node is FlowLazyChannel channelA)
                            {
                                if (!channelA.RoutableType.IsMicReferenceTagSupported() || channelA.MicRef.IsHighlightedAs(sticked) || !channelA.MicRef.IsAssigned)
                                {
                                    continue;
                                }

                                newItems.Add(channelA.MicRef);
                                continue;
                            }

                            if (node is FlowLazyTag tag)
                            {
                                if (tag.FlowType != FlowTypes.InputTag)
                                {
                                    continue;
                                }

                                // The main input is looked up by OwnerID as an Input. Violation
                                // copies are found by the owner's RootFlowID and RoutableType, and
                                // the Cast needs every match to be a FlowLazyChannel.
                                FlowLazyChannel inputNode = _compositeNode.GetNode(tag.OwnerID, FlowTypes.Input) as FlowLazyChannel;
                                List<FlowLazyChannel> violationInputNodes = _compositeNodeViolation
                                .GetAllNodes(tag.Owner.RootFlowID, tag.Owner.RoutableType)
                                .Cast<FlowLazyChannel>().ToList();


                                if (inputNode != null)
                                {
                                    violationInputNodes.Add(inputNode);
                                }

                                foreach (var violationInputNode in violationInputNodes)
                                {
                                    if (!violationInputNode.IsHighlightedAs(sticked))
                                    {
                                        newItems.Add(violationInputNode);
                                    }

                                    // The reference routes of every copy are queued even when the
                                    // copy itself is already highlighted.
                                    newItems.AddRange(violationInputNode.ReferenceRoutes
                                    .Where(route => !route.IsHighlightedAs(sticked)));
                                }
                                continue;
                            }

                            // Members are queued without filtering. Already-highlighted ones are
                            // not highlighted again next pass.
                            if (node is FlowLazyRoutingGroup groupNode)
                            {
                                newItems.AddRange(groupNode.Members);
                            }

                            break;

                        case HighlightStrategy.OutputTag:

                            // A channel whose type supports output reference tags queues every
                            // assigned standard and custom reference tag that is not yet
                            // highlighted in this mode.
                            if (node is FlowLazyChannel channelB)
                            {
                                if (!channelB.RoutableType.IsOutputReferenceTagSupported())
                                {
                                    continue;
                                }

                                newItems.AddRange(channelB.StandardRefs
                                        .Where(refTag => refTag.IsAssigned && !refTag.IsHighlightedAs(sticked)));

                                newItems.AddRange(channelB.CustomRefs
                                        .Where(refTag => refTag.IsAssigned && !refTag.IsHighlightedAs(sticked)));
                                continue;
                            }

                            if (node is FlowLazyTag tag2)
                            {
                                if (tag2.FlowType != FlowTypes.OutputTag)
                                {
                                    continue;
                                }

                                // The output owner is looked up by its RootFlowID and its own
                                // FlowType. The output nodes are highlighted directly rather than
                                // queued, so they are not expanded further. Only reference routes
                                // whose OutputTag RootFlowID matches this tag are queued.
                                FlowLazyChannel outputNode = _compositeNode.GetNode(tag2.Owner.RootFlowID, tag2.Owner.FlowType) as FlowLazyChannel;
                                List<FlowLazyChannel> violationOutputNodes = _compositeNodeViolation
                                .GetAllNodes(tag2.Owner.RootFlowID, tag2.Owner.RoutableType)
                                .Cast<FlowLazyChannel>().ToList();


                                if (outputNode != null)
                                {
                                    violationOutputNodes.Add(outputNode);
                                }

                                foreach (var violationOutputNode in violationOutputNodes)
                                {
                                    if (!violationOutputNode.IsHighlightedAs(sticked))
                                    {
                                        violationOutputNode.Highlight(sticked);
                                    }

                                    newItems.AddRange(violationOutputNode.ReferenceRoutes
                                    .Where(route => !route.IsHighlightedAs(sticked) && route.OutputTag.RootFlowID.Equals(tag2.RootFlowID)));
                                }
                                continue;
                            }

                            // Routing groups queue all of their members, as in the input-tag case.
                            if (node is FlowLazyRoutingGroup groupNode2)
                            {
                                newItems.AddRange(groupNode2.Members);
                            }

                            break;
                        // Only video output devices follow association lines upward. Other nodes
                        // queue nothing in this direction.
                        case HighlightStrategy.AssociationUp:
                            if (node == null)
                            {
                                continue;
                            }

                            var vodev = node;
                            if (vodev.RoutableType != ERoutableType.VideoOutputDevice)
                            {
                                continue;
                            }

                            newItems.AddRange(node.AssociationLineCollection
                                .Where(asssociationLine => !asssociationLine.IsHighlightedAs(sticked)));

                            break;
                        // Only video input devices follow association lines downward, and only
                        // lines that are highlightable.
                        case HighlightStrategy.AssociationDown:
                            if (node == null)
                            {
                                continue;
                            }

                            var videv = node;
                            if (videv.RoutableType != ERoutableType.VideoInputDevice)
                            {
                                continue;
                            }

                            newItems.AddRange(node.AssociationLineCollection
                                .Where(asssociationLine => !asssociationLine.IsHighlightedAs(sticked) && asssociationLine.IsHighlightable()));

                            break;
                    }
                }
                else if (targetItem is FlowRoute route)
                {
                    // A route is expanded only if it is highlightable, or if it is an association
                    // line.
                    if (route.IsHighlightable() || route.FlowType.IsTypeAssociationLine())
                    {
                        switch (strategy)
                        {
                            // For a member line whose input is a mixer block, the mixer is
                            // highlighted directly and its crosspoint channels are queued. Other
                            // member lines queue related nodes that have no highlight at all.
                            // Plain routes queue related nodes that are not highlighted in this
                            // mode.
                            case HighlightStrategy.Left:

                                if (route is IFlowRouteMemberLine)
                                {
                                    if (route.InputNode is FlowLazyMixerBlock mixer)
                                    {
                                        if (!route.InputNode.IsHighlighted())
                                        {
                                            route.InputNode.Highlight(sticked);
                                        }

                                        // Crosspoints are searched from the route's output end,
                                        // because the mixer is on its input side.
                                        var leftNodeIds = FindAllChannelsHaveCrosspoint(route.OutputId, mixer);
                                        newItems.AddRange(leftNodeIds);
                                    }
                                    else
                                    {
                                        foreach (FlowLazyNode relatedNode in GetAllRelatedNodeByIDCallback(route.InputId, route.InputNode.FlowType))
                                        {
                                            if (!relatedNode.IsHighlighted())
                                            {
                                                newItems.Add(relatedNode);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    foreach (FlowLazyNode relatedNode in GetAllRelatedNodeByIDCallback(route.InputId, route.InputNode.FlowType))
                                    {
                                        if (!relatedNode.IsHighlightedAs(sticked))
                                        {
                                            newItems.Add(relatedNode);
                                        }
                                    }
                                }

                                break;

                            // Mirror of Left: the mixer is the output node, and crosspoints are
                            // searched from the route's input ID.
                            case HighlightStrategy.Right:

                                if (route is IFlowRouteMemberLine)
                                {

                                    if (route.OutputNode is FlowLazyMixerBlock rightMixer)
                                    {
                                        if (!route.OutputNode.IsHighlighted())
                                        {
                                            route.OutputNode.Highlight(sticked);
                                        }

                                        var rightNodeIds = FindAllChannelsHaveCrosspoint(route.InputId, rightMixer);
                                        newItems.AddRange(rightNodeIds);
                                    }
                                    else
                                    {
                                        foreach (FlowLazyNode relatedNode in GetAllRelatedNodeByIDCallback(route.OutputId, route.OutputNode.FlowType))
                                        {
                                            if (!relatedNode.IsHighlighted())
                                            {
                                                newItems.Add(relatedNode);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    foreach (FlowLazyNode relatedNode in GetAllRelatedNodeByIDCallback(route.OutputId, route.OutputNode.FlowType))
                                    {
                                        if (!relatedNode.IsHighlightedAs(sticked))
                                        {
                                            newItems.Add(relatedNode);
                                        }
                                    }
                                }

                                break;

                            // A membership route queues its parent if the parent is not
                            // highlighted in this mode.
                            case HighlightStrategy.Up:

                                if (route is FlowRouteMembership memberRoute)
                                {
                                    if (!memberRoute.Parent.IsHighlightedAs(sticked))
                                    {
                                        newItems.Add(memberRoute.Parent);
                                    }
                                }

                                break;

                            // A membership route queues every node that shares its child's ID and
                            // flow type, unfiltered, when the child itself is not highlighted in
                            // this mode.
                            case HighlightStrategy.Down:

                                if (route is FlowRouteMembership memberRoute2)
                                {
                                    if (!memberRoute2.Child.IsHighlightedAs(sticked))
                                    {
                                        List<FlowLazyNode> childCollection = GetAllRelatedNodeByIDCallback(memberRoute2.Child.ID, memberRoute2.Child.FlowType);
                                        newItems.AddRange(childCollection);
                                    }
                                }

                                break;

                            // Input-tag direction crosses a reference route from tag to Output.
                            // Output-tag direction crosses it to Input.
                            case HighlightStrategy.InputTag:

                                if (route is FlowRouteReference route3)
                                {
                                    if (!route3.Output.IsHighlightedAs(sticked))
                                    {
                                        newItems.Add(route3.Output);
                                    }
                                }

                                break;

                            case HighlightStrategy.OutputTag:

                                if (route is FlowRouteReference route4)
                                {
                                    if (!route4.Input.IsHighlightedAs(sticked))
                                    {
                                        newItems.Add(route4.Input);
                                    }
                                }

                                break;
                            // Association lines lead upward to their input node and downward to
                            // their output node. Other routes are skipped.
                            case HighlightStrategy.AssociationUp:
                                if (!route.FlowType.IsTypeAssociationLine())
                                {
                                    continue;
                                }

                                newItems.Add(route.InputNode);

                                break;
                            case HighlightStrategy.AssociationDown:
                                if (!route.FlowType.IsTypeAssociationLine())
                                {
                                    continue;
                                }

                                newItems.Add(route.OutputNode);
                                break;
                        }
                    }
                }
            }
            // Distinct stops one neighbour that several frontier items reach from being processed
            // twice in the next pass.
            return newItems.Distinct().ToList();
        }

        /// <summary>
        /// For a mixer block, finds what highlightItemId reaches through each connector pair on
        /// both sides. For every route between highlightItemId and pair.Key, in either direction,
        /// it collects the far node, the matching mixer route, every node related to the far node,
        /// and the mixer routes of those nodes. Nulls and already-highlighted items are then
        /// removed.
        /// </summary>
        private IEnumerable<IFlowHighlightable> FindAllChannelsHaveCrosspoint(uint highlightItemId, FlowLazyMixerBlock mxb)
        {
            var tmpNodeIds = new List<IFlowHighlightable>();
            FlowRoute targetRoute;

            bool isGroupSelected = false;
            // The item counts as a group when a RoutingGroup node with its ID exists.
            if (_compositeNode.GetNode(highlightItemId, FlowTypes.RoutingGroup) != null)
            {
                isGroupSelected = true;
            }

            foreach (KeyValuePair<uint, uint> pair in mxb.RightConnectorPairs)
            {
                FlowTypes routeType = FlowTypes.MixerBlockMemberLine;
                FlowTypes channelType = FlowTypes.InternalRouteChannel;
                // Type choice: Key equal to Value with a group gives ExternalRouteGroupGroup and
                // ExternalRouteGroupMixerBlock. Key equal to Value without a group gives
                // ExternalRouteGroupChannel and ExternalRouteGroupMixerBlock. A group alone gives
                // ExternalRouteGroupChannel and MixerBlockMemberLine. Anything else gives
                // InternalRouteChannel and MixerBlockMemberLine. For example, pair (5,5) with no
                // group uses ExternalRouteGroupChannel routes.
                if (pair.Key == pair.Value && isGroupSelected)
                {
                    channelType = FlowTypes.ExternalRouteGroupGroup;
                    routeType = FlowTypes.ExternalRouteGroupMixerBlock;
                }
                else if (pair.Key == pair.Value)
                {
                    channelType = FlowTypes.ExternalRouteGroupChannel;
                    routeType = FlowTypes.ExternalRouteGroupMixerBlock;
                }
                else if (isGroupSelected)
                {
                    channelType = FlowTypes.ExternalRouteGroupChannel;
                }
                // A route from highlightItemId to pair.Key, so the far end is its OutputNode.
                if ((targetRoute = _compositeRoute.GetRouteItemByRootFlowID(highlightItemId, pair.Key, channelType)) != null)
                {

                    tmpNodeIds.Add(targetRoute.OutputNode);

                    // The right-side mixer route runs from the mixer to pair.Key. It may be null,
                    // which RemoveHighlightedItems later drops.
                    tmpNodeIds.Add(_compositeRoute.GetRouteItemByRootFlowID(mxb.ID, pair.Key, routeType));

                    foreach (var childRoute in GetAllRelatedNodeByIDCallback(targetRoute.OutputId, targetRoute.OutputNode.FlowType))
                    {
                        tmpNodeIds.Add(childRoute);

                        string routeId = string.Empty;

                        // On the right side the mixer is the source and the child is the
                        // destination. The child's group owner ID, or 0, goes in the
                        // destination-owner slot.
                        routeId = FlowViewID.GenerateFlowID(mxb.ID, childRoute.ID, routeType, 0, GetGroupOwnerID(childRoute as FlowLazyChannel));

                        FlowRoute childtargetRoute = _compositeRoute.GetRouteItem(routeId);
                        if (childtargetRoute != null)
                        {
                            tmpNodeIds.Add(childtargetRoute);
                        }
                    }
                }

                // The reverse route from pair.Key to highlightItemId, so the far end is its
                // InputNode.
                if ((targetRoute = _compositeRoute.GetRouteItemByRootFlowID(pair.Key, highlightItemId, channelType)) != null)
                {
                    tmpNodeIds.Add(targetRoute.InputNode);

                    tmpNodeIds.Add(_compositeRoute.GetRouteItemByRootFlowID(mxb.ID, pair.Key, routeType));

                    foreach (var childRoute in GetAllRelatedNodeByIDCallback(targetRoute.InputId, targetRoute.InputNode.FlowType))
                    {
                        tmpNodeIds.Add(childRoute);

                        string routeId = string.Empty;

                        routeId = FlowViewID.GenerateFlowID(mxb.ID, childRoute.ID, routeType, 0, GetGroupOwnerID(childRoute as FlowLazyChannel));

                        FlowRoute childtargetRoute = _compositeRoute.GetRouteItem(routeId);
                        if (childtargetRoute != null)
                        {
                            tmpNodeIds.Add(childtargetRoute);
                        }
                    }
                }
            }

            // Left-side pairs use the same type choice, but mixer routes run from pair.Key into
            // the mixer.
            foreach (KeyValuePair<uint, uint> pair in mxb.LeftConnectorPairs)
            {
                FlowTypes routeType = FlowTypes.MixerBlockMemberLine;
                FlowTypes channelType = FlowTypes.InternalRouteChannel;
                if (pair.Key == pair.Value && isGroupSelected)
                {
                    channelType = FlowTypes.ExternalRouteGroupGroup;
                    routeType = FlowTypes.ExternalRouteGroupMixerBlock;
                }
                else if (pair.Key == pair.Value)
                {
                    channelType = FlowTypes.ExternalRouteGroupChannel;
                    routeType = FlowTypes.ExternalRouteGroupMixerBlock;
                }
                else if (isGroupSelected)
                {
                    channelType = FlowTypes.ExternalRouteGroupChannel;
                }

                if ((targetRoute = _compositeRoute.GetRouteItemByRootFlowID(highlightItemId, pair.Key, channelType)) != null) //srcId vs dstId
                {
                    tmpNodeIds.Add(targetRoute.OutputNode);

                    tmpNodeIds.Add(_compositeRoute.GetRouteItemByRootFlowID(pair.Key, mxb.ID, routeType));

                    foreach (var childRoute in GetAllRelatedNodeByIDCallback(targetRoute.OutputId, targetRoute.OutputNode.FlowType))
                    {
                        tmpNodeIds.Add(childRoute);

                        string routeId = string.Empty;

                        // On the left side the child is the source and the mixer is the
                        // destination. The owner ID moves to the source-owner slot.
                        routeId = FlowViewID.GenerateFlowID(childRoute.ID, mxb.ID, routeType, GetGroupOwnerID(childRoute as FlowLazyChannel), 0);

                        FlowRoute childtargetRoute = _compositeRoute.GetRouteItem(routeId);
                        if (childtargetRoute != null)
                        {
                            tmpNodeIds.Add(childtargetRoute);
                        }
                    }
                }

                if ((targetRoute = _compositeRoute.GetRouteItemByRootFlowID(pair.Key, highlightItemId, channelType)) != null)
                {
                    tmpNodeIds.Add(targetRoute.InputNode);

                    tmpNodeIds.Add(_compositeRoute.GetRouteItemByRootFlowID(pair.Key, mxb.ID, routeType));

                    foreach (var childRoute in GetAllRelatedNodeByIDCallback(targetRoute.InputId, targetRoute.InputNode.FlowType))
                    {
                        tmpNodeIds.Add(childRoute);

                        string routeId = string.Empty;

                        routeId = FlowViewID.GenerateFlowID(childRoute.ID, mxb.ID, routeType, GetGroupOwnerID(childRoute as FlowLazyChannel), 0);

                        FlowRoute childtargetRoute = _compositeRoute.GetRouteItem(routeId);
                        if (childtargetRoute != null)
                        {
                            tmpNodeIds.Add(childtargetRoute);
                        }
                    }
                }
            }

            // Drops nulls and already-highlighted items, so the caller queues only new work.
            RemoveHighlightedItems(tmpNodeIds);

            return tmpNodeIds;
        }

        /// <summary>
        /// Removes null items and items highlighted in any mode.
        /// </summary>
        private void RemoveHighlightedItems(List<IFlowHighlightable> targetItems)
        {
            targetItems.RemoveAll(item => (item != null && item.IsHighlighted()) || item == null);
        }
        /// <summary>
        /// Returns the owning routing group's ID for a routing-group member channel, and 0 for any
        /// other channel or null. The owner must be a FlowLazyRoutingGroup.
        /// </summary>
        public uint GetGroupOwnerID(FlowLazyChannel lazyChannel)
        {
            if (lazyChannel is FlowLazyRoutingGroupMemberChannel groupMemberChannel)
            {
                return (groupMemberChannel.Owner as FlowLazyRoutingGroup).ID;
            }
            return 0;
        }
    }
}

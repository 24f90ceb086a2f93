/*
 * Keeps route view models in nested dictionaries keyed by source id and then destination id, one
 * set for channel, group-to-group, group-to-channel, referent and member routes, with separate
 * dictionaries for gating-group variants. It subscribes to crosspoint change events on the active
 * config and to routing style changes, and Dispose removes those handlers. Layout requests are
 * counted per RoutingRequest kind, and the routes are only recomputed when a kind reaches its
 * threshold. ReInitRoutes then passes the visible channel routes to RouteManager.FindRoute, which
 * reports progress through the Update and Stop delegates. ForceReloadChannelRoutes compares the
 * config's crosspoints with _routeChannels, queues Add, Update and Delete requests for the
 * differences, and then pushes them.
 */
using BelveZa.ChannelView;
using BelveZa.ChannelViewModel;
using BelveZa.Enumerations;
using BelveZa.Manager.Request.Enumeration;
using BelveZa.Manager.Route;
using BelveZa.Manager.Route.RouteAlgorithm.Enumeration;
using BelveZa.Settings;
using BelveZa.ViewModel;
using Model;
using Slf;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using Common.Enumerations;

namespace BelveZa.Manager
{
    using BelveZa.ChannelViewModel;
    using Model;
    using System;
    using System.Collections.Generic;

    public partial class CompositeRoute
    {
        private Common.Utahsystem.CrosspointType _newCrosspointType = Common.Utahsystem.CrosspointType.Crosspoint;
        private bool _isDefault = true;
        private bool _newEnabled = true;
        /// <summary>
        /// Exposed through ToDeletedCrosspoints; Dispose sets it to null.
        /// </summary>
        private List<Crosspoint> _toDeletedCrosspoints = new List<Crosspoint>();
        /// <summary>
        /// Lock object that CheckRouteLayout holds, so only one caller at a time updates the
        /// counters and starts a layout pass.
        /// </summary>
        private object _obj = new object();
        //collection of crosspoint							
        private Dictionary<uint, Dictionary<uint, FlowReferentRouteVM>> _routeRefs = new Dictionary<uint, Dictionary<uint, FlowReferentRouteVM>>();
        /// <summary>
        /// Channel-to-channel routes: the outer key is the input channel id and the inner key is
        /// the output channel id. GetCrosspointsChange, ReInitRoutes and GetAllShowingRoute all
        /// read the keys this way.
        /// </summary>
        private Dictionary<uint, Dictionary<uint, FlowRouteVM>> _routeChannels = new Dictionary<uint, Dictionary<uint, FlowRouteVM>>();

        /// <summary>
        /// Group-to-group routes; the next dictionary holds the gating-group ones. Dispose,
        /// ReInitRoutes and GetAllRouteGroupGroupResource always handle the two together.
        /// </summary>
        private Dictionary<uint, Dictionary<uint, FlowRouteGroupGroupExVM>> _routeGroupGroups = new Dictionary<uint, Dictionary<uint, FlowRouteGroupGroupExVM>>();
        private Dictionary<uint, Dictionary<uint, FlowRouteGroupGroupExVM>> _routeGroupGroupsOfGatingGroup = new Dictionary<uint, Dictionary<uint, FlowRouteGroupGroupExVM>>();

        /// <summary>
        /// Group-to-channel routes, with the gating-group counterpart below; they are handled as a
        /// pair like the group-to-group dictionaries.
        /// </summary>
        private Dictionary<uint, Dictionary<uint, FlowRouteGroupChannelExVM>> _routeGroupChannels = new Dictionary<uint, Dictionary<uint, FlowRouteGroupChannelExVM>>();
        private Dictionary<uint, Dictionary<uint, FlowRouteGroupChannelExVM>> _routeGroupChannelsOfGatingGroup = new Dictionary<uint, Dictionary<uint, FlowRouteGroupChannelExVM>>();

        /// <summary>
        /// Member routes for ordinary groups and for gating groups, exposed read-only through
        /// RouteGroupMembers and RouteGatingGroupMembers.
        /// </summary>
        private Dictionary<uint, Dictionary<uint, FlowRouteGroupMemberVM>> _routeGroupMembers = new Dictionary<uint, Dictionary<uint, FlowRouteGroupMemberVM>>();
        private Dictionary<uint, Dictionary<uint, FlowRouteGroupMemberVM>> _routeGatingGroupMembers = new Dictionary<uint, Dictionary<uint, FlowRouteGroupMemberVM>>();


        /// <summary>
        /// routing request count per defined number of requests.
        /// </summary>
        private Dictionary<RoutingRequest, int> _routingRequestCounting = new Dictionary<RoutingRequest, int>();

        /// <summary>
        /// Number of CheckRouteLayout calls of each kind needed before a layout pass runs; filled
        /// by GenerateRoutingRequestDefaultDic.
        /// </summary>
        private  Dictionary<RoutingRequest, int> _routingRequestDefautCount = new Dictionary<RoutingRequest, int>();

        /// <summary>
        /// Algorithm handed to RouteManager.FindRoute; set from the config section and then from
        /// the GUI routing style.
        /// </summary>
        private RouteAlgorithmType _defaultRouteType;

        private String _newAttenuation = "-1";

        /// <summary>
        /// Kind of the most recent accepted layout request; passed to the Update and Stop delegates
        /// so listeners know what started the pass.
        /// </summary>
        private RoutingRequest _currentRoutingRequest;
        /// <summary>
        /// When true, ForceReloadRoutesIfNeeded skips reloading; the FindRoute callback clears it
        /// once every visible route has been routed.
        /// </summary>
        private Boolean _isSender;

        private FlowManager _flowManager;
        private Config _activeConfig;

        public CompositeRouteDelegate StartRoutingEvenHandler;
        /// <summary>
        /// Invoked with the request kind, the number of routes done and the total number of visible
        /// routes.
        /// </summary>
        public CompositeRouteDelegate UpdateRoutingEvenHandler;
        public CompositeRouteDelegate StopRoutingEventHandler;


        /// <summary>
        /// Passed to UpdateBridgePoints at the end of ReInitRoutes and then replaced by a new empty
        /// dictionary for the next pass.
        /// </summary>
        private Dictionary<FlowAbstractRouteVM, RouteDataCollection> bridgePointsDic = new Dictionary<FlowAbstractRouteVM, RouteDataCollection>();

        private List<uint> exitList = new List<uint>();
        private List<uint> exitHoverList = new List<uint>();

        /// <summary>
        /// The order matters. LoadFlowSettings sets the algorithm from the config file, then
        /// LoadFlowSettingsOnGUI assigns it in every branch, so the routing style decides the final
        /// value. The thresholds are built before ResetRoutingRequestDic starts every counter at
        /// zero.
        /// </summary>
        public CompositeRoute(CompositeResourceChannel resourceChannel, FlowManager flowManager, Config activeConfig)
        {
            _flowManager = flowManager;
            _activeConfig = activeConfig;
            _activeConfig.CrosspointChangedFromStack += FlowView_CrosspointChangedFromStack;
            _activeConfig.CrosspointChanged += FlowView_CrosspointChanged;
            _activeConfig.MultipleCrosspointsChanged += FlowView_MultipleCrosspointsChanged;
            _activeConfig.CrosspointChangedExternal += FlowView_CrosspointChangedExternal;
            _flowManager.Parent.Flow_ChangeRoutingStyles += Parent_Flow_ChangeRoutingStyles;
            LoadFlowSettings();
            LoadFlowSettingsOnGUI();
            GenerateRoutingRequestDefaultDic();
            ResetRoutingRequestDic();
        }

        /// <summary>
        /// Adds a zero counter for every RoutingRequest value, including kinds with no threshold.
        /// CheckRouteLayout needs both keys, so those kinds never start a layout pass.
        /// </summary>
        private void ResetRoutingRequestDic()
        {
            _routingRequestCounting.Clear();

            foreach (RoutingRequest element in
                System.Enum.GetValues(typeof(RoutingRequest)))
            {
                _routingRequestCounting.Add(element, 0);
            }
        }

        /// <summary>
        /// Counts are matched by equality. For example, OnLoading starts a pass on its second call
        /// and every other listed kind on its first.
        /// </summary>
        private void GenerateRoutingRequestDefaultDic()
        {
            _routingRequestDefautCount = new Dictionary<RoutingRequest, int>();
            _routingRequestDefautCount.Add(RoutingRequest.OnLoading, 2);
            _routingRequestDefautCount.Add(RoutingRequest.OnGrouping, 1);
            _routingRequestDefautCount.Add(RoutingRequest.OnFiltering, 1);
            _routingRequestDefautCount.Add(RoutingRequest.OnRouting, 1);
            _routingRequestDefautCount.Add(RoutingRequest.OnRelayout, 1);
            _routingRequestDefautCount.Add(RoutingRequest.AfterMoving, 1);
        }

        /// <summary>
        /// Re-derives the algorithm from the new style and then requests OnRouting. With a
        /// threshold of 1 and a counter at zero, this recomputes the layout straight away.
        /// </summary>
        void Parent_Flow_ChangeRoutingStyles(object sender, params object[] args)
        {
            LoadFlowSettingsOnGUI();
            CheckRouteLayout(RoutingRequest.OnRouting);
        }

        /// <summary>
        /// GutterRouting maps to the Simple algorithm; StraightLine and any other style map to
        /// StraightLine.
        /// </summary>
        private void LoadFlowSettingsOnGUI()
        {
            switch (_flowManager.Parent.RoutingStyle)
            {
                case ERoutingStyles.StraightLine:
                    _defaultRouteType = Manager.Route.RouteAlgorithm.Enumeration.RouteAlgorithmType.StraightLine;
                    break;
                case ERoutingStyles.GutterRouting:
                    _defaultRouteType = Manager.Route.RouteAlgorithm.Enumeration.RouteAlgorithmType.Simple;
                    break;
                default:
                    _defaultRouteType = Manager.Route.RouteAlgorithm.Enumeration.RouteAlgorithmType.StraightLine;
                    break;
            }
        }

        /// <summary>
        /// Looks up the "flowSettings" section and matches its RouteRenderType text against the
        /// RouteAlgorithmType names with an exact, case-sensitive comparison. If the section, the
        /// element or a matching name is missing, the value stays as it was. Any exception is
        /// logged and does not propagate.
        /// </summary>
        private void LoadFlowSettings()
        {
            try
            {
                var section = System.Configuration.ConfigurationManager.GetSection("flowSettings") as FlowSettingsSection;
                if (section != null)
                {
                    RouteSettingsElement element = section.RouteRenderType;
                    if (element != null)
                    {
                        String render = element.RouteRenderType;

                        foreach (Object elementT in
                            System.Enum.GetValues(typeof(RouteAlgorithmType)))
                        {
                            if (System.Enum.GetName(typeof(RouteAlgorithmType), elementT) == render)
                            {
                                _defaultRouteType = (RouteAlgorithmType)elementT;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Slf.LoggerService.GetLogger().Error("[CompositeRoute][LoadFlowSetting] " + e.ToString());
            }
        }

        /// <summary>
        /// Removes the config handlers so the config no longer calls this instance, stops the
        /// routing thread, disposes the route view models in the seven group, referent and member
        /// dictionaries, and then clears the references.
        /// </summary>
        internal void Dispose()
        {

            _activeConfig.CrosspointChanged -= FlowView_CrosspointChanged;
            _activeConfig.CrosspointChangedFromStack -= FlowView_CrosspointChangedFromStack;
            _activeConfig.MultipleCrosspointsChanged -= FlowView_MultipleCrosspointsChanged;
            _activeConfig.CrosspointChangedExternal -= FlowView_CrosspointChangedExternal;
            DisposeRunningThread();

            // Parent can be null here, so the style handler is only removed when it is reachable.
            if (_flowManager != null && _flowManager.Parent != null)
            {
                _flowManager.Parent.Flow_ChangeRoutingStyles -= Parent_Flow_ChangeRoutingStyles;
            }


            foreach (Dictionary<uint, FlowRouteGroupGroupExVM> groupDictionary in _routeGroupGroups.Values)
            {
                foreach (FlowRouteGroupGroupExVM route in groupDictionary.Values)
                {
                    route.Dispose();
                }
            }

            foreach (Dictionary<uint, FlowRouteGroupGroupExVM> groupDictionary in _routeGroupGroupsOfGatingGroup.Values)
            {
                foreach (FlowRouteGroupGroupExVM route in groupDictionary.Values)
                {
                    route.Dispose();
                }
            }

            foreach (Dictionary<uint, FlowRouteGroupChannelExVM> groupDictionary in _routeGroupChannels.Values)
            {
                foreach (FlowRouteGroupChannelExVM route in groupDictionary.Values)
                {
                    route.Dispose();
                }
            }

            foreach (Dictionary<uint, FlowRouteGroupChannelExVM> groupDictionary in _routeGroupChannelsOfGatingGroup.Values)
            {
                foreach (FlowRouteGroupChannelExVM route in groupDictionary.Values)
                {
                    route.Dispose();
                }
            }

            foreach (Dictionary<uint, FlowReferentRouteVM> groupDictionary in _routeRefs.Values)
            {
                foreach (FlowReferentRouteVM route in groupDictionary.Values)
                {
                    route.Dispose();
                }
            }

            foreach (Dictionary<uint, FlowRouteGroupMemberVM> groupDictionary in _routeGroupMembers.Values)
            {
                foreach (FlowRouteGroupMemberVM route in groupDictionary.Values)
                {
                    route.Dispose();
                }
            }

            foreach (Dictionary<uint, FlowRouteGroupMemberVM> groupDictionary in _routeGatingGroupMembers.Values)
            {
                foreach (FlowRouteGroupMemberVM route in groupDictionary.Values)
                {
                    route.Dispose();
                }
            }


            // After this, methods that dereference these fields would throw. The FindRoute
            // callback checks _flowManager and Parent for null, so a pass that finishes after
            // Dispose does nothing.
            _flowManager = null;
            _activeConfig = null;
            _routeChannels = null;
            _routeRefs = null;

            _routeGroupChannels = null;
            _routeGroupChannels = null;
            _routeGroupMembers = null;
            _routeGatingGroupMembers = null;

            _toDeletedCrosspoints = null;
        }

        /// <summary>
        /// Forwards to the static RouteManager.DisposeThread and always returns true.
        /// </summary>
        public bool DisposeRunningThread()
        {
            Route.RouteManager.DisposeThread();
            return true;
        }

        public Dictionary<uint, Dictionary<uint, FlowRouteGroupMemberVM>> RouteGroupMembers
        {
            get { return _routeGroupMembers; }
        }

        public Dictionary<uint, Dictionary<uint, FlowRouteGroupMemberVM>> RouteGatingGroupMembers
        {
            get { return _routeGatingGroupMembers; }
        }

        public List<Crosspoint> ToDeletedCrosspoints
        {
            get { return _toDeletedCrosspoints; }
            set { _toDeletedCrosspoints = value; }
        }

        public bool IsSender
        {
            get { return _isSender; }
            set { _isSender = value; }
        }

        /// <summary>
        /// Returns true as soon as something selected has a route: a selected route of any of the
        /// three kinds, a selected channel with at least one route, or a selected group with a
        /// member whose channel has a route. It returns false when nothing matches or nothing is
        /// selected.
        /// </summary>
        internal bool IsValidateDeleteRoute()
        {
            if (_flowManager.SelectedRoutes.Count > 0)
                return true;

            if (_flowManager.SelectedRouteGroupGroups.Count > 0)
                return true;

            if (_flowManager.SelectedRouteGroupChannels.Count > 0)
                return true;



            foreach (FlowLazyChannelVM route in _flowManager.SelectedChannels.Values)
            {
                if (route.GetRoute().Count > 0)
                {
                    return true;
                }
            }

            foreach (FlowLazyGroupVM group in _flowManager.SelectedGroups.Values)
            {
                if (group.HasMember())
                {
                    foreach (KeyValuePair<uint, FlowRouteGroupMemberVM> member in group.RouteMembers)
                    {
                        if (member.Value.MemberChannel.GetRoute().Count > 0)
                            return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Reloads only while IsSender is false.
        /// </summary>
        internal void ForceReloadRoutesIfNeeded()
        {
            if (!IsSender)
            {
                ForceReloadChannelRoutes();
            }
        }

        internal void ForceReloadRoutes()
        {
            ForceReloadChannelRoutes();
        }

        /// <summary>
        /// Returns true when the comparison finds at least one added, changed or removed
        /// crosspoint; requests are queued only in that case.
        /// </summary>
        private bool ForceReloadChannelRoutes()
        {
            List<Crosspoint> updatedCrosspoints = new List<Crosspoint>();
            List<Crosspoint> newCrosspoints = new List<Crosspoint>();
            List<FlowRouteVM> deletedCrosspoints = new List<FlowRouteVM>();

            GetCrosspointsChange(updatedCrosspoints, newCrosspoints, deletedCrosspoints);


            bool returnValue = updatedCrosspoints.Count > 0 || newCrosspoints.Count > 0 || deletedCrosspoints.Count > 0;

            if (returnValue)
            {
                ForceUpdateInternalRoutes(updatedCrosspoints, newCrosspoints, deletedCrosspoints);
            }

            return returnValue;
        }

        /// <summary>
        /// Queues adds, then updates, then deletes, and pushes them all with a single
        /// PushRequestToFV. Deletes take their values from the view model because the crosspoint is
        /// no longer in the config. The second and fourth id arguments are always 0u.
        /// </summary>
        private void ForceUpdateInternalRoutes(List<Crosspoint> updatedCrosspoints, List<Crosspoint> newCrosspoints, List<FlowRouteVM> deletedCrosspoints)
        {
            foreach (Crosspoint crosspoint in newCrosspoints)
            {
                _flowManager.FlowRequestMgr.EnqueueNewFlowRequest(RequestEnum.Route, Config.CrosspointChangeType.Add, crosspoint.InputID, 0u, crosspoint.OutputID, 0u, (Common.Utahsystem.RoutableType)crosspoint.InputRoutableType, (Common.Utahsystem.RoutableType)crosspoint.OutputRoutableType, crosspoint.CPType, crosspoint.Attenuation, crosspoint.Mute);
            }

            foreach (Crosspoint crosspoint in updatedCrosspoints)
            {
                _flowManager.FlowRequestMgr.EnqueueNewFlowRequest(RequestEnum.Route, Config.CrosspointChangeType.Update, crosspoint.InputID, 0u, crosspoint.OutputID, 0u, (Common.Utahsystem.RoutableType)crosspoint.InputRoutableType, (Common.Utahsystem.RoutableType)crosspoint.OutputRoutableType, crosspoint.CPType, crosspoint.Attenuation, crosspoint.Mute);
            }

            foreach (FlowRouteVM crosspoint in deletedCrosspoints)
            {
                _flowManager.FlowRequestMgr.EnqueueNewFlowRequest(RequestEnum.Route, Config.CrosspointChangeType.Delete, crosspoint.InputId, 0u, crosspoint.OutputId, 0u, crosspoint.InputRoutableType, crosspoint.OutputRoutableType, crosspoint.CrosspointType, crosspoint.Attenuation, crosspoint.IsMute);
            }

            _flowManager.PushRequestToFV();
        }

        /// <summary>
        /// Compares the two in two passes. Example: the config holds 1-&gt;5 and 1-&gt;6, and
        /// _routeChannels holds 1-&gt;{5,7} and 2-&gt;{8}. The result is 1-&gt;6 as new; 1-&gt;5 as
        /// updated only if its type, attenuation or mute differ; and 1-&gt;7 and 2-&gt;8 as
        /// deleted, 2-&gt;8 because input 2 has no crosspoints at all.
        /// </summary>
        private void GetCrosspointsChange(List<Crosspoint> updatedCrosspoints, List<Crosspoint> newCrosspoints, List<FlowRouteVM> deletedCrosspoints)
        {
            //intermediaire dict
            Dictionary<uint, List<uint>> outputIdsPerChannel = new Dictionary<uint, List<uint>>();

            foreach (Crosspoint crosspoint in _activeConfig.GetAllCrosspoints())
            {
                FlowRouteVM route = GetFlowRouteChannel(crosspoint.InputID, crosspoint.OutputID);
                if (route != null)
                {
                    // Only the crosspoint type, attenuation and mute are compared; other
                    // differences do not count as an update.
                    if (crosspoint.CPType != route.CrosspointType || crosspoint.Attenuation != route.Attenuation || crosspoint.Mute != route.IsMute)
                    {
                        updatedCrosspoints.Add(crosspoint);
                    }
                }
                else
                {
                    newCrosspoints.Add(crosspoint);
                }

                // Records each input's output ids so the second pass can find view models with no
                // matching crosspoint.
                if (outputIdsPerChannel.ContainsKey(crosspoint.InputID))
                {
                    outputIdsPerChannel[crosspoint.InputID].Add(crosspoint.OutputID);
                }
                else
                {
                    outputIdsPerChannel.Add(crosspoint.InputID, new List<uint>() { crosspoint.OutputID });
                }
            }


            // Second pass: any view model whose input or output pair is missing from the config is
            // reported as deleted.
            foreach (KeyValuePair<uint, Dictionary<uint, FlowRouteVM>> route in _routeChannels)
            {
                if (!outputIdsPerChannel.ContainsKey(route.Key))
                {
                    foreach (KeyValuePair<uint, FlowRouteVM> channel in route.Value)
                    {
                        deletedCrosspoints.Add(channel.Value);
                    }
                    //no channel associated to input channel
                    continue;
                }

                foreach (KeyValuePair<uint, FlowRouteVM> channel in route.Value)
                {
                    if (!outputIdsPerChannel[route.Key].Contains(channel.Key))
                    {
                        deletedCrosspoints.Add(channel.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Permmet de créer un route à partir d'un crosspoint.
        /// </summary>
        /// <param name="crossPoints"></param>
        internal List<FlowRouteVM> InitRoutesForChannels(IEnumerable<Crosspoint> crossPoints)
        {
            // Crosspoints whose channels cannot be resolved produce null and are left out, so the
            // result can be shorter than the input.
            List<FlowRouteVM> returnValue = new List<FlowRouteVM>();
            foreach (Crosspoint cp in crossPoints)
            {
                FlowRouteVM currentRoute = InitRouteFromCrosspoint(cp);
                if (currentRoute != null)
                {
                    returnValue.Add(currentRoute);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Builds a two-point route from the source's connector (flag false) to the destination's
        /// connector (flag true). It returns null if either channel id is not found in the active
        /// resource channel.
        /// </summary>
        private FlowRouteVM InitRouteFromCrosspoint(Crosspoint cp)
        {

            FlowLazyChannelVM source = _flowManager.ActiveResourceChannel.GetFlowLazyChannel(cp.InputID);
            FlowLazyChannelVM destination = _flowManager.ActiveResourceChannel.GetFlowLazyChannel(cp.OutputID);

            if (source != null && destination!=null)
            {
                List<Point> controleventList = new List<Point>();

                controleventList.Add(GetConnector(source, false));
                controleventList.Add(GetConnector(destination, true));

                // use while loading configuration
                return new FlowRouteVM(_flowManager, controleventList, source, destination, cp.CPType, (Common.Utahsystem.RoutableType)cp.InputRoutableType, (Common.Utahsystem.RoutableType)cp.OutputRoutableType, cp.Attenuation, cp.Mute);
            }

            return null;
        }

        /// <summary>
        /// Il exécute un test pour savoir si le nombre de route est égale au nombre  de route que l'on veut afficher
        /// </summary>
        public void CheckRouteLayout(object sender)
        {
            // Only a RoutingRequest sender is handled, and in control mode only while
            // IsFreeForDequeuing is set; otherwise the call is dropped without being counted.
            // Example for OnLoading: the first call raises its count to 1, which is not 2, so it
            // returns. The second call reaches 2, reports 0 of N routes, runs ReInitRoutes and
            // resets every counter.
            lock (_obj)
            {
                if (sender is RoutingRequest && _flowManager.Parent != null)
                {
                    RoutingRequest requestType = (RoutingRequest)sender;
                    _currentRoutingRequest = requestType;
                    if (!_flowManager.Parent.IsControlMode ||
                        (_flowManager.Parent.IsControlMode && _flowManager.Parent.IsFreeForDequeuing))
                    {
                        if ((_routingRequestCounting.ContainsKey(requestType) && _routingRequestDefautCount.ContainsKey(requestType)))
                        {
                            _routingRequestCounting[requestType]++;
                            if (_routingRequestCounting[requestType] != _routingRequestDefautCount[requestType])
                            {
                                return;
                            }

                            //start routing
                            Int32 numberOfRoutes = GetAllShowingRoute().Count();
                            // Reports the start of the pass with zero routes done out of the
                            // number of visible channel routes.
                            if (UpdateRoutingEvenHandler != null)
                                UpdateRoutingEvenHandler(_currentRoutingRequest, 0, numberOfRoutes);

                            ReInitRoutes();
                            // Resets every kind, so partial counts of other kinds, such as a
                            // single OnLoading call, are discarded.
                            ResetRoutingRequestDic();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reinitializes every route collection, applies the collected bridge points, and rebuilds
        /// the route quad tree. The FindRoute callback rebuilds the quad tree again when routing
        /// reports back.
        /// </summary>
        private void ReInitRoutes()
        {
            ReInitRoutes(_routeChannels);
            ReInitRoutes(_routeGroupGroups);
            ReInitRoutes(_routeGroupGroupsOfGatingGroup);
            ReInitRoutes(_routeGroupChannels);
            ReInitRoutes(_routeGroupChannelsOfGatingGroup);
            ReInitRoutes(_routeRefs);
            ReInitRoutes(_routeGroupMembers);
            ReInitRoutes(_routeGatingGroupMembers);

            UpdateBridgePoints(bridgePointsDic);
            bridgePointsDic = new Dictionary<FlowAbstractRouteVM, RouteDataCollection>();
            _flowManager.Parent.ReInitQuadTreeRoute();
        }

        /// <summary>
        /// Goes through both dictionary levels and reinitializes each member route one by one.
        /// </summary>
        public void ReInitRoutes(Dictionary<uint, Dictionary<uint, FlowRouteGroupMemberVM>> routes)
        {
            foreach (Dictionary<uint, FlowRouteGroupMemberVM> routeDictionary in routes.Values)
            {
                foreach (FlowRouteGroupMemberVM element in routeDictionary.Values)
                {
                    ReInitRoutes(element);
                }
            }
        }

        public void ReInitRoutes(Dictionary<uint, Dictionary<uint, FlowReferentRouteVM>> routes)
        {
            foreach (Dictionary<uint, FlowReferentRouteVM> routeDictionary in routes.Values)
            {
                foreach (FlowReferentRouteVM element in routeDictionary.Values)
                {
                    ReInitRoutes(element);
                }
            }
        }

        /// <summary>
        /// Only routes whose source and destination are both on the GUI go into the map passed to
        /// FindRoute. The total is counted from the visible routes before the call, and the
        /// callback compares against it.
        /// </summary>
        public void ReInitRoutes(Dictionary<uint, Dictionary<uint, FlowRouteVM>> routes)
        {
            var mapCenterDetination_routesHavingThisRouteTarget = new Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>>();
            var allDisplayingRoutes = GetAllShowingRoute();

            int numberOfRoutes = allDisplayingRoutes.Count();

            foreach (var source_destinations in routes)
            {
                var source = _flowManager.ActiveResourceChannel.GetFlowLazyChannel(source_destinations.Key);

                if (source.IsOnGUI)
                {
                    foreach (var destination_route in source_destinations.Value)
                    {
                        var destination = _flowManager.ActiveResourceChannel.GetFlowLazyChannel(destination_route.Key);
                        if (destination.IsOnGUI)
                        {
                            AddToDictionary(mapCenterDetination_routesHavingThisRouteTarget, source, destination, destination_route.Value);
                        }
                    }
                }
            }

            // The callback receives a success flag and a count. When the flag is false, it reports
            // progress through the Update delegate and stops. When it is true, it calls the Stop
            // delegate and pushes the queued requests, and it clears IsSender only if the count
            // equals the visible total.
            RouteManager.FindRoute(mapCenterDetination_routesHavingThisRouteTarget, _defaultRouteType, _flowManager.ActiveResourceChannel.GetAllShowingItems(), allDisplayingRoutes, (bool result,int count) =>
            {
                if (_flowManager != null && _flowManager.Parent != null)
                {
                    _flowManager.Parent.ReInitQuadTreeRoute();

                    if (!result)
                    {
                        UpdateRoutingEvenHandler?.Invoke(_currentRoutingRequest, count, numberOfRoutes);
                        return;
                    }

                    //end : update thread routing
                    if (count == numberOfRoutes)
                        IsSender = false;

                    StopRoutingEventHandler?.Invoke(_currentRoutingRequest, count, numberOfRoutes);
                    _flowManager.PushRequestToFV();
                }
            });
        }

        /// <summary>
        /// Counts visible channel routes only; group, referent and member routes are not included.
        /// The result is a new list.
        /// </summary>
        public IEnumerable<IFlowItemVM> GetAllShowingRoute()
        {
            List<IFlowItemVM> returnValue = new List<IFlowItemVM>();
            returnValue.AddRange(GetAllShowingRoute(_routeChannels));
            return returnValue;
        }

        /// <summary>
        /// A route is included only when both its source key and its destination key are in
        /// ShowingChannel.
        /// </summary>
        public IEnumerable<IFlowItemVM> GetAllShowingRoute(Dictionary<uint, Dictionary<uint, FlowRouteVM>> source)
        {
            List<IFlowItemVM> returnValue = new List<IFlowItemVM>();
            foreach (KeyValuePair<uint, Dictionary<uint, FlowRouteVM>> sourceChannelRoute in source)
            {
                if (_flowManager.ActiveResourceChannel.ShowingChannel.Contains(sourceChannelRoute.Key))
                {
                    foreach (KeyValuePair<uint, FlowRouteVM> destination in sourceChannelRoute.Value)
                    {
                        if (_flowManager.ActiveResourceChannel.ShowingChannel.Contains(destination.Key))
                        {
                            returnValue.Add(destination.Value);
                        }
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Combines the ordinary and gating-group group-to-group routes, regardless of visibility.
        /// </summary>
        public IEnumerable<IFlowItemVM> GetAllRouteGroupGroupResource()
        {
            List<IFlowItemVM> returnValue = new List<IFlowItemVM>();
            returnValue.AddRange(GetAllRouteResource(_routeGroupGroups));
            returnValue.AddRange(GetAllRouteResource(_routeGroupGroupsOfGatingGroup));
            return returnValue;
        }

        /// <summary>
        /// Same as above for group-to-channel routes.
        /// </summary>
        public IEnumerable<IFlowItemVM> GetAllRouteGroupChannelResource()
        {
            List<IFlowItemVM> returnValue = new List<IFlowItemVM>();
            returnValue.AddRange(GetAllRouteResource(_routeGroupChannels));
            returnValue.AddRange(GetAllRouteResource(_routeGroupChannelsOfGatingGroup));
            return returnValue;
        }

        /// <summary>
        /// Same for member routes of ordinary and gating groups.
        /// </summary>
        public IEnumerable<IFlowItemVM> GetAllRouteMemberResource()
        {
            List<IFlowItemVM> returnValue = new List<IFlowItemVM>();
            returnValue.AddRange(GetAllRouteResource(_routeGroupMembers));
            returnValue.AddRange(GetAllRouteResource(_routeGatingGroupMembers));
            return returnValue;
        }


        public IEnumerable<IFlowItemVM> GetAllRouteChannelResource()
        {
            List<IFlowItemVM> returnValue = new List<IFlowItemVM>();
            returnValue.AddRange(GetAllRouteResource(_routeChannels));
            return returnValue;
        }

        /// <summary>
        /// Flattens both dictionary levels into one new list, with no visibility filter; an empty
        /// source gives an empty list.
        /// </summary>
        public IEnumerable<IFlowItemVM> GetAllRouteResource(Dictionary<uint, Dictionary<uint, FlowRouteVM>> source)
        {

            List<IFlowItemVM> returnValue = new List<IFlowItemVM>();
            foreach (Dictionary<uint, FlowRouteVM> destinationRoutes in source.Values)
            {
                returnValue.AddRange(destinationRoutes.Values);
            }
            return returnValue;
        }
    }
}

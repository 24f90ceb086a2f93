/*
 * Turns crosspoint changes from the flow view into route requests and applies those requests to
 * the route view models, the resource source and the canvases. The FlowView_* handlers pack a
 * crosspoint into an object array, enqueue it as a Route request on the flow request manager and
 * push it, and ExecuteSingleRouteRequest later dispatches each valid request to add, delete or
 * update. Adding collects new or edited routes in a FlowRouteCombo, then registers them in the
 * resources before adding them to the internal and external canvases. Deleting gathers matching
 * routes into the combo's DeletedRoutes, unselects them, removes and unroutes them, and then takes
 * them off the canvas. Two static helpers compute the crosspoint types that a set of routable
 * types all support.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelveZa.Enumerations;
using BelveZa.ChannelViewModel;
using static Common.Utahsystem;
using BelveZa.Manager.Tag;
using System.Windows;
using Model;
using static Model.Config;
using BelveZa.Manager.Request.Enumeration;
using BelveZa.Manager.Request.Model;

namespace BelveZa.Manager
{
    /// <summary>
    /// Manages crosspoint route.
    /// </summary>
    public partial class CompositeRoute
    {
        /// <summary>
        /// The delagate of add route.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public delegate void CompositeRouteDelegate(object sender, params object[] args);

        /// <summary>
        /// Delete route ref.
        /// </summary>
        /// <param name="inputId"></param>
        internal void DeleteRouteRef(uint inputId)
        {
            // Reference routes are stored per input id in an inner dictionary; when the id is
            // missing or its dictionary is empty, the call does nothing.
            Dictionary<uint, FlowReferentRouteVM> routeRefs = null;
            if (_routeRefs.TryGetValue(inputId, out routeRefs) && routeRefs.Count > 0)
            {
                // A call removes at most one reference route, the first entry the inner dictionary
                // enumerates.
                FlowReferentRouteVM routeRef = routeRefs.First().Value;
                // The adapter chosen by the route's vertical connector type is told about the
                // removal while the route is still on the canvas and in the source.
                TagManager.Instance.GetAdapter(routeRef.VerticalConnectorType).UpdateRefRouteWhenRemoving(routeRef, _flowManager);

                _flowManager.GetSourceCanvas(FlowTypes.ReferentRoute).Remove(routeRef);
                RemoveRouteFromSource(routeRef);

                _flowManager.UnSelectRouteRefs(new List<FlowReferentRouteVM> { routeRef });

                // Unrouting comes last, after the route has been taken off the canvas, out of the
                // source and out of the selection.
                routeRef.UnRoute();
            }
        }


        /// <summary>
        /// Creates a route for one input and output pair, drawn from the two channel connector
        /// points, and records the outcome in fCombo.
        /// </summary>
        private void CreateNewRoute(FlowLazyChannelVM input, FlowLazyChannelVM output, CrosspointType cpType, 
            string attenuation, bool isMuted, FlowRouteCombo fCombo)
        {
            List<Point> pList = new List<Point>();
            pList.Add(GetConnector(input, false));
            pList.Add(GetConnector(output, true));
            // When a route already joins this pair, it is reused and recorded in EditedRoutes, so
            // no second route is built for the same crosspoint.
            FlowRouteVM route = GetFlowRouteChannel(input, output);
            if (route != null)
            {
                fCombo.EditedRoutes.Add(route);
                UpdateRouteCombo(route);
                return;
            }
            route = new FlowRouteVM(_flowManager, pList, input, output, cpType, input.RoutableType, output.RoutableType, attenuation, isMuted);

            // The combo is passed along with the new route so that the route can be recorded in it
            // for the later resource and canvas steps.
            UpdateRouteCombo(route, fCombo);
        }

        /// <summary>
        /// Find route based on inputId and outputId.
        /// </summary>
        /// <param name="inputId"></param>
        /// <param name="outputId"></param>
        /// <returns></returns>
        private FlowRouteVM FindInternalRouteChannel(uint inputId, uint outputId, RoutableType inputRouteType, RoutableType outputRouteType)
        {
            #region Find route based on _activeResourceChannel.ResourceRouteChannels.
                        
            // Resolves the input channel in the active resource channel and scans its right-hand
            // routes; only the output id is matched, and outputRouteType plays no part. The first
            // match is returned after an as cast, and null comes back when nothing matches.
            foreach (FlowAbstractRouteVM route in _flowManager.ActiveResourceChannel.GetFlowLazyChannel(inputId, inputRouteType).RightRouteCollection)
            {
                if (route.OutputId == outputId)
                {
                    return route as FlowRouteVM;
                }
            }
            return null;
            #endregion
        }

        /// <summary>
        /// Find route based on input and outputId.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="outputId"></param>
        /// <returns></returns>
        private FlowRouteVM FindInternalRouteChannel(FlowLazyChannelVM input, uint outputId)
        {
            #region Find route based on _activeResourceChannel.ResourceRouteChannels.

            // Same search as the id-based overload, but starts from an already resolved input
            // channel.
            foreach (FlowAbstractRouteVM route in input.RightRouteCollection)
            {
                if (route.OutputId == outputId)
                {
                    return route as FlowRouteVM;
                }
            }
            return null;
            #endregion
        }

        /// <summary>
        /// Find routes based on input and outputId.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="outputId"></param>
        /// <returns></returns>
        private List<FlowRouteVM> FindInternalRouteChannels(FlowLazyChannelVM input, uint outputId)
        {
            #region Find route based on _activeResourceChannel.ResourceRouteChannels.

            // Collects every right-hand route of the input that leads to outputId, so several
            // routes to one output are all found; the list is empty when none match.
            List<FlowRouteVM> result = new List<FlowRouteVM>();
            foreach (FlowAbstractRouteVM route in input.RightRouteCollection)
            {
                if (route.OutputId == outputId)
                {
                    result.Add(route as FlowRouteVM);
                }
            }
            return result;
            #endregion
        }
    
        /// <summary>
        /// Handles a single added crosspoint: resolves both channels by id and routable type,
        /// builds or edits the route in a fresh combo, registers it, then adds it to both canvases
        /// with highlighting.
        /// </summary>
        private void CrosspointAddedHandler(uint inputId, uint outputId, RoutableType inputRouteType, RoutableType outputRouteType, string attenuation, CrosspointType crosspointType, bool isMuted)
        {
            FlowRouteCombo fCombo = new FlowRouteCombo();
            FlowLazyChannelVM input = _flowManager.ActiveResourceChannel.GetFlowLazyChannel(inputId, inputRouteType);
            FlowLazyChannelVM output = _flowManager.ActiveResourceChannel.GetFlowLazyChannel(outputId, outputRouteType);
            CreateNewRoute(input, output, crosspointType, attenuation, isMuted, fCombo);

            // Resources are filled before the canvases, so the canvas steps work on routes that
            // are already in the source.
            AddNewRouteComboToResources(fCombo);
           
            AddInternalRouteToCanvas(fCombo, true);
            AddExternalRouteToCanvas(fCombo, true);
        }

        private void RemoveInternalRouteFromCanvas(List<IFlowItemVM> routes)
        {
            _flowManager.GetSourceCanvas(FlowTypes.InternalRouteChannel).RemoveRange(routes);
        }

        /// <summary>
        /// Iterates over a snapshot of DeletedRoutes, so that changes to that list made during the
        /// loop do not break the enumeration.
        /// </summary>
        private void RemoveRouteComboFromResources(FlowRouteCombo routeCombo)
        {
            foreach (FlowRouteVM route in new List<FlowRouteVM>(routeCombo.DeletedRoutes))
            {
                RemoveRouteFromSource(route);
                route.UnRoute();

                // After unrouting, the route-group groups and route-group channels tied to this
                // route are reconciled through the two DeleteorUpdate calls.
                DeleteorUpdateRouteGroupGroups(route);
                DeleteorUpdateRouteGroupChannels(route);
            }
        }

        /// <summary>
        /// Registers the four lists of the combo in the source in a fixed order: routes, route
        /// group groups, route group channels, then route members.
        /// </summary>
        private void AddNewRouteComboToResources(FlowRouteCombo newRouteCombo)
        {
            AddRoutesToSource(newRouteCombo.NewRoutes);
            AddRoutesToSource(newRouteCombo.NewRouteGroupGroups);
            AddRoutesToSource(newRouteCombo.NewRouteGroupChannels);
            AddRoutesToSource(newRouteCombo.NewRouteMembers);
        }

        /// <summary>
        /// Reference route is atomic.
        /// </summary>
        /// <param name="refRoutes"></param>
        private void AddReferenceRouteToCanvas(List<FlowReferentRouteVM> refRoutes)
        {
            _flowManager.GetSourceCanvas(FlowTypes.ReferentRoute).AddRange(refRoutes);
        }

        /// <summary>
        /// Routes and route members pass through filter checks that decide which of them enter the
        /// lists; each canvas then gets a single AddRange.
        /// </summary>
        private void AddInternalRouteToCanvas(FlowRouteCombo newRouteCombo, bool highlight = false)
        {
            List<IFlowItemVM> routes = new List<IFlowItemVM>() ;
            List<IFlowItemVM> routeMembers = new List<IFlowItemVM>() ;
            foreach (FlowRouteVM route in newRouteCombo.NewRoutes)
            {
                CheckAddingWithFilterInternalRouteChannel(routes, route);
            }
            foreach (FlowRouteGroupMemberVM routeMember in newRouteCombo.NewRouteMembers)
            {
                CheckAddingWithFilterInternalRouteGroupMember(routeMembers, routeMember);
            }
            _flowManager.GetSourceCanvas(FlowTypes.InternalRouteChannel).AddRange(routes);
            _flowManager.GetSourceCanvas(FlowTypes.InternalRouteGroupMember).AddRange(routeMembers);
        
        }

        /// <summary>
        /// Route group is atomic, which means the route group should be added to the source collection as a whole with all route group group or route gourp channel.
        /// </summary>
        /// <param name="newRouteCombo"></param>
        /// <param name="highlight"></param>
        internal void AddExternalRouteToCanvas(FlowRouteCombo newRouteCombo, bool highlight=false)
        {
            // Route-group channels and route-group groups pass through their filter checks first,
            // so only the accepted ones reach the external canvases.
            List<IFlowItemVM> resRouteGroupGroups = new List<IFlowItemVM>();
            List<IFlowItemVM> resRouteGroupChannels = new List<IFlowItemVM>();

            foreach (FlowRouteGroupChannelExVM routeGroupChannel in newRouteCombo.NewRouteGroupChannels)
            {
                CheckAddingWithFilterExternalRouteGroupChannel(resRouteGroupChannels, routeGroupChannel);
            }
            foreach (FlowRouteGroupGroupExVM routeGroupGroup in newRouteCombo.NewRouteGroupGroups)
            {
                CheckAddingWithFilterExternalRouteGroupGroup(resRouteGroupGroups, routeGroupGroup);
            }

            _flowManager.GetSourceCanvas(FlowTypes.ExternalRouteGroupChannel).AddRange(resRouteGroupChannels);
            _flowManager.GetSourceCanvas(FlowTypes.ExternelRouteGroupGroup).AddRange(resRouteGroupGroups);

            // When highlighting, each added external item is highlighted together with its
            // endpoints: the input and output groups of a group-group, and the group and channel
            // target of a group-channel.
            if (highlight)
            {
                foreach (IFlowHighlightable item in resRouteGroupGroups)
                {
                    _flowManager.HighlightItem(item);
                    _flowManager.HighlightItem((item as FlowRouteGroupGroupExVM).InputGroup);
                    _flowManager.HighlightItem((item as FlowRouteGroupGroupExVM).OutputGroup);
                }

                foreach (IFlowHighlightable item in resRouteGroupChannels)
                {
                    _flowManager.HighlightItem(item);
                    _flowManager.HighlightItem((item as FlowRouteGroupChannelExVM).Group);
                    _flowManager.HighlightItem((item as FlowRouteGroupChannelExVM).ChannelTarget);
                }
            }
        }

        /// <summary>
        /// Clears the internal route canvas, unroutes every route held in _routeChannels, and only
        /// then clears the dictionary, because after that the routes could no longer be reached for
        /// disposal.
        /// </summary>
        private void CrosspointDeleteAllHandler()
        {
            _flowManager.GetSourceCanvas(FlowTypes.InternalRouteChannel).RemoveAll();

            DisposeRoutes(_routeChannels);
            _routeChannels.Clear();
        }

        private void DisposeRoute(FlowRouteVM route)
        {
            route.UnRoute();
        }

        /// <summary>
        /// Walks the two-level dictionary and unroutes each route in every inner dictionary.
        /// </summary>
        private void DisposeRoutes(Dictionary<uint, Dictionary<uint, FlowRouteVM>> routes)
        {
            foreach (Dictionary<uint, FlowRouteVM> outputRoutes in routes.Values)
            {
                foreach (FlowRouteVM route in outputRoutes.Values)
                {
                    DisposeRoute(route);
                }
            }
        }

        /// <summary>
        /// Updates CPT without unhighlighting the current items.
        /// </summary>
        /// <param name="crosspointChangeType"></param>
        /// <param name="cp"></param>
        private void FlowView_ForceCrosspointChanged(CrosspointChangeType crosspointChangeType, Crosspoint cp)
        {
            // Unlike FlowView_CrosspointChanged, this handler does not clear the current
            // highlights. The array layout is change type, input id, input group id, output id,
            // output group id, the two routable types, crosspoint type, attenuation and mute; the
            // group slots get zero here, while FlowView_MultipleCrosspointsChanged fills them with
            // real group ids.
            _flowManager.FlowRequestMgr.EnqueueNewFlowRequest(RequestEnum.Route,
                new object[] { crosspointChangeType, cp.InputID, (uint)0, cp.OutputID, (uint)0, (RoutableType)cp.InputRoutableType,
                    (RoutableType)cp.OutputRoutableType, cp.CPType, cp.Attenuation, cp.Mute });
            // The request is only enqueued by the line above; pushing it is what hands it on to
            // the flow view.
            _flowManager.PushRequestToFV();
        }

        private void FlowView_CrosspointChanged(CrosspointChangeType crosspointChangeType, Crosspoint cp)
        {
            // Existing highlights are cleared first, so only the items that this change touches
            // end up highlighted.
            _flowManager.UnHighlightAllItems();

            _flowManager.FlowRequestMgr.EnqueueNewFlowRequest(RequestEnum.Route,
                new object[] { crosspointChangeType, cp.InputID, (uint)0, cp.OutputID, (uint)0, (RoutableType)cp.InputRoutableType,
                    (RoutableType)cp.OutputRoutableType, cp.CPType, cp.Attenuation, cp.Mute });
            _flowManager.PushRequestToFV();
            
        }

        private void FlowView_CrosspointChangedExternal(CrosspointChangeType crosspointChangeType, Crosspoint cp)
        {
            switch (crosspointChangeType)
            {
                case CrosspointChangeType.Add:
                    break;
                case CrosspointChangeType.Delete:
                    break;
                case CrosspointChangeType.Update:
                    FindInternalRouteChannel(cp.InputID, cp.OutputID,(RoutableType)cp.InputRoutableType,(RoutableType)cp.OutputRoutableType);
                    break;
                case CrosspointChangeType.DeleteAll:
                    break;
            }

            // Highlights are cleared whatever the change type.
            _flowManager.UnHighlightAllItems();
        }

        private void CrosspointDeletedHandler(uint inputId, uint outputId, RoutableType inputRoutableType, RoutableType outputRoutableType)
        {
            // Resolves the route by input and output id and routable type and hands it to
            // DeleteRoute.
            FlowRouteVM route = FindInternalRouteChannel(inputId, outputId, inputRoutableType, outputRoutableType);
            DeleteRoute(route);
        }

        /// <summary>
        /// Updates the values of the route between the input and output, 
        /// and highlights the route with its input and output channels.
        /// </summary>
        /// <param name="inputId"></param>
        /// <param name="outputId"></param>
        /// <param name="inputRoutableType"></param>
        /// <param name="outputRoutableType"></param>
        /// <param name="attenuation"></param>
        /// <param name="crosspointType"></param>
        /// <param name="isMute"></param>
        private void CrosspointUpdatedHandler(uint inputId, uint outputId, RoutableType inputRoutableType, RoutableType outputRoutableType
            , string attenuation, CrosspointType crosspointType, bool isMute)
        {
            // Expects a route to exist for the pair. It stores the three values, refreshes the
            // combo, highlights the route and both of its channels, and then checks the
            // highlighting of its external parents.
            FlowRouteVM route = FindInternalRouteChannel(inputId, outputId, inputRoutableType, outputRoutableType);
            route.Attenuation = attenuation;
            route.CrosspointType = crosspointType;
            route.IsMute = isMute;
            UpdateRouteCombo(route);
            _flowManager.HighlightItem(route);
            _flowManager.HighlightItem(route.InputChannel);
            _flowManager.HighlightItem(route.OutputChannel);

            CheckExternalRoutesHighlighting(route);
        }


        /// <summary>
        /// Change the unhighlight route when undo/redo!
        /// </summary>
        /// <param name="crosspointChangeType"></param>
        /// <param name="cp"></param>
        private void FlowView_CrosspointChangedFromStack(CrosspointChangeType crosspointChangeType, Crosspoint cp)
        {
            // Builds the same request as FlowView_CrosspointChanged, with zero group ids, for
            // changes that come from the undo and redo stack.
            _flowManager.UnHighlightAllItems();

            _flowManager.FlowRequestMgr.EnqueueNewFlowRequest(RequestEnum.Route,
                new object[] { crosspointChangeType, cp.InputID, (uint)0, cp.OutputID, (uint)0, (RoutableType)cp.InputRoutableType,
                    (RoutableType)cp.OutputRoutableType, cp.CPType, cp.Attenuation, cp.Mute });
            _flowManager.PushRequestToFV();
        }

        private void FlowView_MultipleCrosspointsChanged(CrosspointChangeType crosspointChangeType, uint inputGroupID, uint inputID,
            RmrProtocol_V10.ERoutableType inputRoutableType, uint outputGroupID, uint outputID, RmrProtocol_V10.ERoutableType outputRoutableType,
            decimal attenuation, CrosspointType crosspointType, bool isMute)
        {
            _flowManager.UnHighlightAllItems();
            // The group ids go into the group slots of the array, the protocol routable types are
            // cast to RoutableType, and the decimal attenuation becomes a string, as the route
            // stores it.
            _flowManager.FlowRequestMgr.EnqueueNewFlowRequest(RequestEnum.Route,
                new object[] { crosspointChangeType, inputID, inputGroupID, outputID, outputGroupID, (RoutableType)inputRoutableType,
                    (RoutableType)outputRoutableType, crosspointType, attenuation.ToString(), isMute });
            _flowManager.PushRequestToFV();
        }

        private void MultipleCrosspointsAddedHandler(FlowLazyGroupVM inputGroupEx, List<FlowLazyChannelVM> inputChannels,
            RoutableType inputRoutableType, FlowLazyGroupVM outputGroupEx, List<FlowLazyChannelVM> outputChannels, RoutableType outputRoutableType,
            decimal attenuation, CrosspointType crosspointType, bool isMute)
        {
            // Builds every input and output pair, so two inputs and three outputs make six
            // CreateNewRoute calls, each of which either edits an existing route or creates one.
            FlowRouteCombo newRouteCombo = new FlowRouteCombo();
            foreach (FlowLazyChannelVM input in inputChannels)
            {
                foreach (FlowLazyChannelVM output in outputChannels)
                {
                    CreateNewRoute(input, output, crosspointType, attenuation.ToString(), isMute, newRouteCombo);                   
                }
            }

            // The same three steps as a single add follow: resources, then the internal canvas,
            // then the external canvas, both with highlighting.
            AddNewRouteComboToResources(newRouteCombo);            
            AddInternalRouteToCanvas(newRouteCombo, true);
            AddExternalRouteToCanvas(newRouteCombo, true);
        }

        private void MultipleCrosspointsDeletedHandler(FlowLazyGroupVM inputGroupEx, List<FlowLazyChannelVM> inputChannels, RoutableType inputRoutableType,
            FlowLazyGroupVM outputGroupEx, List<FlowLazyChannelVM> outputChannels, RoutableType outputRoutableType, decimal attenuation,
            CrosspointType crosspointType, bool isMute)
        {
            List<IFlowItemVM> routes = new List<IFlowItemVM>();
            List<FlowRouteVM> removedRoutes = new List<FlowRouteVM>();
            foreach (FlowLazyChannelVM input in inputChannels)
            {
                foreach (FlowLazyChannelVM output in outputChannels)
                {
                    // Only the first matching route for each pair is removed here, unlike
                    // RequestToDeleteSingleRouteFromFV, which removes every match.
                    FlowRouteVM route = FindInternalRouteChannel(input, output.Id);
                    if (route != null)
                    {
                        routes.Add(route);
                        removedRoutes.Add(route);

                        // Each route is removed from the source and unrouted, and its group
                        // parents are reconciled, inside the loop; canvas removal and unselection
                        // are batched after it.
                        RemoveRouteFromSource(route);
                        route.UnRoute();
                        DeleteorUpdateRouteGroupGroups(route);
                        DeleteorUpdateRouteGroupChannels(route);
                    }
                }
            }

            // A single RemoveRange on the internal canvas, then unselection of all routes removed
            // in this call.
            _flowManager.GetSourceCanvas(FlowTypes.InternalRouteChannel).RemoveRange(routes);
            _flowManager.UnSelectRoutesNormal(removedRoutes);
        }

        private void MultipleCrosspointsUpdateHandler(FlowLazyGroupVM inputGroup, List<FlowLazyChannelVM> inputChannels, RoutableType inputRoutableType,
            FlowLazyGroupVM outputGroup, List<FlowLazyChannelVM> outputChannels, RoutableType outputRoutableType, decimal attenuation,
            CrosspointType crosspointType, bool isMute)
        {
            // Expects a route for every input and output pair; each input is highlighted once, and
            // each output again for every input.
            foreach (FlowLazyChannelVM input in inputChannels)
            {

                _flowManager.HighlightItem(input);
                foreach (FlowLazyChannelVM output in outputChannels)
                {
                    FlowRouteVM route = FindInternalRouteChannel(input, output.Id);
                    _flowManager.HighlightItem(output);
                    _flowManager.HighlightItem(route);
                    // The decimal attenuation is stored as a string, as in the add path, before
                    // the combo is refreshed.
                    route.Attenuation = attenuation.ToString();
                    route.CrosspointType = crosspointType;
                    route.IsMute = isMute;
                    UpdateRouteCombo(route);
                    // The route-group groups and route-group channels that contain the updated
                    // route are highlighted too.
                    _flowManager.HighlightItems(route.RouteGroupGroupParents);
                    _flowManager.HighlightItems(route.RouteGroupChannelParents);
                }
            }
            // A null group means the channels were not chosen through that group, so no group
            // highlighting happens on that side.
            if (inputGroup != null)
            {
                _flowManager.HighlightItem(inputGroup);
                HighlightFromGroup(inputGroup);
            }
            if (outputGroup != null)
            {
                _flowManager.HighlightItem(outputGroup);
                HighlightFromGroup(outputGroup);
            }
        }

        public void ExecuteSingleRouteRequest(RouteRequest routeRequest)
        {
            #region The group operation is not considered currently.
            // Invalid requests are dropped before the dispatch.
            if (!routeRequest.IsValid)
            {
                return;
            }
            switch (routeRequest.CrosspointChangeType)
            {
                case CrosspointChangeType.Add:
                    RequestToAddSingleRouteToFV(routeRequest);
                    break;
                case CrosspointChangeType.Delete:
                    RequestToDeleteSingleRouteFromFV(routeRequest);
                    break;
                case CrosspointChangeType.Update:
                    RequestToUpdateCrosspoint(routeRequest);
                    break;
                // DeleteAll has no action on this request path.
                case CrosspointChangeType.DeleteAll:
                    break;
            }
            #endregion
        }

        /// <summary>
        /// Adds the routes between the input and output sources, with highlighting.
        /// </summary>
        /// <param name="request"></param>
        private void RequestToAddSingleRouteToFV(RouteRequest request)
        {
            List<FlowLazyChannelVM> inputChannels, outputChannels;
            // Resolves the channels to pair, either a single channel or all members of a group on
            // each side.
            GetInputOutputSource(request.InputId, request.OutputId, request.InputGroupId, request.OutputGroupId, out inputChannels, out outputChannels);

            #region Create the route from the input and output.
            FlowRouteCombo newRouteCombo = new FlowRouteCombo();
            foreach (FlowLazyChannelVM input in inputChannels)
            {
                foreach (FlowLazyChannelVM output in outputChannels)
                {
                    // Every input is paired with every output, as in
                    // MultipleCrosspointsAddedHandler.
                    CreateNewRouteVM(input, output, request.CrosspointType, request.Attenuation, request.IsMuted, newRouteCombo);                   
                }
            }
            #endregion

            #region route attached route group or route group group processing.
            // 1. Add new route to source.
            AddNewRouteComboToResources(newRouteCombo);
            // 2. Add internal into to canvas, with filter capable.
            AddInternalRouteToCanvas(newRouteCombo, true);
            // 3. Add external into to canvas, with filter capable.
            AddExternalRouteToCanvas(newRouteCombo, true);
            #endregion            
        }

        /// <summary>
        /// Works like CreateNewRoute, except that a new route starts with an empty point list
        /// instead of the two connector points.
        /// </summary>
        private void CreateNewRouteVM(FlowLazyChannelVM input, FlowLazyChannelVM output, CrosspointType cpType,
            string attenuation, bool isMuted, FlowRouteCombo fCombo)
        {
            FlowRouteVM route = GetFlowRouteChannel(input, output);
            if (route != null)
            {
                fCombo.EditedRoutes.Add(route);
                UpdateRouteCombo(route);
                return;
            }
            // Either branch records the route in fCombo, the existing one in EditedRoutes and the
            // new one through UpdateRouteCombo.
            route = new FlowRouteVM(_flowManager, new List<Point>(), input, output, cpType, input.RoutableType, output.RoutableType, attenuation, isMuted);
            UpdateRouteCombo(route, fCombo);
        }

        /// <summary>
        /// While fetching routes from source, should use the memory source rather than the 
        /// present source, because the route will be not shown when the route's input or output is removed.
        /// </summary>
        /// <param name="request"></param>
        private void RequestToDeleteSingleRouteFromFV(RouteRequest request)
        {
            List<IFlowItemVM> routes = new List<IFlowItemVM>();
            List<FlowRouteVM> removedRoutes = new List<FlowRouteVM>();
            List<FlowRouteVM> hlRoutes = new List<FlowRouteVM>();
            #region Find out all affacted routes and unroute them.
            List<FlowLazyChannelVM> inputChannels, outputChannels;
            GetInputOutputSource(request.InputId, request.OutputId, request.InputGroupId, request.OutputGroupId, out inputChannels, out outputChannels);
            FlowRouteCombo deletedRouteCombo = new FlowRouteCombo();
            foreach (FlowLazyChannelVM input in inputChannels)
            {
                foreach (FlowLazyChannelVM output in outputChannels)
                {
                    // Uses FindInternalRouteChannels, so every route between the pair is deleted,
                    // not just the first.
                    List<FlowRouteVM> removedRoute = FindInternalRouteChannels(input, output.Id);
                    foreach (FlowRouteVM route in removedRoute)
                    {
                        routes.Add(route);
                        removedRoutes.Add(route);                        
                        hlRoutes.Add(route);
                        deletedRouteCombo.DeletedRoutes.Add(route);
                    }
                }
            }
            // Routes are unselected before they are removed from resources and from the canvas.
            _flowManager.UnSelectRoutesNormal(removedRoutes);
            #endregion

            // Resources are cleaned up and the routes unrouted first, then the same routes come
            // off the internal canvas in one range call.
            RemoveRouteComboFromResources(deletedRouteCombo);
            RemoveInternalRouteFromCanvas(new List<IFlowItemVM>(deletedRouteCombo.DeletedRoutes));
        }

        private void RequestToUpdateCrosspoint(RouteRequest request)
        {
            // Matches on ids and routable types through the active resource channel; when no such
            // route exists, the request has no effect.
            FlowRouteVM route = FindInternalRouteChannel(request.InputId, request.OutputId, request.InputRoutableType, request.OutputRoutableType);
            //If the route is not existed in T2, it will be not considered.            
            if( route != null)
            {
                // The point list is reset to an empty list before the new values are stored and
                // the combo is refreshed.
                route.PointList = new List<Point>();
                route.Attenuation = request.Attenuation;
                route.CrosspointType = request.CrosspointType;
                route.IsMute = request.IsMuted;
                
                UpdateRouteCombo(route);
            }
        }

        /// <summary>
        /// Both out lists start empty and stay empty when a lookup finds nothing. A nonzero group
        /// id selects the member channels of that group's RouteMembers; a zero group id selects the
        /// single channel with the plain id. For example, input group 0 with input id 5 gives a
        /// list holding only channel 5, if it exists.
        /// </summary>
        private void GetInputOutputSource(uint inputId, uint outputId, uint inputGroupId, uint outputGroupId, out List<FlowLazyChannelVM> inputChannels, 
            out List<FlowLazyChannelVM> outputChannels)
        {
            inputChannels = new List<FlowLazyChannelVM>();
            outputChannels = new List<FlowLazyChannelVM>();
            #region Get the input and output sources.
            if (inputGroupId != 0)
            {
                // A group lookup uses a direct cast, so an item that exists but is not a
                // FlowLazyGroupVM throws, while the channel branch uses as and simply skips such
                // an item.
                FlowLazyGroupVM inputGroup = (FlowLazyGroupVM)_flowManager.ActiveResourceChannel.GetFlowLazyItem(inputGroupId, FlowTypes.None);
                if (inputGroup != null)
                {
                    foreach (FlowRouteGroupMemberVM member in inputGroup.RouteMembers.Values)
                    {
                        inputChannels.Add(member.MemberChannel);
                    }
                }
            }
            else
            {
                FlowLazyChannelVM inputLazyChannel = _flowManager.ActiveResourceChannel.GetFlowLazyItem(inputId, FlowTypes.None) as FlowLazyChannelVM;
                if (inputLazyChannel != null)
                {
                    inputChannels.Add(inputLazyChannel);
                }
            }
            if (outputGroupId != 0)
            {
                FlowLazyGroupVM outputGroup = (FlowLazyGroupVM)_flowManager.ActiveResourceChannel.GetFlowLazyItem(outputGroupId, FlowTypes.None);
                if (outputGroup != null)
                {
                    foreach (FlowRouteGroupMemberVM member in outputGroup.RouteMembers.Values)
                    {
                        outputChannels.Add(member.MemberChannel);
                    }
                }
            }
            else
            {
                FlowLazyChannelVM outputLazyChannel = _flowManager.ActiveResourceChannel.GetFlowLazyItem(outputId, FlowTypes.None) as FlowLazyChannelVM;
                if (outputLazyChannel != null)
                {
                    outputChannels.Add(outputLazyChannel);
                }
            }
            #endregion
        }

        /// <summary>
        /// Get smallest item that can be used by all the route items, 
        /// no other route group gourp or route group channel will add into the list when route group.
        /// </summary>
        /// <param name="routableTypeList"></param>
        /// <returns></returns>
        internal static List<CrosspointType> GetAvailableCrosspointType(IEnumerable<RoutableType> routableTypeList)
        {
            // Intersects the supported crosspoint types of all the routable types. The first type
            // seeds the list and each later type filters it, so [P, Q, R], then [Q, R], then [R]
            // gives [R]. An empty input returns null rather than an empty list.
            List<CrosspointType> availableCpTypes = null;
            foreach (RoutableType routableType in routableTypeList)
            {
                if (availableCpTypes == null)
                {
                    availableCpTypes = new List<CrosspointType>();
                    availableCpTypes = FlowFactory.Instance.GetSupportedCrosspointType(routableType);
                }
                else
                {
                    availableCpTypes = MergeSupportCrosspointType(availableCpTypes, FlowFactory.Instance.GetSupportedCrosspointType(routableType));
                }
            }
            return availableCpTypes;
        }

        /// <summary>
        /// Keeps, in their existing order, only the entries of exitingSupportedCpt that
        /// currentSupportedCpt also contains; duplicates in the first list survive.
        /// </summary>
        internal static List<CrosspointType> MergeSupportCrosspointType(IEnumerable<CrosspointType> exitingSupportedCpt,
            IEnumerable<CrosspointType> currentSupportedCpt)
        {
            List<CrosspointType> result = new List<CrosspointType>();
            foreach (CrosspointType cpt in exitingSupportedCpt)
            {
                if (currentSupportedCpt.Contains(cpt))
                {
                    result.Add(cpt);
                }
            }
            return result;
        }
    }
}

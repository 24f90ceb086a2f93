/*
 * Keeps routes in a two-level index, first by flow type and then by flow ID string, so each (type,
 * ID) pair holds at most one route. Routes enter through AddRoute or AddRoutes and leave through
 * RemoveRoute. Lookups either read one type's bucket directly or scan every bucket in turn. Other
 * queries filter reference lines by tag or end ID, member lines by mixer block and node, and
 * container routes by the children they hold. A missing bucket gives an empty list from some
 * queries and null from others, so callers must check which one they are using.
 */
using FlowView.ChannelViewModel;
using FlowView.Extension;
using FlowView.Interfaces;
using FlowView.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using FlowView.InternalEnumerations;

namespace FlowView.InternalModel
{

	/// <summary>
	/// Holds the route collection and answers every route query against it; all state lives in the
	/// single nested dictionary.
	/// </summary>
	public class CompositeRoute
    {
        /// <summary>
        /// The outer key is the route's FlowType and the inner key is its FlowID. The same FlowID
        /// may appear under two different types.
        /// </summary>
        private Dictionary<FlowTypes, Dictionary<string, FlowRoute>> _routeData;
        public CompositeRoute()
        {
            _routeData = new Dictionary<FlowTypes, Dictionary<string, FlowRoute>>();
        }
        internal void Dispose()
        {
        }

        /// <summary>
        /// Adds routes in sequence order through AddRoute. A later route with the same type and ID
        /// replaces an earlier one.
        /// </summary>
        internal void AddRoutes(IEnumerable<FlowRoute> routes)
        {
            foreach (FlowRoute route in routes)
            {
                AddRoute(route);
            }
        }

        /// <summary>
        /// The first route of a type creates that type's bucket. Later routes go through the
        /// indexer, so re-adding an ID overwrites the stored route instead of throwing.
        /// </summary>
        internal void AddRoute(FlowRoute route)
        {
            if (_routeData.TryGetValue(route.FlowType, out Dictionary<string, FlowRoute> dicts))
            {
                dicts[route.FlowID] = route;
            }
            else
            {
                _routeData.Add(route.FlowType, new Dictionary<string, FlowRoute>{
                    {route.FlowID, route }
                });
            }
        }

        /// <summary>
        /// Removing a route whose type or ID is absent does nothing. A bucket left empty stays in
        /// the outer dictionary.
        /// </summary>
        internal void RemoveRoute(FlowRoute route)
        {
            if (_routeData.TryGetValue(route.FlowType, out Dictionary<string, FlowRoute> dicts))
            {
                dicts.Remove(route.FlowID);
            }
        }

        /// <summary>
        /// Returns the bucket's live value collection, not a copy. Adding or removing channel
        /// routes while a caller enumerates it makes the enumeration throw.
        /// </summary>
        public IEnumerable<IFlowItem> GetAllChannelRoutes()
        {
            if (_routeData.ContainsKey(FlowTypes.InternalRouteChannel))
            {
                return _routeData[FlowTypes.InternalRouteChannel].Values;
            }
            return new List<IFlowItem>();
        }

        

        /// <summary>
        /// Copies every bucket into a fresh list, so callers may change the store while iterating
        /// the result. Order follows dictionary enumeration.
        /// </summary>
        public IEnumerable<FlowRoute> GetAllRoutes()
        {
            List<FlowRoute> routes = new List<FlowRoute>();
            foreach (Dictionary<string, FlowRoute> dict in _routeData.Values)
            {
                routes.AddRange(dict.Values);
            }
            return routes;
        }

        /// <summary>
        /// Builds the same full copy as GetAllRoutes, then drops every route whose type
        /// IsTypeAssociationLine reports as an association line.
        /// </summary>
        public IEnumerable<FlowRoute> GetAllRoutesExceptAssociationLine()
        {
            List<FlowRoute> routes = new List<FlowRoute>();
            foreach (Dictionary<string, FlowRoute> dict in _routeData.Values)
            {
                routes.AddRange(dict.Values);
            }

            //Remove AssociationLine From Route.
            routes.RemoveAll(r => r.FlowType.IsTypeAssociationLine());
            return routes;
        }

        /// <summary>
        /// Only the ReferentRoute bucket is searched. An output tag is matched against each line's
        /// OutputTag ID, and any other tag type is matched against InputTag ID.
        /// </summary>
        internal List<FlowRouteReference> GetAllLinkedRefRoutes(FlowLazyTag tag)
        {
            List<FlowRouteReference> references = new List<FlowRouteReference>();
            if (_routeData.TryGetValue(FlowTypes.ReferentRoute, out Dictionary<string, FlowRoute> dicts))
            {
                foreach (FlowRoute route in dicts.Values)
                {
                    var referenceRoute = route as FlowRouteReference;
                    if (tag.FlowType == FlowTypes.OutputTag)
                    {
                        if (referenceRoute.OutputTag.ID == tag.ID)
                        {
                            references.Add(route as FlowRouteReference);
                        }
                    }
                    else
                    {
                        if (referenceRoute.InputTag.ID == tag.ID)
                        {
                            references.Add(route as FlowRouteReference);
                        }
                    }

                }
            }
            return references;
        }

        /// <summary>
        /// Reads nothing from the store; the result comes from the tag owner's ReferenceRoutes list
        /// and is a new list each call.
        /// </summary>
        internal List<FlowRouteReference> GetAllSelectedRefRoutes(FlowLazyTag tag, Common.Enumerations.EActiveProduct _activeProduct)
        {
            List<FlowRouteReference> selectedRoutes = new List<FlowRouteReference>();

            // An input tag, or the Huddle product, takes every reference line of the tag's
            // owner; otherwise only lines whose input tag is selected are kept.
            if (tag.FlowType == FlowTypes.InputTag)
            {
                selectedRoutes.AddRange(tag.Owner.ReferenceRoutes);
                return selectedRoutes;
            }
            if (_activeProduct == Common.Enumerations.EActiveProduct.Huddle)
            {
                selectedRoutes.AddRange(tag.Owner.ReferenceRoutes);
                return selectedRoutes;
            }
            tag.Owner.ReferenceRoutes.ForEach(route => { if (route.InputTag.IsSelected) selectedRoutes.Add(route); });

            return selectedRoutes;
        }


        /// <summary>
        /// A reference line matches when the id equals either its output or its input end. For
        /// example, id 5 picks both a 5→9 line and a 3→5 line.
        /// </summary>
        internal List<FlowRouteReference> GetAllRefRoutes(uint id)
        {
            List<FlowRouteReference> references = new List<FlowRouteReference>();
            if (_routeData.TryGetValue(FlowTypes.ReferentRoute, out Dictionary<string, FlowRoute> dicts))
            {
                foreach(FlowRoute route in dicts.Values)
                {
                    if(route.OutputId == id || route.InputId == id)
                    {
                        references.Add(route as FlowRouteReference);
                    }
                }
            }
            return references;
        }

        /// <summary>
        /// Scans only the InternalRouteChannel bucket and returns the first route whose input and
        /// output IDs both match, or null.
        /// </summary>
        public FlowRoute GetRouteItem(uint inputID, uint outPutID)
        {
            foreach (IFlowItem channelItem in GetAllChannelRoutes())
            {
                FlowRoute flowRouteVM = channelItem as FlowRoute;
                if (flowRouteVM.InputId == inputID && flowRouteVM.OutputId == outPutID)
                {
                    return flowRouteVM;
                }
            }
            return null;
        }

        /// <summary>
        /// Checks both container buckets, channel groups first and then group groups. A container
        /// is kept when its ChildrenRoutes contains the given route, so one route can yield several
        /// containers.
        /// </summary>
        internal IEnumerable<FlowRoute> GetAllContainerRoutesRelatedWidthRoute(FlowRoute route)
        {
            List<FlowRoute> containerRoutes = new List<FlowRoute>();
            if (_routeData.TryGetValue(FlowTypes.ExternalRouteGroupChannel, out Dictionary<string, FlowRoute> dicts))
            {
                var chidren = dicts.Values.Where(line =>
                {
                    var containerRoute = line as FlowContainerRoute;
                    return containerRoute != null && containerRoute.ChildrenRoutes.Contains(route);
                });
                containerRoutes.AddRange(chidren);
            }
            if (_routeData.TryGetValue(FlowTypes.ExternalRouteGroupGroup, out Dictionary<string, FlowRoute> dictGroups))
            {
                var chidren = dictGroups.Values.Where(line =>
                {
                    var containerRoute = line as FlowContainerRoute;
                    return containerRoute != null && containerRoute.ChildrenRoutes.Contains(route);
                });
                containerRoutes.AddRange(chidren);
            }
            return containerRoutes;
        }

        /// <summary>
        /// FlowTypes.None means the caller does not know the type, so the search falls back to
        /// scanning every bucket by ID.
        /// </summary>
        public FlowRoute GetRouteItem(string flowID, FlowTypes flowType)
        {
            if (flowType == FlowTypes.None)
            {
                return GetRouteItem(flowID);
            }
            if (_routeData.TryGetValue(flowType, out Dictionary<string, FlowRoute> dicts) && dicts.TryGetValue(flowID, out FlowRoute route))
            {
                return route;
            }
            return null;
        }
        /// <summary>
        /// ToList snapshots the bucket list before scanning. If the same ID is stored under two
        /// types, the route returned is whichever bucket the dictionary enumerates first.
        /// </summary>
        public FlowRoute GetRouteItem(string flowID)
        {
            foreach (Dictionary<string, FlowRoute> dict in _routeData.Values.ToList())
            {
                if (dict.TryGetValue(flowID, out FlowRoute route))
                {
                    return route;
                }
            }
            return null;
        }

        /// <summary>
        /// A linear scan over every route comparing RootFlowID. It returns the first match, or
        /// null. Cost grows with the total route count.
        /// </summary>
        public FlowRoute GetRouteItemByRootFlowID(string rootFlowID)
        {
            foreach (Dictionary<string, FlowRoute> dict in _routeData.Values.ToList())
            {
                foreach (FlowRoute route in dict.Values)
                {
                    if (route.RootFlowID.Equals(rootFlowID))
                    {
                        return route;
                    }
                }
                
            }
            return null;
        }
        /// <summary>
        /// Collects the MixerBlockMemberLine and ExternalRouteGroupMixerBlock buckets and returns
        /// the first member line whose node ID and mixer block ID both match.
        /// </summary>
        internal IFlowRouteMemberLine GetRouteMemberlineItem(uint channelID, uint mixerBlockID)
        {
            List<FlowRoute> routes = new List<FlowRoute>();
            if (_routeData.TryGetValue(FlowTypes.MixerBlockMemberLine, out Dictionary<string, FlowRoute> dicts))
            {
                routes.AddRange(dicts.Values);
            }
            if (_routeData.TryGetValue(FlowTypes.ExternalRouteGroupMixerBlock, out Dictionary<string, FlowRoute> dicts1))
            {
                routes.AddRange(dicts1.Values);
            }
            foreach (FlowRoute route in routes)
            {
                if (route is IFlowRouteMemberLine memberLine && memberLine.Node.ID == channelID && memberLine.MixerBlock.ID == mixerBlockID)
                {
                    return memberLine;
                }
            }
            return null;
        }


        /// <summary>
        /// Same search as the numeric overload, but the node is matched by its FlowID string
        /// instead of its numeric ID.
        /// </summary>
        internal IFlowRouteMemberLine GetRouteMemberlineItem(string nodeFlowID, uint mixerBlockID)
        {
            List<FlowRoute> routes = new List<FlowRoute>();
            if (_routeData.TryGetValue(FlowTypes.MixerBlockMemberLine, out Dictionary<string, FlowRoute> dicts))
            {
                routes.AddRange(dicts.Values);
            }
            if (_routeData.TryGetValue(FlowTypes.ExternalRouteGroupMixerBlock, out Dictionary<string, FlowRoute> dicts1))
            {
                routes.AddRange(dicts1.Values);
            }
            foreach (FlowRoute route in routes)
            {
                if (route is IFlowRouteMemberLine memberLine && memberLine.Node.FlowID.Equals(nodeFlowID) && memberLine.MixerBlock.ID == mixerBlockID)
                {
                    return memberLine;
                }
            }
            return null;
        }

        /// <summary>
        /// The Where is deferred, so the result is evaluated against the bucket at enumeration
        /// time. Only plain member lines are searched, and null comes back when that bucket does
        /// not exist.
        /// </summary>
        internal IEnumerable<FlowRouteMemberLineVM> GetAllRouteMemberlines(uint mixerBlockID)
        {

            if (_routeData.TryGetValue(FlowTypes.MixerBlockMemberLine, out Dictionary<string, FlowRoute> dicts))
            {
                return dicts.Values.Where(line =>
                {
                    var memberLineRoute = line as FlowRouteMemberLineVM;
                    return memberLineRoute != null && memberLineRoute.MixerBlockID == mixerBlockID;
                }).Cast<FlowRouteMemberLineVM>();
            }
            return null;
        }

        /// <summary>
        /// Unlike GetRouteMemberlineItem, this returns every match from both member-line buckets,
        /// as a new list that is empty when none match.
        /// </summary>
        internal List<IFlowRouteMemberLine> GetAllRelatedMemberlines(uint mxbID, uint nodeID)
        {
            List<FlowRoute> routes = new List<FlowRoute>();
            if (_routeData.TryGetValue(FlowTypes.MixerBlockMemberLine, out Dictionary<string, FlowRoute> dicts))
            {
                routes.AddRange(dicts.Values.Where(r => (r as IFlowRouteMemberLine) != null && (r as IFlowRouteMemberLine).Node.ID == nodeID && (r as IFlowRouteMemberLine).MixerBlock.ID == mxbID));
            }
            if (_routeData.TryGetValue(FlowTypes.ExternalRouteGroupMixerBlock,out Dictionary<string, FlowRoute> dicts2))
            {
                routes.AddRange(dicts2.Values.Where(r => (r as IFlowRouteMemberLine) != null && (r as IFlowRouteMemberLine).Node.ID == nodeID && (r as IFlowRouteMemberLine).MixerBlock.ID == mxbID));
            }
            return routes.Cast<IFlowRouteMemberLine>().ToList();
        }

        /// <summary>
        /// Returns the live bucket values for the type, or null when no route of that type has been
        /// added.
        /// </summary>
        internal IEnumerable<FlowRoute> GetRoutes(FlowTypes flowType)
        {
            if (_routeData.TryGetValue(flowType, out Dictionary<string, FlowRoute> dicts))
            {
                return dicts.Values;
            }
            return null;
        }

        /// <summary>
        /// Builds the flow ID from the two end IDs and the type, then searches all buckets by that
        /// ID, not only the bucket of the given type.
        /// </summary>
        public FlowRoute GetRouteItem(uint inputID, uint outputID, FlowTypes flowType)
        {
            string flowID = FlowViewID.GenerateFlowID(inputID,outputID, flowType);
            return GetRouteItem(flowID);
        }

        /// <summary>
        /// The generated ID is compared against each route's RootFlowID instead of its FlowID, so
        /// it can find a route stored under a different FlowID.
        /// </summary>
        public FlowRoute GetRouteItemByRootFlowID(uint inputID, uint outputID, FlowTypes flowType)
        {
            string flowID = FlowViewID.GenerateFlowID(inputID, outputID, flowType);
            return GetRouteItemByRootFlowID(flowID);
        }
    }
}

/*
 * Computes and refreshes where routes between channels and groups are drawn on the canvas. The
 * GetAllRouteResource overloads flatten nested uint-keyed route maps into a single list. The
 * collection ReInitRoutes overloads regroup routes by input and output item, keeping only routes
 * with both ends on the GUI. They then pass that map, with the showing items and routes, to
 * RouteManager.FindExternalRoutes for straight-line routing, along with a callback that rebuilds
 * the parent's quad tree route index. The single-route overloads rebuild a two-point PointList
 * from connector positions, while AddToDic, SortCollection and UpdateBridgePoints group, order and
 * redraw routes.
 */
using Common.Extensions;
using static Common.Utahsystem;
using BelveZa.ChannelView;
using BelveZa.ChannelViewModel;
using BelveZa.Enumerations;
using BelveZa.Manager.Route;
using BelveZa.Manager.Route.RouteAlgorithm;
using BelveZa.Manager.Route.RouteAlgorithm.Enumeration;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace BelveZa.Manager
{
    public partial class CompositeRoute
    {
        #region Functions

        #region ReInit Routes
        /// <summary>
        /// Flattens the two-level map into one list in dictionary enumeration order; an empty
        /// source, or empty inner maps, give an empty list. Interface covariance lets AddRange take
        /// the value collection directly. The next two overloads do the same for other route types.
        /// </summary>
        public IEnumerable<IFlowItemVM> GetAllRouteResource(Dictionary<uint, Dictionary<uint, FlowRouteGroupGroupExVM>> source)
        {
            List<IFlowItemVM> allRoute = new List<IFlowItemVM>();
            foreach (Dictionary<uint,FlowRouteGroupGroupExVM> subRoutes in source.Values)
            {
                allRoute.AddRange(subRoutes.Values);
            }
            return allRoute;
        }

        public IEnumerable<IFlowItemVM> GetAllRouteResource(Dictionary<uint, Dictionary<uint, FlowRouteGroupChannelExVM>> source)
        {
            List<IFlowItemVM> allRoute = new List<IFlowItemVM>();
            foreach (Dictionary<uint,FlowRouteGroupChannelExVM> subRoutes in source.Values)
            {
                allRoute.AddRange(subRoutes.Values);
            }
            return allRoute;
        }

        public IEnumerable<IFlowItemVM> GetAllRouteResource(Dictionary<uint, Dictionary<uint, FlowRouteGroupMemberVM>> source)
        {
            List<IFlowItemVM> allRoute = new List<IFlowItemVM>();
            foreach (Dictionary<uint,FlowRouteGroupMemberVM> subRoutes in source.Values)
            {
                allRoute.AddRange(subRoutes.Values);
            }
            return allRoute;
        }

        /// <summary>
        /// Walks every inner map and redraws each route in it; an empty map does nothing.
        /// </summary>
        void UpdateRouteVisual(Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>> sourceDic)
        {
            foreach (Dictionary<IFlowItemVM, FlowAbstractRouteVM> subSourceDic in sourceDic.Values)
            {
                foreach (FlowAbstractRouteVM subRoute in subSourceDic.Values)
                {
                    subRoute.UpdateVisual();
                }
            }
        }

        /// <summary>
        /// The GUI check uses the route's own InputChannel and OutputChannel, not the key
        /// arguments, so a route is dropped when either of those is off the GUI. When the same
        /// input/output pair arrives twice, the first route is kept and later ones are ignored.
        /// </summary>
        void AddToDictionary(Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>> dic, IFlowItemVM newInputItem, IFlowItemVM newOutputItem, FlowAbstractRouteVM routeItem)
        {
            if (!routeItem.InputChannel.IsOnGUI || !routeItem.OutputChannel.IsOnGUI)
            {
                return;
            }
            if (!dic.ContainsKey(newInputItem))
            {
                dic.Add(newInputItem, new Dictionary<IFlowItemVM, FlowAbstractRouteVM>());
            }
            if (!dic[newInputItem].ContainsKey(newOutputItem))
            {
                dic[newInputItem].Add(newOutputItem, routeItem);
            }
        }

        /// <summary>
        /// Orders the outer map by channel Y ascending, then X descending, and orders each inner
        /// channel map the same way. For example, channels at (X=10,Y=5), (X=30,Y=5) and (X=0,Y=2)
        /// come out as (0,2), (30,5), (10,5). The order lives only in the insertion order of the
        /// rebuilt dictionaries.
        /// </summary>
        Dictionary<FlowLazyChannelVM, Dictionary<RouteValues, Dictionary<FlowLazyChannelVM, FlowAbstractRouteVM>>> SortCollection(Dictionary<FlowLazyChannelVM, Dictionary<RouteValues, Dictionary<FlowLazyChannelVM, FlowAbstractRouteVM>>> sourceDic)
        {
            // ToDictionary copies only the outer level, so returnDic's values are the same
            // RouteValues maps that sourceDic holds.
            Dictionary<FlowLazyChannelVM, Dictionary<RouteValues, Dictionary<FlowLazyChannelVM, FlowAbstractRouteVM>>> returnDic = sourceDic.OrderBy(pair => pair.Key.Bounds.Y).ThenByDescending(pair => pair.Key.Bounds.X).ToDictionary(pair => pair.Key, pair => pair.Value);
            foreach (KeyValuePair<FlowLazyChannelVM, Dictionary<RouteValues, Dictionary<FlowLazyChannelVM, FlowAbstractRouteVM>>> item in sourceDic)
            {
                // Because those inner maps are shared, the assignment below writes into item.Value
                // itself; iterating a ToDictionary copy avoids changing a dictionary while it is
                // being enumerated.
                foreach (KeyValuePair<RouteValues, Dictionary<FlowLazyChannelVM, FlowAbstractRouteVM>> subitem in item.Value.ToDictionary(pair => pair.Key, pair => pair.Value))
                {
                    returnDic[item.Key][subitem.Key] = subitem.Value.OrderBy(pair => pair.Key.Bounds.Y).ThenByDescending(pair => pair.Key.Bounds.X).ToDictionary(pair => pair.Key, pair => pair.Value);
                }
            }
            return returnDic;
        }

        /// <summary>
        /// Rebuilds routing for every group-to-channel route: routes are keyed by input then output
        /// channel, filtered to those on the GUI, and routed as one batch.
        /// </summary>
        public void ReInitRoutes(Dictionary<uint, Dictionary<uint, FlowRouteGroupChannelExVM>> routes)
        {
            Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>> tmpinputToOutputRouteDic = new Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>>();
            foreach (KeyValuePair<uint,Dictionary<uint,FlowRouteGroupChannelExVM>> item in routes)
            {
                foreach (KeyValuePair<uint,FlowRouteGroupChannelExVM> subitem in item.Value)
                {
                    FlowLazyChannelVM inputItem = subitem.Value.InputChannel, outputItem = subitem.Value.OutputChannel;
                    AddToDictionary(tmpinputToOutputRouteDic, inputItem, outputItem, subitem.Value);
                }
            }
            #region 银行化的改造
            // The callback ignores the result and count it receives and only rebuilds the parent's
            // quad tree route index when a parent exists.
            RouteManager.FindExternalRoutes(tmpinputToOutputRouteDic, RouteAlgorithmType.StraightLine, _flowManager.ActiveResourceChannel.GetAllShowingItems(), GetAllShowingRoute(), (result, count) =>
            {
                if (_flowManager != null && _flowManager.Parent != null)
                {
                    _flowManager.Parent.ReInitQuadTreeRoute();
                }
            });
            #endregion
        }

        /// <summary>
        /// Does the same batch rerouting as the group-to-channel overload above, but for
        /// group-to-group routes.
        /// </summary>
        public void ReInitRoutes(Dictionary<uint,Dictionary<uint, FlowRouteGroupGroupExVM>> routes)
        {
            Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>> tmpinputToOutputRouteDic = new Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>>();
            foreach (KeyValuePair<uint,Dictionary<uint, FlowRouteGroupGroupExVM>> item in routes)
            {
                foreach (KeyValuePair<uint,FlowRouteGroupGroupExVM> subitem in item.Value)
                {
                    FlowLazyChannelVM inputItem = subitem.Value.InputChannel, outputItem = subitem.Value.OutputChannel;
                    AddToDictionary(tmpinputToOutputRouteDic, inputItem, outputItem, subitem.Value);
                }
            }

            #region 银行化的改造
            RouteManager.FindExternalRoutes(tmpinputToOutputRouteDic, RouteAlgorithmType.StraightLine, _flowManager.ActiveResourceChannel.GetAllShowingItems(), GetAllShowingRoute(), (result, count) =>
            {
                if (_flowManager != null && _flowManager.Parent != null)
                {
                    _flowManager.Parent.ReInitQuadTreeRoute();
                }
            });
            #endregion
        }

        /// <summary>
        /// A member route runs from its parent group's connector to the member channel's
        /// route-group connector, giving exactly two points.
        /// </summary>
        public void ReInitRoutes(FlowRouteGroupMemberVM route)
        {
            Point point1 = GetConnector(route.ParentGroup, false);
            Point point2 = GetConnectorForRouteGroup(route.MemberChannel);
            List<Point> pointList = new List<Point> { point1, point2 };
            route.PointList = new List<Point>(pointList);
        }

        /// <summary>
        /// Looks both ends up by id in the active resource channel. If either is missing, the
        /// route's existing PointList is left untouched.
        /// </summary>
        public void ReInitRoutes(FlowRouteVM route)
        {
            FlowLazyChannelVM input = _flowManager.ActiveResourceChannel.GetFlowLazyChannel(route.InputId), output = _flowManager.ActiveResourceChannel.GetFlowLazyChannel(route.OutputId);
            if (input == null || output == null)
            {
                return;
            }
            List<Point> pointList = new List<Point>();
            // Here the channels' own GetConnector is used, with true for the input end and false
            // for the output end.
            pointList.Add(input.GetConnector(true));
            pointList.Add(output.GetConnector(false));
            route.PointList = new List<Point>(pointList);
        }

        /// <summary>
        /// Group-to-group ends are looked up by id together with each channel's FlowType; a missing
        /// end leaves PointList unchanged.
        /// </summary>
        public void ReInitRoutes(FlowRouteGroupGroupExVM route)
        {
            FlowLazyChannelVM input = _flowManager.ActiveResourceChannel.GetFlowLazyItem(route.InputId, route.InputChannel.FlowType), output = _flowManager.ActiveResourceChannel.GetFlowLazyItem(route.OutputId, route.OutputChannel.FlowType);
            if (input == null || output == null)
            {
                return;
            }
            List<Point> pointList = new List<Point>();
            // Uses this class's GetConnector, with false for the input end and true for the output
            // end.
            pointList.Add(GetConnector(input, false));
            pointList.Add(GetConnector(output, true));
            route.PointList = new List<Point>(pointList);
        }

        /// <summary>
        /// The input end is the group, found by GroupId, and the output end is the target channel.
        /// A missing end leaves PointList unchanged.
        /// </summary>
        public void ReInitRoutes(FlowRouteGroupChannelExVM route)
        {
            FlowLazyChannelVM input = _flowManager.ActiveResourceChannel.GetFlowLazyItem(route.GroupId, route.Group.FlowType), output = _flowManager.ActiveResourceChannel.GetFlowLazyChannel(route.ChannelTargetId, route.ChannelTarget.FlowType);
            if (input == null || output == null)
            {
                return;
            }
            List<Point> pointList = new List<Point>();
            // The first point always gets the false connector flag and the second the true one.
            // IsChannelToGroup only decides whether the channel or the group comes first.
            if (route.IsChannelToGroup)
            {
                pointList.Add(GetConnector(output, false));
                pointList.Add(GetConnector(input, true));
            }
            else
            {
                pointList.Add(GetConnector(input, false));
                pointList.Add(GetConnector(output, true));
            }
            route.PointList = new List<Point>(pointList);
        }

        /// <summary>
        /// A referent route uses vertical connectors: the input end always takes
        /// InputVerticalConnector, while the output end takes the route's own
        /// VerticalConnectorType.
        /// </summary>
        public void ReInitRoutes(FlowReferentRouteVM route)
        {
            FlowLazyChannelVM input = _flowManager.ActiveResourceChannel.GetFlowLazyChannel(route.InputId), output = _flowManager.ActiveResourceChannel.GetFlowLazyChannel(route.OutputId);
            if (input == null || output == null)
            {
                return;
            }
            List<Point> pointList = new List<Point>();
            pointList.Add(GetVerticalConnector(input, ConnectorType.InputVerticalConnector));
            pointList.Add(GetVerticalConnector(output, route.VerticalConnectorType));
            route.PointList = new List<Point>(pointList);
        }
        #endregion

        #endregion

        #region 银行化的提取转坐标转移到CompositeRoute中
        /// <summary>
        /// 提取出桥接点,加入路由,更新路由可视结构.减少调用循环
        /// </summary>
        private void UpdateBridgePoints(Dictionary<FlowAbstractRouteVM, List<Point>> bridgePointsDic, out List<Point> bridgePoints)
        {
            // For each route, the new points are appended after its existing BridgePoints in a
            // fresh list that is then assigned back, and the route is redrawn. Only the new points
            // go into the out list. For example, a route with 2 old and 3 new points ends with 5,
            // and the out list gains 3.
            bridgePoints = new List<Point>();
            foreach (KeyValuePair<FlowAbstractRouteVM, List<Point>> item in bridgePointsDic)
            {
                List<Point> subLsit = new List<Point>(item.Key.BridgePoints);
                subLsit.AddRange(item.Value);
                item.Key.BridgePoints = subLsit;
                item.Key.UpdateVisual();
                bridgePoints.AddRange(item.Value);
            }
        }

        private void UpdateBridgePoints(Dictionary<FlowAbstractRouteVM, RouteDataCollection> bridgePointsDic)
        {
            // Merges bridge points the same way as the overload above, taking them from
            // RouteDataCollection.BridgePoints, and collects no combined list.
            foreach (KeyValuePair<FlowAbstractRouteVM, RouteDataCollection> item in bridgePointsDic)
            {
                List<Point> subLsit = new List<Point>(item.Key.BridgePoints);
                subLsit.AddRange(item.Value.BridgePoints);
                item.Key.BridgePoints = subLsit;
                item.Key.UpdateVisual();
            }
        }
        #endregion

        #region 银行化的提取转坐标转移的重构接口
        #region AddToDic
        /// <summary>
        /// 将路由加入字典
        /// </summary>
        private void AddToDic(Dictionary<FlowLazyChannelVM, Dictionary<RouteValues, Dictionary<FlowLazyChannelVM, FlowAbstractRouteVM>>> dic, FlowLazyChannelVM key1, FlowLazyChannelVM key2, FlowRouteVM value)
        {
            // Each typed overload packs the route's crosspoint type, attenuation and mute flag
            // into a RouteValues key and defers to the general AddToDic.
            var routeValue = new RouteValues(value.CrosspointType, value.Attenuation, value.IsMute);
            AddToDic(dic, key1, key2, value, routeValue);
        }

        private void AddToDic(Dictionary<FlowLazyChannelVM, Dictionary<RouteValues, Dictionary<FlowLazyChannelVM, FlowAbstractRouteVM>>> dic, FlowLazyChannelVM key1, FlowLazyChannelVM key2, FlowRouteGroupGroupExVM value)
        {
            var routeValue = new RouteValues(value.CrosspointType, value.Attenuation, value.IsMute);
            AddToDic(dic, key1, key2, value, routeValue);
        }

        private void AddToDic(Dictionary<FlowLazyChannelVM, Dictionary<RouteValues, Dictionary<FlowLazyChannelVM, FlowAbstractRouteVM>>> dic, FlowLazyChannelVM key1, FlowLazyChannelVM key2, FlowRouteGroupChannelExVM value)
        {
            var routeValue = new RouteValues(value.CrosspointType, value.Attenuation, value.IsMute);
            AddToDic(dic, key1, key2, value, routeValue);
        }

        /// <summary>
        /// 将路由加入字典
        /// </summary>
        private void AddToDic(Dictionary<FlowLazyChannelVM, Dictionary<RouteValues, Dictionary<FlowLazyChannelVM, FlowAbstractRouteVM>>> dic, FlowLazyChannelVM key1, FlowLazyChannelVM key2, FlowAbstractRouteVM value,RouteValues routeValue)
        {
            // There are three cases: a new input channel gets a fresh bucket, an unseen set of
            // values gets a new inner map, and otherwise the route joins the existing map.
            if (!dic.ContainsKey(key1))
            {
                dic.Add(key1, new Dictionary<RouteValues, Dictionary<FlowLazyChannelVM, FlowAbstractRouteVM>>{{ routeValue, new Dictionary<FlowLazyChannelVM, FlowAbstractRouteVM> { { key2, value } }}});
                return;
            }
            // The existing key is found by comparing the three values through
            // RouteValues.GetRouteValue, so a freshly built routeValue reaches the bucket stored
            // under an earlier key instance.
            RouteValues oldKey = RouteValues.GetRouteValue(dic[key1].Keys, routeValue.CrosspointType, routeValue.Attenuation, routeValue.IsMuted);
            if (oldKey == null)
            {
                dic[key1].Add(routeValue, new Dictionary<FlowLazyChannelVM, FlowAbstractRouteVM> { { key2, value } });
                return;
            }
            // If the output channel is already in the bucket, the first route stays and this one
            // is ignored.
            if (!dic[key1][oldKey].ContainsKey(key2))
            {
                dic[key1][oldKey].Add(key2, value);
            }
        }
        #endregion

        #region DeleteRoute
        /// <summary>
        /// The route is removed from the internal route canvas and from its source, then unrouted.
        /// Only after that are the group-to-group and group-to-channel routes that depend on it
        /// deleted or updated, and the route is deselected last.
        /// </summary>
        private void DeleteRoute(FlowRouteVM route)
        {
            _flowManager.GetSourceCanvas(FlowTypes.InternalRouteChannel, RoutableType.Invalid).Remove(route);
            RemoveRouteFromSource(route);
            route.UnRoute();

            DeleteorUpdateRouteGroupGroups(route);
            DeleteorUpdateRouteGroupChannels(route);

            _flowManager.UnSelectRoutesNormal(new List<FlowRouteVM> { route });
        }
        #endregion

        #region GetInputAndOutputCrosspointType
        /// <summary>
        /// 获得当前路由的合适的CrosspointType
        /// </summary>
        private CrosspointType GetSuitableCrosspointType(FlowLazyChannelVM inputChannel, FlowLazyChannelVM outputChannel, CrosspointType crosspointType)
        {
            // A None crosspoint type is replaced by the factory default for the input channel's
            // routable type; any other value is returned unchanged. For example, None on an input
            // channel whose routable type has a factory default yields that default.
            RoutableType routableType = inputChannel.RoutableType;
            CrosspointType resultCrosspointType = crosspointType;
            if (crosspointType == CrosspointType.None)
            {
                resultCrosspointType = FlowFactory.Instance.GetDefaultCrosspointType(routableType);
            }
            else
            {
                resultCrosspointType = crosspointType;
            }

            return resultCrosspointType;
        }
        #endregion

        #endregion
    }
}

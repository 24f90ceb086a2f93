/*
 * Lays out the routes of flow items where one source feeds several destinations: the search runs
 * off the UI thread, and finished routes are handed to the WPF dispatcher in batches. ParseSource
 * stores the graph. FindRoute regroups it through ParseSources, SortAccordingToSource and
 * SortAccordingToTarget into source, then route-settings group, then destination, asks
 * OneToManySimpleRouteHelper for each group's point lists, and finds the points where a group's
 * routes part with the tree built in FindMergePoint. A worker task fills one of two shared lists
 * while a UI task swaps them out, draws each route and reports progress through the callback.
 * Static flags are shared by every instance, so a new call or Dispose makes a running pass stop at
 * its next check.
 */
using BelveZa.ChannelViewModel;
using BelveZa.Manager.Route.RouteAlgorithm.Finder.Collector.FanCollector;
using BelveZa.Manager.Route.RouteAlgorithm.Finder.Node;
using BelveZa.Manager.Route.RouteAlgorithm.Finder.Utility;
using BelveZa.Manager.Route.RouteAlgorithm.Enumeration;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;

namespace BelveZa.Manager.Route.RouteAlgorithm.Finder
{
    /// <summary>
    /// A helper class is used to find route for One To Many Simple types
    /// </summary>
    public class OneToManySimpleRouteFinder : AbstractRouteFinder
    {
        // lock object when want to finish all task which is running
        private static readonly object lockObj = new object();
        // lock object when prevent recursive method on the main thread soeurce  executeasynchronously
        private static readonly object lockObj2 = new object();
        // declare is stop for a public 
        static bool isStop = false;
        // declare flag is running to the main thread is lock.
        static bool isRunning = false;
        // current thread is counting
        static int threadCount = 0;
        // number of the latest run; an older run whose number differs stops its UI task
        static int runGeneration = 0;
        // boolean variable is disposed
        public static bool IsDispose = false;
        // boolean variable is used to check fastest stop   
        public static bool ForceStopSuccess = false;
        // declare stop token for the thread
        private static CancellationTokenSource cancelTokenSource = new CancellationTokenSource();
        // declare cancel token for task
        private static CancellationToken _token = cancelTokenSource.Token;
        // the sorted source collection
        private Dictionary<IFlowItemVM, Dictionary<RouteValues, Dictionary<IFlowItemVM, FlowAbstractRouteVM>>> _sourceDic = new Dictionary<IFlowItemVM, Dictionary<RouteValues, Dictionary<IFlowItemVM, FlowAbstractRouteVM>>>();
        // the route graph which is used to find routes
        private Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>> _routeGrahp = new Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>>();
        // the helper which finds routes
        private OneToManySimpleRouteHelper _helper = new OneToManySimpleRouteHelper();
        /// <summary>
        /// delete
        /// </summary>
        ~OneToManySimpleRouteFinder()
        {
            // Because these flags are static, finalizing any instance clears isRunning for every
            // run, which also releases a newer FindRoute call that is spinning on it.
            isStop = true;
            isRunning = false;
        }

        /// <summary>
        /// Use to dispose all thread temporary
        /// </summary>
        public static void Dispose()
        {
            // IsDispose makes IsForcedStop return true in every running worker and UI loop, so
            // each ends at its next check; the next FindRoute call sets it back to false.
            IsDispose = true;
            // Cancelling affects tasks created with the current token that have not started yet; a
            // task already running goes on until it reads IsDispose.
            cancelTokenSource.Cancel();
            isRunning = false;
            threadCount = 0;
            // A fresh source and token replace the cancelled ones, so tasks created by later
            // FindRoute calls do not start out cancelled.
            cancelTokenSource = new CancellationTokenSource();
            _token = cancelTokenSource.Token;
        }

        /// <summary>
        /// Use to find route which is in algorithm one to many simple
        /// </summary>
        /// <param name="graphChannel">the graph channel </param>
        /// <param name="routeGraph">the graph route </param>
        /// <param name="finishAction">the event when update graph route is finish</param>
        /// <param name="algorithmType">the algorithm type</param>
        public override void FindRoute(IEnumerable<IFlowItemVM> graphChannel, IEnumerable<IFlowItemVM> routeGraph, Action<bool,int> finishAction, RouteAlgorithmType algorithmType)
        {
            // bufferIndex picks which of the two lists in routeListBuffer the worker appends to;
            // the UI task flips it under the same lock each time it takes a batch.
            int bufferIndex = 0;
            // The worker sets isDone after its last group, and the UI task reads it to tell that
            // an empty batch means the run is over.
            bool isDone = false;
            List<List<Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>>>> routeListBuffer = new List<List<Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>>>>();
            routeListBuffer.Add(new List<Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>>>());
            routeListBuffer.Add(new List<Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>>>());
            //end declare
            isStop = false;
            // count adds up the destinations drawn across all batches and is passed to
            // finishAction as progress.
            int count = 0;
            // All work runs off the calling thread, so FindRoute returns at once; progress and
            // completion arrive only through finishAction on the dispatcher.
            Task.Run(() =>
            {
                // stop condition recusive in asynchronously
                {
                    isStop = true;

                    // When a previous run still holds isRunning, raising threadCount above 1 makes
                    // that run's IsForcedStop checks return true, and this task spins until that
                    // run's ForceStop, Dispose or a finalizer clears isRunning; with no run active
                    // it passes straight through.
                    if (isRunning)
                    {
                        threadCount++;
                    }
                    while (isRunning) ;
                    IsDispose = false;
                    ForceStopSuccess = false;
                    // This run now counts as the only one, so IsForcedStop stays false until
                    // another FindRoute call arrives or Dispose is called.
                    threadCount = 1;
                    isRunning = true;
                    isStop = false;
                }
                // runId records this run's generation; the UI task compares it with runGeneration
                // on every pass and ends once a later call has incremented it.
                int runId = Interlocked.Increment(ref runGeneration);
                var task = new Task(() =>
                {

                    // The whole route search holds lockObj2, so workers from overlapping runs
                    // never compute at the same time.
                    lock (lockObj2)
                    {
                        // Checkt the condition if requet force stop is application, then to stop
                        if (IsForcedStop())
                        {
                            ForceStop();
                            EndUpdateGUI(finishAction, count);
                            return;
                        }

                        // ParseSources resets every route's points and returns source, then
                        // settings group, then destination, with groups in the order
                        // SortAccordingToTarget chose; that order is the order in which groups are
                        // routed and later drawn.
                        var sorted = ParseSources(_routeGrahp);
                        // FanManager receives its own copy of the outer dictionary, built before
                        // any route is computed.
                        FanManager.InitFan(new Dictionary<IFlowItemVM, Dictionary<RouteValues, Dictionary<IFlowItemVM, FlowAbstractRouteVM>>>(sorted), graphChannel);

                        foreach (var item in new Dictionary<IFlowItemVM, Dictionary<RouteValues, Dictionary<IFlowItemVM, FlowAbstractRouteVM>>>(sorted))
                        {
                            foreach (var settingsGroup in new Dictionary<RouteValues, Dictionary<IFlowItemVM, FlowAbstractRouteVM>> (item.Value))
                            {
                                Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>> lie = new Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>>();
                                // The three point maps are created fresh for each group, so
                                // nothing from an earlier group is handed to the helper.
                                Dictionary<Point, Point> backTrackToPointInfo = new Dictionary<Point, Point>();
                                Dictionary<Point, Point> rightAngleTrackToPointInfo = new Dictionary<Point, Point>();
                                Dictionary<Point, Point> backAngleTrackToPointInfo = new Dictionary<Point, Point>();
                                // Checkt the condition if requet force stop is application, then to stop
                                if (IsForcedStop())
                                {
                                    ForceStop();
                                    EndUpdateGUI(finishAction, count);
                                    return;
                                }
                                // The helper returns source, then destination, then point list
                                // mapped to a point, for the destinations of this one settings
                                // group, starting from the point the source's GetConnector(true)
                                // gives.
                                lie = new Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>>(_helper.FindRoutes(settingsGroup.Value.Keys, item.Key, item.Key.GetConnector(true), graphChannel, routeGraph, algorithmType, rightAngleTrackToPointInfo, backTrackToPointInfo, backAngleTrackToPointInfo));
                                // Checkt the condition if requet force stop is application, then to stop
                                if (IsForcedStop())
                                {
                                    ForceStop();
                                    EndUpdateGUI(finishAction, count);
                                    return;
                                }
                                // Merge points are worked out once per group from all of its
                                // routes and then picked out per destination below.
                                var mergingPoints = FindMergePoint(lie);
                                #region Update with Merging Points
                                foreach (var destinationEntry in settingsGroup.Value)
                                {
                                    // A destination the helper returned no route for keeps the
                                    // empty point collection and the IsUsingDefaultCollection
                                    // value that ParseSources gave it.
                                    if (lie.ContainsKey(item.Key) && lie[item.Key].ContainsKey(destinationEntry.Key))
                                    {
                                        // Only the first point list stored for a destination is
                                        // used; it is reversed, normalized by ShapeHelper and then
                                        // given to the route view model.
                                        PointCollection pointList = new PointCollection(lie[item.Key][destinationEntry.Key].First().Key);
                                        pointList = new PointCollection(pointList.Reverse());
                                        pointList = ShapeHelper.NormalizePointsCollection(pointList);


                                        // merging points 
                                        var mergingPointsInner = new List<Point>() { };
                                        {
                                            // A destination for which FindMergePoint lists nothing
                                            // gets an empty list, so it does not keep merge points
                                            // from before.
                                            mergingPointsInner = new List<Point>() { };
                                            if (mergingPoints.ContainsKey(item.Key))
                                            {
                                                var mergingItem = mergingPoints[item.Key];
                                                if (mergingItem.ContainsKey(destinationEntry.Key))
                                                {
                                                    mergingPointsInner = mergingItem[destinationEntry.Key];
                                                }
                                            }
                                        }

                                        destinationEntry.Value.MergingPoints = mergingPointsInner;
                                        // The UI task calls UpdateVisual on this same route later,
                                        // when the batch holding this group is taken.
                                        destinationEntry.Value.UpdateNonVisual(pointList);
                                        destinationEntry.Value.IsUsingDefaultCollection = false;
                                    }
                                }
                                #endregion
                                lock (routeListBuffer)
                                {
                                    // Appending under the buffer lock keeps the UI task's swap
                                    // from happening in the middle of an add; the batch lands in
                                    // whichever list bufferIndex names at that moment.
                                    routeListBuffer[bufferIndex].Add(lie);
                                }
                            }
                        }
                    }
                    // isDone is only reached on a pass that went through every group without a
                    // forced stop.
                    isDone = true;
                }, _token);
                // update UI
                var uiTask = new Task(() =>
                {
                    // Polls every 100 ms while there is nothing to draw; each pass takes a whole
                    // batch and draws it in a single dispatcher Invoke.
                    while (true)
                    {
                        List<Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>>> routesPoint = new List<Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>>>();
                        bool doneBeforeSwap;
                        lock (routeListBuffer)
                        {
                            // The swap takes the list filled so far and points the finder at the
                            // other list. Since the lists are drained alternately, one swap can
                            // hand back an empty list while the other still holds routes; the
                            // check below uses isDone as read before that swap.
                            doneBeforeSwap = isDone;
                            routesPoint = routeListBuffer[bufferIndex];
                            bufferIndex = 1 - bufferIndex;
                        }
                        // A newer FindRoute call has started, so this older UI task reports
                        // completion and ends without touching the shared flags the new run has
                        // set.
                        if (runId != runGeneration)
                        {
                            EndUpdateGUI(finishAction, count);
                            return;
                        }
                        // Normal finish: the worker was done before the swap and nothing is left
                        // to draw. ForceStop clears isRunning so a waiting call can go on, and
                        // threadCount drops from 1 back to 0.
                        if (doneBeforeSwap && routesPoint.Count == 0)
                        {
                            ForceStop();
                            isStop = false;
                            _sourceDic.Clear();
                            EndUpdateGUI(finishAction, count);
                            threadCount--;
                            return;
                        }
                        // A forced stop ends the UI task even if batches are still waiting;
                        // clearing isRunning in ForceStop is what lets a newer call leave its spin
                        // loop.
                        if (IsForcedStop())
                        {
                            ForceStop();
                            EndUpdateGUI(finishAction, count);
                            return;
                        }
                        // The worker is still running but has not finished a group since the last
                        // swap, so wait and poll again.
                        if (routesPoint.Count == 0)
                        {
                            try
                            {
                                Thread.Sleep(100);
                                continue;
                            }
                            catch
                            {
                                continue;
                            }
                        }
                        // Dispatcher.Invoke blocks this task until the batch has been drawn on the
                        // UI thread; when Application.Current is null nothing is drawn for this
                        // batch.
                        Application.Current?.Dispatcher.Invoke(() =>
                        {
                            foreach (var item in routesPoint)
                            {
                                foreach (var sourceEntry in item)
                                {
                                    foreach (var destinationEntry in sourceEntry.Value)
                                    {
                                        var source = sourceEntry.Key;
                                        var destination = destinationEntry.Key;
                                        // Routes are looked up in _routeGrahp, the graph stored by
                                        // ParseSource; pairs it lacks are still counted but not
                                        // drawn.
                                        if (_routeGrahp.ContainsKey(source) && _routeGrahp[source].ContainsKey(destination))
                                        {
                                            var route = _routeGrahp[source][destination];
                                            if (IsForcedStop())
                                            {
                                                ForceStop();
                                                EndUpdateGUI(finishAction, count);
                                                // This return leaves only the dispatched delegate;
                                                // the while loop then ends on its next pass through
                                                // its own checks.
                                                return;
                                            }
                                            route.UpdateVisual();
                                        }
                                    }
                                    // Progress counts destinations per source entry: a source with
                                    // three destinations in this batch adds 3. UpdateGUI is
                                    // already on the UI thread here, where Dispatcher.Invoke runs
                                    // the callback directly.
                                    count += sourceEntry.Value.Count();
                                    UpdateGUI(finishAction, count);
                                }
                            }
                            // Checkt the condition if requet force stop is application, then to stop
                            if (IsForcedStop())
                            {
                                ForceStop();
                                EndUpdateGUI(finishAction, count);
                                return;
                            }
                            // Clearing the list this batch came from leaves it empty for the
                            // worker to refill after the next swap.
                            routesPoint.Clear();
                        });
                    }
                }, _token);
                // The worker and the UI task run side by side and share only routeListBuffer,
                // bufferIndex and isDone through the closure.
                task.Start();
                uiTask.Start();
                return;
            }, _token);

            return;
        }
        /// <summary>
        ///  add to force to stop first
        /// </summary>
        private void ForceStop()
        {
            // Clearing isRunning is what releases a newer FindRoute call from its spin loop; in
            // this class ForceStopSuccess is raised only here and reset at the start of the next
            // run.
            ForceStopSuccess = true;
            isRunning = false;
        }
        /// <summary>
        /// Condition force stop to stop thread
        /// </summary>
        /// <returns>has force stop</returns>
        private bool IsForcedStop()
        {
            // threadCount goes above 1 when a new FindRoute call arrives while this run holds
            // isRunning; IsDispose is set by Dispose.
            return threadCount > 1 || IsDispose;
        }
        /// <summary>
        /// update GUI when is finish
        /// </summary>
        /// <param name="action">the event finish update gui</param>
        /// <param name="count">the count of route have created</param>
        private void EndUpdateGUI(Action<bool,int> action, int count)
        {
            // Reports completion with true; Invoke waits for the callback, and nothing happens
            // when there is no Application or no action.
            Application.Current?.Dispatcher.Invoke(() =>
            {
                action?.Invoke(true,count);
            });
            return;
        }
        /// <summary>
        /// update gui
        /// </summary>
        /// <param name="action">the event finish update gui</param>
        /// <param name="count">the count of route have created</param>
        private void UpdateGUI(Action<bool, int> action, int count)
        {
            // Same as EndUpdateGUI but passes false, which marks count as a running total rather
            // than the final one.
            Application.Current?.Dispatcher.Invoke(() =>
            {
                action?.Invoke(false, count);
            });
            return;
        }

        /// <summary>
        /// find merge point
        /// </summary>
        /// <param name="routeSources">the route sources</param>
        /// <returns>list source of merge point needed</returns>
        private IDictionary<IFlowItemVM, IDictionary<IFlowItemVM, List<Point>>> FindMergePoint(Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>> routeSources)
        {
            // The result maps each source to its destinations, and each destination to the merge
            // points that lie on its route.
            Dictionary<IFlowItemVM, IDictionary<IFlowItemVM, List<Point>>> result = new Dictionary<IFlowItemVM, IDictionary<IFlowItemVM, List<Point>>>();
            // Keys are list instances, so two routes with equal points still stay separate
            // entries.
            Dictionary<List<Point>, IFlowItemVM> spectDestinations = new Dictionary<List<Point>, IFlowItemVM>();
            foreach (var item in routeSources)
            {
                var destinationRoutes = item.Value;
                List<List<Point>> list = new List<List<Point>>();
                foreach (var destination in destinationRoutes)
                {
                    foreach (var route in destination.Value)
                    {
                        List<Point> pointList = new List<Point>();
                        pointList.AddRange(route.Key);
                        // normalize the point list
                        if (pointList.Count > 1)
                        {
                            // A route of one point has no segment and is skipped; normalizing
                            // first removes straight-through middle points, so only corners and
                            // ends go into the tree.
                            NormalizeRoute(pointList);
                            spectDestinations.Add(pointList, destination.Key);
                            list.Add(pointList);
                        }
                    }
                }
                // A fresh tree for each source: every route is inserted from its last point back
                // to its first, so routes with the same last point share the root, and a node with
                // two or more children marks where their paths part.
                var rootNode = new RouteNode<Point>();
                foreach (var listItem in list)
                {
                    RouteNode<Point> insertNode = rootNode;
                    for (int i2 = listItem.Count - 1; i2 >= 0; i2--)
                    {
                        // Each insertion returns the node that now holds the point, and the next,
                        // earlier point is inserted below it, so one route becomes one path down
                        // the tree.
                        insertNode = InsertRouteNode(insertNode, listItem[i2]);
                    }
                }

                List<Point> mergePointList = FindMergePointFromTreeNode(rootNode);
                Dictionary<IFlowItemVM, List<Point>> spectDestinationsPointList = new Dictionary<IFlowItemVM, List<Point>>();
                foreach (var routeDestination in spectDestinations)
                {
                    // Each merge point is tested against every segment of each collected route; a
                    // point lying on several routes is recorded for each of their destinations.
                    for (int i = mergePointList.Count - 1; i >= 0; i--)
                    {
                        if (IsBelongToRoute(routeDestination.Key, mergePointList[i]))
                        {
                            if (!spectDestinationsPointList.ContainsKey(routeDestination.Value))
                            {
                                spectDestinationsPointList.Add(routeDestination.Value, new List<Point>() { mergePointList[i] });
                            }
                            else
                            {
                                spectDestinationsPointList[routeDestination.Value].Add(mergePointList[i]);
                            }
                        }
                    }


                }
                result.Add(item.Key, spectDestinationsPointList);
            }
            return result;
        }

        /// <summary>
        /// check is belong to route
        /// </summary>
        /// <param name="routePoints">the route point list</param>
        /// <param name="currentPoint">the current point</param>
        /// <returns>boolean</returns>
        private bool IsBelongToRoute(List<Point> routePoints, Point currentPoint)
        {
            // Tests each consecutive pair as a segment with ShapeHelper.IsBetweenTwoPoint and
            // stops at the first hit; a list of fewer than two points has no segment and gives
            // false.
            for (int i = 0; i < routePoints.Count - 1; i++)
            {
                if (ShapeHelper.IsBetweenTwoPoint(routePoints[i], routePoints[i + 1], currentPoint))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// normalize route
        /// </summary>
        /// <param name="routeList"></param>
        private void NormalizeRoute(List<Point> routeList)
        {
            // Points to remove are gathered first and removed after the scan, so the indexes stay
            // valid while scanning.
            List<Point> needToRemove = new List<Point>();
            for (int i = 0; i < routeList.Count - 2; i++)
            {
                var vector1 = routeList[i] - routeList[i + 1];
                var vector2 = routeList[i] - routeList[i + 2];
                // Vector.AngleBetween gives degrees, so 0 means the path goes straight on and 180
                // means it turns back; either way the middle point is dropped. Example: (10,10),
                // (10,15), (10,20) give vectors (0,-5) and (0,-10) at angle 0, so (10,15) is
                // removed.
                if (Math.Abs(Vector.AngleBetween(vector1, vector2)) % 180 == 0)
                {
                    needToRemove.Add(routeList[i + 1]);
                }
            }
            foreach (var item in needToRemove)
            {
                // Removal goes by value and takes out the first point in the list that equals it.
                routeList.Remove(item);
            }
        }

        /// <summary>
        /// Find merging collection from a Tree node star rootnnode
        /// </summary>
        /// <param name="rootNode">The root tree node as start</param>
        /// <returns>merging points collection</returns>
        private List<Point> FindMergePointFromTreeNode(RouteNode<Point> rootNode)
        {

            // Walks the tree depth first and collects each node that has more than one child,
            // parents before their descendants.
            List<Point> points = new List<Point>();
            if (rootNode.Children != null)
            {
                if (rootNode.Children.Count > 1)
                {
                    // Children leave this node in more than one direction, so routes that share
                    // the path up to here part at this point.
                    points.Add(rootNode.Data);
                }
                foreach (var item in rootNode.Children)
                {
                    if (item.Children != null)
                    {
                        points.AddRange(FindMergePointFromTreeNode(item));
                    }
                }
            }

            return points;
        }

        /// <summary>
        /// Insert the route node in to tree node
        /// </summary>
        /// <param name="rootNode"> the root node </param>
        /// <param name="point"> the point needed to add </param>
        /// <returns>the node contains data</returns>
        private RouteNode<Point> InsertRouteNode(RouteNode<Point> rootNode, Point point)
        {
            // The point is this node itself, so the route simply goes on from here.
            if (rootNode.Data == point)
            {
                return rootNode;
            }
            // A node whose Data is (0,0) counts as empty and simply takes the point.
            if (rootNode.Data.X == 0 && rootNode.Data.Y == 0)
            {
                rootNode.Data = point;
                return rootNode;
            }
            var children = rootNode.Children;
            if (children == null)
            {
                children = new List<RouteNode<Point>>();
                rootNode.Children = children;
            }
            // Children are kept in ascending LengthToRoot; a child on the same ray from this node
            // decides whether the point goes between them or further down that child's branch.
            for (int i = 0; i < children.Count; i++)
            {
                var item = children[i];
                if (item.Data == point)
                {
                    return item;
                }
                var vector1 = rootNode.Data - item.Data;
                var vector2 = rootNode.Data - point;
                // same direction from the root
                if (Vector.AngleBetween(vector1, vector2) == 0)
                {
                    // the point lies between the root and the child
                    if (vector2.LengthSquared < item.LengthToRoot)
                    {
                        if (i <= children.Count - 1)
                        {
                            RouteNode<Point> newNode = new RouteNode<Point>();
                            newNode.Data = point;
                            // LengthToRoot holds squared distances to the parent, so it compares
                            // directly with vector2.LengthSquared. Example: node (10,10) with
                            // child (10,30) at 400; inserting (10,20) gives 100, which is less, so
                            // (10,20) takes 100, sits between them, and the child's value becomes
                            // 100.
                            newNode.LengthToRoot = vector2.LengthSquared;
                            // The new node takes the child on this ray below it and then
                            // replaces that child in the list.
                            item.LengthToRoot = (point - item.Data).LengthSquared;
                            newNode.Children = new List<RouteNode<Point>>() { item };
                            children[i] = newNode;
                            return newNode;
                        }
                    }
                    // the point lies beyond the child
                    else if (vector2.LengthSquared > item.LengthToRoot)
                    {
                        // Further along the same ray, so insertion goes on in the child's subtree,
                        // where distances are measured from that child. Example: (10,40) under
                        // (10,10) with child (10,30) gives 900, more than 400, so it goes below
                        // (10,30).
                        return InsertRouteNode(item, point);
                    }
                }
            }
            // No child lies on the point's ray, so the point starts a new branch at this node.
            RouteNode<Point> result = new RouteNode<Point>();
            result.Data = point;
            result.LengthToRoot = (rootNode.Data - point).LengthSquared;
            children.Add(result);
            // The comparer rounds the difference up, so lengths 4 and 4.5 give Ceiling(-0.5) = 0
            // and compare as equal.
            children.Sort((v1, v2) =>
            {
                return (int)Math.Ceiling(v1.LengthToRoot - v2.LengthToRoot);
            });
            return result;
        }

        /// <summary>
        /// Parse the route source
        /// </summary>
        /// <param name="routeSource"> the source dictionary </param>
        /// <returns> the sorted collection in both side</returns>
        private Dictionary<IFlowItemVM, Dictionary<RouteValues, Dictionary<IFlowItemVM, FlowAbstractRouteVM>>> ParseSources(Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>> routeSource)
        {
            var resultDictionary = new Dictionary<IFlowItemVM, Dictionary<RouteValues, Dictionary<IFlowItemVM, FlowAbstractRouteVM>>>();
            // Reorders the graph so that sources and their destinations come in the quadrant order
            // that SortAccordingToSource sets.
            routeSource = SortAccordingToSource(routeSource);
            // update both collection points in the rouer
            foreach (var item in routeSource)
            {
                var source = item.Key;
                foreach (var destinationEntry in item.Value)
                {
                    var destination = destinationEntry.Key;
                    // Every route is reset before routing: no bridge or merge points, an empty
                    // point collection and IsUsingDefaultCollection true. Routes that the helper
                    // later finds a path for get real points in FindRoute.
                    destinationEntry.Value.BridgePoints = new List<Point>();
                    destinationEntry.Value.MergingPoints = new List<Point>();
                    destinationEntry.Value.UpdateNonVisual(new System.Windows.Media.PointCollection());
                    destinationEntry.Value.IsUsingDefaultCollection = true;
                    // Groups each source's destinations by crosspoint type, attenuation and mute
                    // state.
                    AddToDic(resultDictionary, source, destination, destinationEntry.Value);
                }
            }
            // Orders each source's settings groups by where the group lies around the source's
            // connector.
            resultDictionary = SortAccordingToTarget(resultDictionary);

            foreach (var item in new Dictionary<IFlowItemVM, Dictionary<RouteValues, Dictionary<IFlowItemVM, FlowAbstractRouteVM>>>(resultDictionary))
            {
                foreach (var settingsGroup in new Dictionary<RouteValues, Dictionary<IFlowItemVM, FlowAbstractRouteVM>>(item.Value))
                {
                    IsOneToManySimpleRouteFinder(item.Key, settingsGroup.Value.Keys);
                }
            }

            return resultDictionary;
        }

        /// <summary>
        /// parse the sources
        /// </summary>
        /// <param name="sourceDic"></param>
        /// <returns></returns>
        public override Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>> ParseSource(Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>> sourceDic)
        {
            // Only stores a copy of the outer dictionary in _routeGrahp, which FindRoute reads, so
            // it has to be called before FindRoute. The inner dictionaries and routes are shared
            // with sourceDic, and the returned dictionary is empty.
            var reuslt = new Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>>();
            _routeGrahp = new Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>>(sourceDic);
            return reuslt;
        }

        /// <summary>
        /// sort route source in a dictionary collection according to the target
        /// </summary>
        /// <param name="sourceDic"></param>
        /// <returns></returns>
        private Dictionary<IFlowItemVM, Dictionary<RouteValues, Dictionary<IFlowItemVM, FlowAbstractRouteVM>>> SortAccordingToTarget(Dictionary<IFlowItemVM, Dictionary<RouteValues, Dictionary<IFlowItemVM, FlowAbstractRouteVM>>> sourceDic)
        {
            Dictionary<IFlowItemVM, Dictionary<RouteValues, Dictionary<IFlowItemVM, FlowAbstractRouteVM>>> result = new Dictionary<IFlowItemVM, Dictionary<RouteValues, Dictionary<IFlowItemVM, FlowAbstractRouteVM>>>();
            foreach (var item in sourceDic)
            {
                // Holds one representative point per settings group, used to place the whole group
                // relative to the source.
                Dictionary<RouteValues, Point> resultConnectorDic = new Dictionary<RouteValues, Point>();
                foreach (var settingsGroup in item.Value)
                {
                    // Starts at the first destination's GetConnector(false) point; that
                    // destination passes through the loop too, where its zero-size rect gives the
                    // same point back.
                    Point connector = settingsGroup.Value.First().Key.GetConnector(false);
                    foreach (var destinationEntry in settingsGroup.Value)
                    {
                        var point = destinationEntry.Key.GetConnector(false);
                        var rect = new Rect(connector, point);
                        // The result depends on the order of settingsGroup.Value, and it is weighted
                        // toward later destinations.
                        var x = rect.X;
                        // Rect(connector, point) spans both points, so X keeps the smaller X and Y
                        // becomes their vertical midpoint. Example: (100,50) and (200,150) give
                        // (100,100); adding (300,10) then gives (100,55).
                        var y = rect.Y + rect.Height / 2;
                        connector = new Point(x, y);
                    }
                    resultConnectorDic.Add(settingsGroup.Key, connector);
                }
                // Quadrants are taken relative to the source's GetConnector(true) point; in WPF
                // coordinates a smaller Y is higher, a group exactly level with the source counts
                // as lower, and one exactly in line with it counts as right.
                var sourceConnector = item.Key.GetConnector(true);
                Dictionary<RouteValues, Point> upperLeft = new Dictionary<RouteValues, Point>();
                Dictionary<RouteValues, Point> upperRight = new Dictionary<RouteValues, Point>();
                Dictionary<RouteValues, Point> lowerLeft = new Dictionary<RouteValues, Point>();
                Dictionary<RouteValues, Point> lowerRight = new Dictionary<RouteValues, Point>();
                // add upperLeft, upperRight, lowerLeft, lowerRight condition seperated based on target needed
                foreach (var groupConnector in resultConnectorDic)
                {
                    var target = groupConnector.Value;
                    if (IsOnTop(sourceConnector, target))
                    {
                        if (IsOnLeft(sourceConnector, target))
                        {
                            upperLeft.Add(groupConnector.Key, groupConnector.Value);
                        }
                        else
                        {
                            upperRight.Add(groupConnector.Key, groupConnector.Value);
                        }
                    }
                    else
                    {
                        if (IsOnLeft(sourceConnector, target))
                        {
                            lowerLeft.Add(groupConnector.Key, groupConnector.Value);
                        }
                        else
                        {
                            lowerRight.Add(groupConnector.Key, groupConnector.Value);
                        }
                    }
                }


                // sort and make them as a priority oriented map
                var sortedUpperLeft = upperLeft.OrderByDescending(pair => pair.Value.Y).ThenBy(pair => pair.Value.X).ToDictionary(pair => pair.Key, pair => pair.Value);
                var sortedUpperRight = upperRight.OrderByDescending(pair => pair.Value.Y).ThenByDescending(pair => pair.Value.X).ToDictionary(pair => pair.Key, pair => pair.Value);
                var sortedLowerLeft = lowerLeft.OrderBy(pair => pair.Value.Y).ThenByDescending(pair => pair.Value.X).ToDictionary(pair => pair.Key, pair => pair.Value);
                var sortedLowerRight = lowerRight.OrderByDescending(pair => pair.Value.Y).ThenByDescending(pair => pair.Value.X).ToDictionary(pair => pair.Key, pair => pair.Value);
                // Groups are routed lower-left first, then lower-right, upper-right and
                // upper-left. Upper quadrants and lower-right take larger Y first, while
                // lower-left takes smaller Y first; X breaks ties.
                List<RouteValues> resultKeys = new List<RouteValues>();
                resultKeys.AddRange(sortedLowerLeft.Keys);
                resultKeys.AddRange(sortedLowerRight.Keys);
                resultKeys.AddRange(sortedUpperRight.Keys);
                resultKeys.AddRange(sortedUpperLeft.Keys);


                result.Add(item.Key, new Dictionary<RouteValues, Dictionary<IFlowItemVM, FlowAbstractRouteVM>>());
                foreach (var groupKey in resultKeys)
                {
                    // The rebuilt dictionary carries the order only through insertion, and its
                    // inner destination dictionaries are the same objects as in sourceDic.
                    result[item.Key].Add(groupKey, sourceDic[item.Key][groupKey]);
                }
            }
            return result;
        }

        /// <summary>
        /// check if the target is above the source
        /// </summary>
        /// <param name="originPoint"> the origin</param>
        /// <param name="needToDefinePoint">the target </param>
        /// <returns></returns>
        private bool IsOnTop(Point originPoint, Point needToDefinePoint)
        {
            // Strict comparison: a point at the same Y is not on top.
            return needToDefinePoint.Y < originPoint.Y;
        }

        /// <summary>
        /// check if the target is on the left of the source
        /// </summary>
        /// <param name="originPoint">the origin </param>
        /// <param name="needToDefindPoint"> the target</param>
        /// <returns></returns>
        private bool IsOnLeft(Point originPoint, Point needToDefindPoint)
        {
            // Strict comparison: a point at the same X is not on the left.
            return needToDefindPoint.X < originPoint.X;
        }

        /// <summary>
        /// sort the collection in the target instead of source
        /// </summary>
        /// <param name="source">the origiogal collection</param>
        /// <returns> the new destination collection</returns>
        private Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>> SortAccordingToSource(Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>> source)
        {
            // The first pass turns source-to-destination into destination-to-source, so each
            // destination can place its sources around itself.
            Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>> result = new Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>>();
            foreach (var item in source)
            {
                foreach (var destinationEntry in item.Value)
                {
                    if (!result.ContainsKey(destinationEntry.Key))
                    {
                        result.Add(destinationEntry.Key, new Dictionary<IFlowItemVM, FlowAbstractRouteVM>());
                    }
                    if (!result[destinationEntry.Key].ContainsKey(item.Key))
                    {
                        result[destinationEntry.Key].Add(item.Key, destinationEntry.Value);
                    }
                }
            }
            Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>> resultSource = new Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>>();
            foreach (var item in result)
            {
                Dictionary<IFlowItemVM, FlowAbstractRouteVM> upperLeft = new Dictionary<IFlowItemVM, FlowAbstractRouteVM>();
                Dictionary<IFlowItemVM, FlowAbstractRouteVM> upperRight = new Dictionary<IFlowItemVM, FlowAbstractRouteVM>();
                Dictionary<IFlowItemVM, FlowAbstractRouteVM> lowerLeft = new Dictionary<IFlowItemVM, FlowAbstractRouteVM>();
                Dictionary<IFlowItemVM, FlowAbstractRouteVM> lowerRight = new Dictionary<IFlowItemVM, FlowAbstractRouteVM>();
                // Each source is placed by its GetConnector(true) point relative to this
                // destination's GetConnector(false) point.
                var source2 = item.Key.GetConnector(false);

                foreach (var sourceEntry in item.Value)
                {
                    var target = sourceEntry.Key.GetConnector(true);
                    if (IsOnTop(source2, target))
                    {
                        if (IsOnLeft(source2, target))
                        {
                            upperLeft.Add(sourceEntry.Key, sourceEntry.Value);
                        }
                        else
                        {
                            upperRight.Add(sourceEntry.Key, sourceEntry.Value);
                        }
                    }
                    else
                    {
                        if (IsOnLeft(source2, target))
                        {
                            lowerLeft.Add(sourceEntry.Key, sourceEntry.Value);
                        }
                        else
                        {
                            lowerRight.Add(sourceEntry.Key, sourceEntry.Value);
                        }
                    }
                }

                // Sources within each quadrant are ordered by their Bounds: upper-left and
                // lower-left by descending Y then ascending X, upper-right by descending X then Y,
                // lower-right by ascending Y then descending X.
                var sortedUpperLeft = upperLeft.OrderByDescending(pair => pair.Key.Bounds.Y).ThenBy(pair => pair.Key.Bounds.X).ToDictionary(pair => pair.Key, pair => pair.Value);
                var sortedUpperRight = upperRight.OrderByDescending(pair => pair.Key.Bounds.X).ThenByDescending(pair => pair.Key.Bounds.Y).ToDictionary(pair => pair.Key, pair => pair.Value);
                var sortedLowerLeft = lowerLeft.OrderByDescending(pair => pair.Key.Bounds.Y).ThenBy(pair => pair.Key.Bounds.X).ToDictionary(pair => pair.Key, pair => pair.Value);
                var sortedLowerRight = lowerRight.OrderBy(pair => pair.Key.Bounds.Y).ThenByDescending(pair => pair.Key.Bounds.X).ToDictionary(pair => pair.Key, pair => pair.Value);
                // Turning back to source-to-destination in the order upper-right, lower-right,
                // lower-left, upper-left: a source is keyed where it first appears, and each
                // destination is added to its sources in the order destinations are visited.
                foreach (var sourceEntry in sortedUpperRight)
                {
                    if (!resultSource.ContainsKey(sourceEntry.Key))
                    {
                        resultSource.Add(sourceEntry.Key, new Dictionary<IFlowItemVM, FlowAbstractRouteVM>());
                    }

                    resultSource[sourceEntry.Key].Add(item.Key, sourceEntry.Value);
                }
                foreach (var sourceEntry in sortedLowerRight)
                {
                    if (!resultSource.ContainsKey(sourceEntry.Key))
                    {
                        resultSource.Add(sourceEntry.Key, new Dictionary<IFlowItemVM, FlowAbstractRouteVM>());
                    }

                    resultSource[sourceEntry.Key].Add(item.Key, sourceEntry.Value);
                }
                foreach (var sourceEntry in sortedLowerLeft)
                {
                    if (!resultSource.ContainsKey(sourceEntry.Key))
                    {
                        resultSource.Add(sourceEntry.Key, new Dictionary<IFlowItemVM, FlowAbstractRouteVM>());
                    }

                    resultSource[sourceEntry.Key].Add(item.Key, sourceEntry.Value);
                }
                foreach (var sourceEntry in sortedUpperLeft)
                {
                    if (!resultSource.ContainsKey(sourceEntry.Key))
                    {
                        resultSource.Add(sourceEntry.Key, new Dictionary<IFlowItemVM, FlowAbstractRouteVM>());
                    }

                    resultSource[sourceEntry.Key].Add(item.Key, sourceEntry.Value);
                }
            }
            return resultSource;
        }

        /// <summary>
        /// add source to dic with a specific target and route inforamtion
        /// </summary>
        /// <param name="dic">the dictionary</param>
        /// <param name="key">the key of source</param>
        /// <param name="value">the value of target and route</param>
        private void AddToDic(Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>> dic, IFlowItemVM key, Dictionary<IFlowItemVM, FlowAbstractRouteVM> value)
        {
            // Creates the source entry if missing and copies each pair in; Dictionary.Add throws
            // if a destination is already listed under that source.
            if (!dic.ContainsKey(key))
            {
                dic.Add(key, new Dictionary<IFlowItemVM, FlowAbstractRouteVM>());
            }
            foreach (var item in value)
            {
                dic[key].Add(item.Key, item.Value);
            }
        }

        /// <summary>
        /// check these destinations is one to many simple route finder
        /// </summary>
        /// <param name="source">the source</param>
        /// <param name="destinations">the destinations</param>
        /// <returns>boolean</returns>
        private bool IsOneToManySimpleRouteFinder(IFlowItemVM source, IEnumerable<IFlowItemVM> destinations)
        {
            // True only with a source and at least two destinations; Count() enumerates the whole
            // sequence.
            if (source != null && destinations.Count() > 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// a block of route value with key1 ,kek2 and value naming 
        /// </summary>
        /// <param name="dic">dictionary</param>
        /// <param name="key1">key 1</param>
        /// <param name="key2">key 2</param>
        /// <param name="value">value</param>
        private void AddToDic(Dictionary<IFlowItemVM, Dictionary<RouteValues, Dictionary<IFlowItemVM, FlowAbstractRouteVM>>> dic, IFlowItemVM key1, IFlowItemVM key2, FlowAbstractRouteVM value)
        {
            var item = value;
            // The group key is built from the route's crosspoint type, attenuation and mute state.
            RouteValues rv = new RouteValues(item.GetCrosspointType(), item.GetAttenuation(), item.GetIsMute());
            AddToDic(dic, key1, key2, value, rv);
        }

        /// <summary>
        /// add to dictionary with
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="key1"></param>
        /// <param name="key2"></param>
        /// <param name="value"></param>
        /// <param name="routeValue"></param>
        private void AddToDic(Dictionary<IFlowItemVM, Dictionary<RouteValues, Dictionary<IFlowItemVM, FlowAbstractRouteVM>>> dic, IFlowItemVM key1, IFlowItemVM key2, FlowAbstractRouteVM value, RouteValues routeValue)
        {
            if (!dic.ContainsKey(key1))
            {
                dic.Add(key1, new Dictionary<RouteValues, Dictionary<IFlowItemVM, FlowAbstractRouteVM>>() { { routeValue, new Dictionary<IFlowItemVM, FlowAbstractRouteVM>() { { key2, value } } } });
            }
            else
            {
                // Groups are matched through RouteValues.GetRouteValue on the three fields rather
                // than by key lookup; a null result opens a new group keyed by this routeValue.
                var rv = RouteValues.GetRouteValue(dic[key1].Keys, routeValue.CrosspointType, routeValue.Attenuation, routeValue.IsMuted);
                if (rv == null)
                {
                    dic[key1].Add(routeValue, new Dictionary<IFlowItemVM, FlowAbstractRouteVM>() { { key2, value } });
                }
                else
                {
                    // A destination already in the group keeps its first route.
                    if (!dic[key1][rv].ContainsKey(key2))
                    {
                        dic[key1][rv].Add(key2, value);
                    }
                }
            }
        }

        private Dictionary<IFlowItemVM, Dictionary<RouteValues, Dictionary<IFlowItemVM, FlowAbstractRouteVM>>> SortCollection(Dictionary<IFlowItemVM, Dictionary<RouteValues, Dictionary<IFlowItemVM, FlowAbstractRouteVM>>> sourceDic)
        {
            // Sources are ordered by Bounds.Y ascending, then by Bounds.X descending; destinations
            // in each group get the same order below.
            var result = sourceDic.OrderBy(pair => pair.Key.Bounds.Y).ThenByDescending(y => y.Key.Bounds.X).ToDictionary(pair => pair.Key, pair => pair.Value);
            foreach (var item in sourceDic)
            {
                // result holds the same inner dictionaries as sourceDic, so each group is replaced
                // in sourceDic as well; the loop walks a copy so those writes do not disturb the
                // enumeration.
                foreach (var settingsGroup in new Dictionary<RouteValues, Dictionary<IFlowItemVM, FlowAbstractRouteVM>>(item.Value))
                {
                    result[item.Key][settingsGroup.Key] = settingsGroup.Value.OrderBy(pair => pair.Key.Bounds.Y).ThenByDescending(y => y.Key.Bounds.X).ToDictionary(pair => pair.Key, pair => pair.Value);
                }
            }
            return result;
        }

    }
}

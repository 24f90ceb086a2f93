using System.Collections.Generic;

namespace FlowView.Manager.Request
{
    /// <summary>
    /// Queues the flow view's change requests and, on a push, hands each one to the handler of its
    /// kind in the order it was queued, then asks the GUI to refresh.
    /// </summary>
    public class FlowRequestManager
    {
        #region Events

        public delegate void SingleRouteRequestHandler(RouteRequest request);
        public delegate void SingleRouteFromGroupRequestHandler(RouteFromGroupRequest request);
        public delegate void SingleRouteWithoutChangeRequestHandler(RouteWithoutChangeRequest request);
        public delegate void SingleMemberLineRequestHandler(MemberLineRequest request);
        public delegate void SingleGatingGroupMembershipRequestHandler(GatingGroupMembershipRequest request);
        public delegate void SingleReferenceRouteRequestHandler(ReferenceRouteRequest request);
        public delegate void UpdateGUIRequestHandler(RequestType requestType);

        public event SingleRouteRequestHandler SingleRouteRequest;
        public event SingleRouteFromGroupRequestHandler SingleRouteFromGroupRequest;
        public event SingleRouteWithoutChangeRequestHandler SingleRouteWithoutChangeRequest;
        public event SingleMemberLineRequestHandler SingleMemberLineRequest;
        public event SingleGatingGroupMembershipRequestHandler SingleGatingGroupMembershipRequest;
        public event SingleReferenceRouteRequestHandler SingleReferenceRouteRequest;
        public event UpdateGUIRequestHandler UpdateGUIRequest;

        #endregion Events

        #region Properties

        private readonly object _obj = new object();

        private readonly Queue<FlowRequest> _queuedFlowRequests = new Queue<FlowRequest>();

        #endregion Properties

        #region Enqueue

        /// <summary>
        /// Create a new request of a requestType without any argument
        /// </summary>
        public FlowRequest GetRequest(RequestType requestType)
        {
            switch (requestType)
            {
                case RequestType.Route:
                    return new RouteRequest();
                case RequestType.RouteFromGroup:
                    return new RouteFromGroupRequest();
                case RequestType.RouteWithoutChange:
                    return new RouteWithoutChangeRequest();
                case RequestType.MemberLine:
                    return new MemberLineRequest();
                case RequestType.GatingGroupMembership:
                    return new GatingGroupMembershipRequest();
                case RequestType.ReferenceRoute:
                    return new ReferenceRouteRequest();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Enqueue a new request of requestType built from args; a kind that carries no request
        /// or arguments that don't fit it are dropped.
        /// </summary>
        public void EnqueueNewFlowRequest(RequestType requestType, params object[] args)
        {
            FlowRequest newRequest = GetRequest(requestType);
            if (newRequest == null)
            {
                return;
            }
            newRequest.BuildRequest(args);
            if (!newRequest.IsValid)
            {
                return;
            }
            lock (_obj)
            {
                _queuedFlowRequests.Enqueue(newRequest);
            }
        }

        #endregion Enqueue

        #region Push

        /// <summary>
        /// Dequeue all request
        /// </summary>
        public Queue<FlowRequest> DequeueAll()
        {
            lock (_obj)
            {
                Queue<FlowRequest> resultQueue = new Queue<FlowRequest>(_queuedFlowRequests);
                _queuedFlowRequests.Clear();
                return resultQueue;
            }
        }

        /// <summary>
        /// Hands every queued request to its kind's handler, in the order they were queued, then
        /// raises one GUI update for the routes (and one for the rest) if any was handed on.
        /// </summary>
        public void PushRequestToFV()
        {
            var handledTypes = new List<RequestType>();
            foreach (FlowRequest request in DequeueAll())
            {
                switch (request)
                {
                    case RouteWithoutChangeRequest routeWithoutChange:
                        SingleRouteWithoutChangeRequest?.Invoke(routeWithoutChange);
                        break;
                    case RouteRequest route:
                        SingleRouteRequest?.Invoke(route);
                        break;
                    case RouteFromGroupRequest routeFromGroup:
                        SingleRouteFromGroupRequest?.Invoke(routeFromGroup);
                        break;
                    case MemberLineRequest memberLine:
                        SingleMemberLineRequest?.Invoke(memberLine);
                        break;
                    case GatingGroupMembershipRequest gatingGroupMembership:
                        SingleGatingGroupMembershipRequest?.Invoke(gatingGroupMembership);
                        break;
                    case ReferenceRouteRequest referenceRoute:
                        SingleReferenceRouteRequest?.Invoke(referenceRoute);
                        break;
                }
                // Every kind but a gating group's membership changes lines, so the view rebuilds its
                // route index after it.
                RequestType guiType = request is GatingGroupMembershipRequest ? RequestType.None : RequestType.Route;
                if (!handledTypes.Contains(guiType))
                {
                    handledTypes.Add(guiType);
                }
            }

            foreach (RequestType requestType in handledTypes)
            {
                UpdateGUIRequest?.Invoke(requestType);
            }
        }

        #endregion Push
    }
}

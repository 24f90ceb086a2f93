using System.Collections.Generic;
using MibeVel.Enumerations;
using MibeVel.Manager.Request.Enumeration;
using MibeVel.Manager.Request.Model;


namespace MibeVel.Manager.Request
{
  /// <summary>
  /// Gathers diagram change requests from any thread and hands them out in a fixed order by type.
  /// </summary>
  public class FlowRequestManager
  {
    #region Properties

    private object _obj = new object();

    /// <summary>
    /// Created the first time it is needed in GetRequestOrder.
    /// </summary>
    private List<RequestEnum> _requestOrder;

    private Queue<AbstractRequest> QueuedFlowRequests = new Queue<AbstractRequest>();

    private Dictionary<RequestEnum, AbstractRequest> _adapter = new Dictionary<RequestEnum, AbstractRequest>();

    #endregion Properties

    #region Enqueue

    /// <summary>
    /// Create a new request of a requestType without any argument
    /// </summary>
    /// <param name="requestType">The type of request</param>
    /// <returns>a new request</returns>
    public AbstractRequest GetRequest(RequestEnum requestType)
    {
      switch (requestType)
      {
        case RequestEnum.Route:
          return new RouteRequest();
        case RequestEnum.UpdatePosition:
          return new UpdatePositionRequest();
        case RequestEnum.ChangeLayout:
          return new ChangeLayoutRequest();
        // Any unknown type, None included, becomes a RouteRequest.
        default:
          return new RouteRequest();
      }
    }

    /// <summary>
    /// Enqueue a new request into queue
    /// </summary>
    /// <param name="requestType">A request should be enqueued</param>
    public void EnqueueNewFlowRequest(RequestEnum requestType, params object[] args)
    {
      AbstractRequest newRequest = GetRequest(requestType);
      // Built outside the lock, so the lock only covers the enqueue.
      newRequest.BuildRequest(args);
      lock (_obj)
      {
        QueuedFlowRequests.Enqueue(newRequest);
      }
    }

    #endregion Enqueue

    #region Dequeue All

    /// <summary>
    /// Dequeue all request
    /// </summary>
    /// <returns>List of request</returns>
    public Queue<AbstractRequest> DequeueAll()
    {
      lock (_obj)
      {
        // Copies the queue and empties it inside one lock, so a request enqueued at the same time
        // ends up in this batch or the next, never lost and never in both.
        Queue<AbstractRequest> resultQueue = new Queue<AbstractRequest>(QueuedFlowRequests);
        QueuedFlowRequests.Clear();
        return resultQueue;
      }
    }

    #endregion Dequeue All

    #region Sort Queue

    /// <summary>
    /// Groups requests by type and keeps arrival order inside each group; types not in
    /// GetRequestOrder, such as None, are left out of the result.
    /// </summary>
    public Queue<AbstractRequest> SortQueue(Queue<AbstractRequest> queue)
    {
      Dictionary<RequestEnum, Queue<AbstractRequest>> runningDict = new Dictionary<RequestEnum, Queue<AbstractRequest>>();
      Queue<AbstractRequest> result = new Queue<AbstractRequest>();
      foreach (var request in queue)
      {
        if (!runningDict.ContainsKey(request.RequestType))
        {
          runningDict.Add(request.RequestType, new Queue<AbstractRequest>());
        }

        runningDict[request.RequestType].Enqueue(request);
      }

      // Layout changes go before position updates, and both go before routing, so routes are
      // computed on the final layout.
      foreach (RequestEnum order in GetRequestOrder())
      {
        if (runningDict.ContainsKey(order))
        {
          foreach (AbstractRequest request in runningDict[order])
          {
            result.Enqueue(request);
          }
        }
      }
      return result;
    }

    #endregion Sort Queue

    #region Request Order

    private List<RequestEnum> GetRequestOrder()
    {
      if (_requestOrder == null)
      {
        _requestOrder = new List<RequestEnum>()
            {
              // request enum are sorted from top request to last request
              RequestEnum.ChangeLayout,
              RequestEnum.UpdatePosition,
              RequestEnum.Route
            };
      }

      return _requestOrder;
    }

    #endregion Request Order
  }
}

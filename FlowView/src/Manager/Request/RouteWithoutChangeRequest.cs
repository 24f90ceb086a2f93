namespace FlowView.Manager.Request
{
    /// <summary>
    /// A route redrawn from its crosspoint with no change sent to the model; its arguments are a
    /// route request's.
    /// </summary>
    public class RouteWithoutChangeRequest : RouteRequest
    {
        public override RequestType RequestType
        {
            get { return RequestType.RouteWithoutChange; }
        }
    }
}

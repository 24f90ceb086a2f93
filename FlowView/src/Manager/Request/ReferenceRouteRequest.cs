using Model;

namespace FlowView.Manager.Request
{
    /// <summary>
    /// An output reference's crosspoint that was added or deleted: args are
    /// { ReferenceRouteAction, OutputReferenceCrosspointChangedEventArg }.
    /// </summary>
    public class ReferenceRouteRequest : FlowRequest
    {
        public enum ReferenceRouteAction
        {
            Add,
            Delete
        }

        public override RequestType RequestType
        {
            get { return RequestType.ReferenceRoute; }
        }

        public ReferenceRouteAction Action { get; private set; }

        public OutputReferenceCrosspointChangedEventArg OutputRefCrosspoint { get; private set; }

        public override void BuildRequest(params object[] args)
        {
            IsValid = args != null && args.Length >= 2 && args[0] is ReferenceRouteAction && args[1] is OutputReferenceCrosspointChangedEventArg;
            if (IsValid)
            {
                Action = (ReferenceRouteAction)args[0];
                OutputRefCrosspoint = (OutputReferenceCrosspointChangedEventArg)args[1];
            }
        }
    }
}

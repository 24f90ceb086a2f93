using Model;
using static Model.Config;

namespace FlowView.Manager.Request
{
    /// <summary>
    /// A crosspoint of the active configuration that was added, updated or deleted:
    /// args are { CrosspointChangeType, Crosspoint }.
    /// </summary>
    public class RouteRequest : FlowRequest
    {
        public override RequestType RequestType
        {
            get { return RequestType.Route; }
        }

        public CrosspointChangeType ChangeType { get; private set; }

        public Crosspoint Crosspoint { get; private set; }

        public override void BuildRequest(params object[] args)
        {
            IsValid = args != null && args.Length >= 2 && args[0] is CrosspointChangeType && args[1] is Crosspoint;
            if (IsValid)
            {
                ChangeType = (CrosspointChangeType)args[0];
                Crosspoint = (Crosspoint)args[1];
            }
        }
    }
}

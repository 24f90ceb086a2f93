namespace FlowView.Manager.Request
{
    /// <summary>
    /// A crosspoint change that reaches a group's members: args are { CrosspointChangeType,
    /// input ID, input group ID, output ID, output group ID, ... }; the handler reads the two
    /// group IDs.
    /// </summary>
    public class RouteFromGroupRequest : FlowRequest
    {
        public override RequestType RequestType
        {
            get { return RequestType.RouteFromGroup; }
        }

        public uint InputGroupID { get; private set; }
        public uint OutputGroupID { get; private set; }

        public override void BuildRequest(params object[] args)
        {
            IsValid = args != null && args.Length >= 5 && args[2] is uint && args[4] is uint;
            if (IsValid)
            {
                InputGroupID = (uint)args[2];
                OutputGroupID = (uint)args[4];
            }
        }
    }
}

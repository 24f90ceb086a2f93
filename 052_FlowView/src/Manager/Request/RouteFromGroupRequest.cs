using RmrProtocol_V10;
using static Common.Utahsystem;
using static Model.Config;

namespace FlowView.Manager.Request
{
    /// <summary>
    /// A crosspoint change that reaches a group's members: args are { CrosspointChangeType,
    /// input ID, input group ID, output ID, output group ID, input routable type, output routable
    /// type, CrosspointType, attenuation, muted }.
    /// </summary>
    public class RouteFromGroupRequest : FlowRequest
    {
        public override RequestType RequestType
        {
            get { return RequestType.RouteFromGroup; }
        }

        public CrosspointChangeType ChangeType { get; private set; }
        public uint InputID { get; private set; }
        public uint InputGroupID { get; private set; }
        public uint OutputID { get; private set; }
        public uint OutputGroupID { get; private set; }
        public ERoutableType InputRoutableType { get; private set; }
        public ERoutableType OutputRoutableType { get; private set; }
        public CrosspointType CrosspointType { get; private set; }
        public decimal Attenuation { get; private set; }
        public bool IsMuted { get; private set; }

        public override void BuildRequest(params object[] args)
        {
            IsValid = args != null && args.Length >= 10 && args[0] is CrosspointChangeType;
            if (IsValid)
            {
                ChangeType = (CrosspointChangeType)args[0];
                InputID = (uint)args[1];
                InputGroupID = (uint)args[2];
                OutputID = (uint)args[3];
                OutputGroupID = (uint)args[4];
                InputRoutableType = (ERoutableType)args[5];
                OutputRoutableType = (ERoutableType)args[6];
                CrosspointType = (CrosspointType)args[7];
                Attenuation = (decimal)args[8];
                IsMuted = (bool)args[9];
            }
        }
    }
}

using System.Collections.Generic;
using FlowView.InternalEnumerations;

namespace FlowView.Manager.Request
{
    /// <summary>
    /// Member lines added to or deleted from a mixer block's connector: args are { mixer block ID,
    /// MemberLineAction, ConnectorPosition, member IDs }.
    /// </summary>
    public class MemberLineRequest : FlowRequest
    {
        public enum MemberLineAction
        {
            Add,
            Delete
        }

        public override RequestType RequestType
        {
            get { return RequestType.MemberLine; }
        }

        public uint ID { get; private set; }

        public MemberLineAction Action { get; private set; }

        public ConnectorPosition ConnectorPosition { get; private set; }

        public List<uint> MemberIDs { get; private set; } = new List<uint>();

        public override void BuildRequest(params object[] args)
        {
            IsValid = args != null && args.Length >= 4 && args[0] is uint && args[1] is MemberLineAction && args[2] is ConnectorPosition;
            if (IsValid)
            {
                ID = (uint)args[0];
                Action = (MemberLineAction)args[1];
                ConnectorPosition = (ConnectorPosition)args[2];
                if (args[3] is IEnumerable<uint> memberIDs)
                {
                    MemberIDs = new List<uint>(memberIDs);
                }
            }
        }
    }
}

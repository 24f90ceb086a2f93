using System.Collections.Generic;

namespace FlowView.Manager.Request
{
    /// <summary>
    /// Members assigned to a gating group: args are { GroupMemberAction, gating group ID,
    /// member IDs }.
    /// </summary>
    public class GatingGroupMembershipRequest : FlowRequest
    {
        public enum GroupMemberAction
        {
            Add
        }

        public override RequestType RequestType
        {
            get { return RequestType.GatingGroupMembership; }
        }

        public GroupMemberAction Action { get; private set; }

        public uint ID { get; private set; }

        public List<uint> MemberIDs { get; private set; } = new List<uint>();

        public override void BuildRequest(params object[] args)
        {
            IsValid = args != null && args.Length >= 3 && args[0] is GroupMemberAction && args[1] is uint && args[2] is IEnumerable<uint>;
            if (IsValid)
            {
                Action = (GroupMemberAction)args[0];
                ID = (uint)args[1];
                MemberIDs = new List<uint>((IEnumerable<uint>)args[2]);
            }
        }
    }
}

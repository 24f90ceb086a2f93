/*
 * Group contract: check for members, and add or remove route members or model members by id.
 */
namespace DanteControllerFlow.ChannelViewModel
{
    public interface IFlowGroup
    {
        bool HasMember();
        void AddFlowRouteMember(FlowRouteGroupMemberVM member);
        void RemoveFlowRouteMember(FlowRouteGroupMemberVM member);
        void AddModelMember(uint id);
        void RemoveModelMember(uint id);
    }
}

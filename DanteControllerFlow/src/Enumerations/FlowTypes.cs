/*
 * Kinds of flow diagram items: channels, groups, route kinds and annotations. FlowLazyChannelVM
 * chooses sizing, route filters and depth by this value.
 */
namespace DanteControllerFlow.Enumerations
{
    public enum FlowTypes
    {
        Input,
        Output,
        InOut,
        InputGroup,
        InOutGroup,
        OutputGroup,
        GatingGroup,      
        InternalRouteChannel,
        InternalRouteGroupMember,
        InternalRouteGatingGroupMember,
        ExternelRouteGroupGroup,
        ExternalRouteGroupChannel,
        ReferentRoute, //工作站输出通道用的路由
        AnnotationObject,
        AnnotationCanvas,

        None
    }
}

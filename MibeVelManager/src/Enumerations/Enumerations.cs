using static Common.Utahsystem;

namespace MibeVel.Enumerations
{
    public enum AlignmentTypes
    {
        Left,
        Right,
        Top,
        Bottom,
        HorizontalCenter,
        VerticalCenter
    };

    public enum ConnectorType
    {
        None,
        LeftConnector,
        RightConnector,
        InputVerticalConnector,
        OutputDefaultVerticalConnector,
        OutputCustomVerticalConnector1,
        OutputCustomVerticalConnector2,
        OutputCustomVerticalConnector3,
        OutputCustomVerticalConnector4
    };

    public enum FlowState
    {
        None,
        InvalidMoving
    };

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
        ExternelRouteGroupGroup,
        ExternalRouteGroupChannel,
        ReferentRoute,
        AnnotationObject,
        AnnotationCanvas,
        None,
        // the place a channel hidden by the filter keeps on the canvas while items are dragged
        GhostChannel
    };

    public enum FVActionState
    {
        ShowADialog,
        ApplyMoving,
        Relayout,
        ShowMiniMatrix,
        None
    };

    public enum FVUserState
    {
        None,
        HoldMouse
    };

    public enum FlowViewDragType
    {
        None,
        RefTag
    };

    public enum RoutingRequest
    {
        OnLoading,
        OnGrouping,
        OnRouting,
        AfterMoving,
        OnRelayout
    };

    public enum ViewableRouteType
    {
        None,
        Gated = (int)CrosspointType.Gated,
        NonGated = (int)CrosspointType.NonGated,
        PreAEC = (int)CrosspointType.PreAEC,
        Crosspoint = (int)CrosspointType.Crosspoint,
        Clear = 6,
        RouteGroup = 7,
        MixRouteGroup,
        // whether a route group's member routes agree on their mute (its routes' state)
        UniformState,
        MixState
    };
}

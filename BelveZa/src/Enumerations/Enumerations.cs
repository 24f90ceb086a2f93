/*
 * Enumerations for the flow view: alignment, connector kinds, cursor and mouse states, item types,
 * pending actions, drag sources, routing triggers and viewable route kinds. Only ViewableRouteType
 * depends on another type, taking its numbers from CrosspointType.
 */
using System;
using BelveZa.Dialog.ViewModel;

namespace BelveZa.Enumerations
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

    /// <summary>
    /// None is 0 here, so default(ConnectorType) is None.
    /// </summary>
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

    public enum CursorState
    {
        Normal,
        StartRoutingCreatingMemberShip,
        ValidEndingRoutingCreatingMemberShip,
        MovingCanvasOrItem,
        HoverOnRoute,
        HoverOnTextBox,
        BannedMoving

    };

    public enum FlowState
    {
        None,
        InvalidMoving,
        ValidMoving,
        InvalidRouting,
        ValidRouting,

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
        InternalRouteGatingGroupMember,
        ExternelRouteGroupGroup,
        ExternalRouteGroupChannel,
        ReferentRoute,
        AnnotationObject,
        AnnotationCanvas,
        /// <summary>
        /// None is not first: it is 15, so default(FlowTypes) is Input.
        /// </summary>
        None,
        GhostChannel
    };

    public enum FVActionState
    {
        CreateRoute,
        ModifyRoute,
        DeleteRoute,
        ShowADialog,
        ShowContextMenu,
        ApplyMoving,
        Relayout,
        ShowMiniMatrix,
        /// <summary>
        /// None is last (8), so default(FVActionState) is CreateRoute.
        /// </summary>
        None

    };

    public enum FVUserState
    {
        None,
        HoldMouse,

    };

    public enum FlowViewDragType
    {

        None,
        InputConnector,
        OutputConnector,
        Object,
        MoveHandle,
        RefInput,
        RefOutput,
        Canvas,
        RefTag
    };

    public enum HandlingSender
    {
        None,
        Channel,
        Route,
        Connector
    }



    public enum MouseHandlingMode
    {
        None,
        SelectionArea,
        CreatingRoute,
        CreatingRouteFromInConnector,
        CreatingRouteFromOutConnector,
        MoveChannels,
        ContextMenuItem,
        Panning,
        ZoomingByRect,
        EditAnnotation
    };

    public enum MouseMode
    {

        /// <summary>
        /// There is no None member; default(MouseMode) is MovingMode.
        /// </summary>
        MovingMode,
        RoutingMode

    };

    public enum MousePosition
    {
        None,
        MouseOverChannelGroup,
        MouseOverConnector,
        MouseOverRoute,
        MouseOverSelectedAnnotation,
        MouseOverUnSelectedAnnotation,
        MouseOverSelectedAnnoText,
        MouseOverUnSelectedAnnoText,

    };

    public enum RoutingRequest
    {

        /// <summary>
        /// The default value of RoutingRequest is OnLoading.
        /// </summary>
        OnLoading,
        OnGrouping,
        OnRouting,
        OnFiltering,
        AfterMoving,
        OnRelayout

    };

    /// <summary>
    /// Values match CrosspointType, so a cast between the two keeps the name: Gated is 3 in both,
    /// Crosspoint 1.
    /// </summary>
    public enum ViewableRouteType
    {

        None,
        /// <summary>
        /// No member has value 2; values run 0, 1, then 3 to 10.
        /// </summary>
        Gated = (int)CrosspointType.Gated,
        NonGated = (int)CrosspointType.NonGated,
        PreAEC = (int)CrosspointType.PreAEC,
        Crosspoint = (int)CrosspointType.Crosspoint,
        Clear = 6,
        RouteGroup = 7,
        /// <summary>
        /// Implicit values continue from RouteGroup: MixRouteGroup 8, UniformState 9, MixState 10.
        /// </summary>
        MixRouteGroup,
        UniformState,
        MixState

    };
}

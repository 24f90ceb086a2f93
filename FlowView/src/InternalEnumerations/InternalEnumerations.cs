namespace FlowView.InternalEnumerations
{
    /// <summary>
    /// The kinds of the canvas' items: nodes, groups, tags, routes and member lines. A kind's name
    /// is part of its items' flow IDs (FlowViewID), so the names are read back by Enum.Parse.
    /// </summary>
    public enum FlowTypes
    {
        None,
        Input,
        Output,
        InOut,
        InputGroup,
        OutputGroup,
        InOutGroup,
        RoutingGroup,
        GatingGroup,
        ControlGroup,
        MixerBlock,
        ColoredBox,
        Camera,
        InputTag,
        OutputTag,
        InputGroupTag,
        InternalRouteChannel,
        InternalRouteGroupMember,
        InternalRouteGatingGroupMember,
        InternalRouteControlGroupMember,
        InternalRouteGroupMic,
        InternalRouteGroupLineOut,
        InternalRouteGroupLoudspeaker,
        ExternalRouteGroupGroup,
        ExternalRouteGroupChannel,
        ExternalRouteGroupMic,
        ExternalRouteGroupLineOut,
        ExternalRouteGroupLoudspeaker,
        ExternalRouteGroupMixerBlock,
        ReferentRoute,
        MemberShip,
        GatingGroupMemberShip,
        MixerBlockMemberLine,
        AssociationLine,
        ExternalAssociationLineChannelGroup,
        ExternalAssociationLineGroupGroup,
        AALPartitionLeftLine,
        AALPartitionRightPin,
        ESF_GroupAssignment,
        ESF_RouteFromGroup,
        ESF_RouteFromShared,
        ESF_RouteToCombine,
        ESF_RouteToGroup,
        ESF_RouteToShared,
    }

    /// <summary>
    /// Where on an item a route or line is attached.
    /// </summary>
    public enum ConnectorPosition
    {
        None,
        Left,
        Right,
        InputTag,
        OutputTag,
        BMA360SRAssociation,
        All,
        NA,
    }

    /// <summary>
    /// The events the canvas' children (channels, groups, mixer blocks, boxes, cameras) raise
    /// to the flow manager.
    /// </summary>
    public enum CanvasChildEventType
    {
        None,
        Channel_MouseEnter,
        Channel_MouseLeave,
        Channel_MouseLeftDoubleClick,
        Channel_Rename,
        Channel_EditText_Changed,
        Channel_Name_LostFocus,
        Channel_Name_MouseLeftButtonDown,
        Channel_Name_MouseLeftButtonUp,
        Channel_MainBody_MouseEnter,
        Channel_MainBody_MouseLeave,
        Channel_MainBody_MouseLeftButtonDown,
        Channel_MainBody_MouseLeftButtonUp,
        Channel_MainBody_MouseMove,
        Channel_InputConnector_MouseEnter,
        Channel_InputConnector_MouseLeave,
        Channel_InputConnector_MouseLeftButtonDown,
        Channel_InputConnector_MouseLeftButtonUp,
        Channel_InputConnector_MouseMove,
        Channel_OutputConnector_MouseEnter,
        Channel_OutputConnector_MouseLeave,
        Channel_OutputConnector_MouseLeftButtonDown,
        Channel_OutputConnector_MouseLeftButtonUp,
        Channel_OutputConnector_MouseMove,
        Channel_GatingGroupIcon_MouseEnter,
        Channel_GatingGroupIcon_MouseLeave,
        Channel_GatingGroupIcon_MouseLeftButtonDown,
        Channel_GatingGroupIcon_MouseLeftButtonUp,
        Channel_GatingGroupIcon_MouseMove,
        Channel_GatingGroupIcon_ContextMenuClicked,
        Channel_OutputRef_MouseEnter,
        Channel_OutputRef_MouseLeave,
        Channel_OutputRef_MouseLeftButtonDown,
        Channel_OutputRef_MouseLeftButtonUp,
        Channel_OutputRef_MouseRightButtonUp,
        Channel_OutputRef_DoubleClick,
        Channel_OutputRef_UnrouteMenuItemClicked,
        Channel_Ref_Pencil_MouseLeftButtonDown,
        RoutingGroup_MainBody_MouseLeftButtonDown,
        RoutingGroup_MainBody_MouseDoubleClick,
        RoutingGroup_ExpanderButton_MouseClick,
        RoutingGroup_Expander_MouseEnter,
        RoutingGroup_Expander_MouseLeave,
        RoutingGroup_Expander_MouseLeftButtonUp,
        RoutingGroup_GatingGroupIcon_MouseEnter,
        RoutingGroup_GatingGroupIcon_MouseLeave,
        RoutingGroup_GatingGroupIcon_MouseLeftButtonDown,
        RoutingGroup_GatingGroupIcon_MouseLeftButtonUp,
        RoutingGroup_GatingGroupIcon_ContextMenuClicked,
        RoutingGroup_MicRef_MouseEnter,
        RoutingGroup_MicRef_MouseLeftButtonDown,
        RoutingGroup_MicRef_MouseLeftButtonUp,
        RoutingGroup_MicRef_MouseRightButtonUp,
        RoutingGroup_MicRef_MouseDoubleClick,
        MemberChannel_UpButton_Clicked,
        MemberChannel_DownButton_Clicked,
        GatingGroupBody_MouseEnter,
        GatingGroupBody_MouseLeave,
        GatingGroupBody_MouseLeftButtonDown,
        GatingGroupBody_MouseLeftButtonUp,
        GatingGroupBody_MouseLeftDoubleClick,
        GatingGroupBody_MouseMove,
        GatingGroupExpander_MouseLeftButtonUp,
        GatingGroupMemberItem_MouseLeftButtonDown,
        GatingGroupMemberItem_ContextMenuClicked,
        GatingGroupMemberList_MouseWheel,
        ControlGroupBody_MouseEnter,
        ControlGroupBody_MouseLeave,
        ControlGroupBody_MouseLeftButtonDown,
        ControlGroupBody_MouseLeftButtonUp,
        ControlGroupBody_MouseLeftDoubleClick,
        ControlGroupBody_MouseMove,
        ControlGroupExpander_MouseLeftButtonUp,
        ControlGroupMemberItem_MouseLeftButtonDown,
        ControlGroupMemberItem_ContextMenuClicked,
        ControlGroupMemberList_MouseWheel,
        MixerBlock_MainBody_MouseEnter,
        MixerBlock_MainBody_MouseLeave,
        MixerBlock_MainBody_MouseLeftButtonDown,
        MixerBlock_MainBody_MouseLeftButtonUp,
        MixerBlock_MainBody_MouseLeftDoubleClick,
        MixerBlock_MainBody_MouseMove,
        MixerBlock_MainBody_MouseRightButtonDown,
        MixerBlock_Connector_OnMoving,
        MixerBlock_Connector_EndMoving,
        MixerBlock_Connector_OrderChanged,
        MixerBlock_Connector_SelectionChanged,
        MixerBlock_Connector_ShowContextMenu,
        ColoredBox_MouseEnter,
        ColoredBox_MouseLeave,
        ColoredBox_MouseLeftButtonDown,
        ColoredBox_MouseLeftButtonUp,
        ColoredBox_MouseLeftDoubleClick,
        ColoredBox_MouseMouse,
        Camera_Assignment_DoubleClick,
        Camera_ManualControl_DoubleClick,
    }

    /// <summary>
    /// The canvas' root state: what the user is doing as a whole.
    /// </summary>
    public enum FVRootState
    {
        None,
        DraggingObject,
        AreaSelection,
        Routing,
        Allocating,
        AssigningGatingGroupMember,
        DragMxbConnector,
        NamingMode,
        Panning,
        ZoomByRect,
        DirectionalPad,
        ShowingMiniMatrix,
        ShowingOutputRefMatrix,
    }

    /// <summary>
    /// The canvas' unit state under its root state: whether the action at the mouse is valid.
    /// </summary>
    public enum FVUnitState
    {
        None,
        ValidMoving,
        InvalidMoving,
        ValidRouting,
        InvalidRouting,
        ValidAllocating,
        InvalidAllocating,
        ValidAssigning,
        InvalidAssigning,
        AssigningGatingGroupMemberValid,
        AssigningGatingGroupMemberInvalid,
        AddMemberToGroup,
        AddMemberToGroupFromGroup,
        MergeIntoAGroup,
        MergeIntoAGroupFromGroup,
        MergeGroupToGroup,
        CopyToOtherGroup,
        CopyGroupToGroup,
        ValidRemoveMemberFromGroup,
        InvalidRemoveMemberFromGroup,
        DragMxbConnector,
        EditingCustomLine,
        DirectionalPad,
        Panning,
        ShowDialog,
    }

    public enum CursorState
    {
        Normal,
        StartRoutingCreatingMemberShip,
        ValidEndingRoutingCreatingMemberShip,
        MovingCanvasOrItem,
        HoverOnRoute,
        BannedMoving,
        InEditingCustomLine,
        DirectionalPad,
    }

    /// <summary>
    /// The context menu's items; the menu shows them in this order.
    /// </summary>
    public enum EMenuItemType
    {
        Create,
        Assign,
        Edit,
        ExpandOrCollapse,
        UnGroup,
        Remove,
        Delete,
        ShowRoute,
        HideRoute,
        Highlight,
        ShowMiniMatrix,
        ShowProperties,
        ApplyTemplate,
        SaveAsTemplate,
        FitToPage,
    }

    /// <summary>
    /// The sub-items of the context menu's create, remove and delete items, in menu order.
    /// </summary>
    public enum ESubMenuItemType
    {
        Object,
        Group,
        GatingGroup,
        MixerBlock,
        BoundaryBox,
        Route,
        AllMembers,
        All,
    }

    public enum HighlightMode
    {
        None,
        Hover,
        ContextMenu,
    }

    public enum HighlightState
    {
        None,
        Hover,
        ContextMenu,
        HoverAndContextMenu,
    }

    /// <summary>
    /// What a selection holds: items that stand on their own, or members that depend on a group.
    /// </summary>
    public enum SelectionLevel
    {
        None,
        StandAloneObject,
        DependentObject,
    }

    public enum Direction
    {
        None,
        Left,
        Right,
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
    }

    public enum GatingGroupAssignmentState
    {
        Unassigned,
        Assigned,
        Conflicted,
    }

    /// <summary>
    /// The canvas' loading steps, column by column, then the routes and references.
    /// </summary>
    public enum LoadingTypeProperties
    {
        None,
        NEW_PAGE,
        InputColumn,
        OutputColumn,
        InOutColumn,
        GroupColumn,
        GatingGroupColumn,
        MixerBlockColumn,
        ColoredBoxColumn,
        CameraColumn,
        RouteChannel,
        RouteFromGroup,
        RouteMembership,
        RouteReference,
        ReferenceNode,
        Done,
    }

    public enum PropertyActionType
    {
        None,
        Add,
        Remove,
    }

    /// <summary>
    /// The kinds of nameable items, as the naming rules tell them apart.
    /// </summary>
    public enum NameObjectType
    {
        None,
        PhysicalComponent,
        DeviceResource,
        GatingGroup,
        MixerBlock,
        RoutingGroup,
        ControlGroup,
        ComponentGroup,
        ColoredBox,
        Camera,
    }

    /// <summary>
    /// The look an item takes: normal, highlighted, selected or expanded.
    /// </summary>
    public enum EffectType
    {
        Object_Normal,
        Object_Highlight,
        Object_Selection,
        Object_Highlight_And_Select,
        ColorBox_Normal,
        ColorBox_Selection,
        Group_Expand,
    }

    /// <summary>
    /// The parts of a node's view that its routable type may have.
    /// </summary>
    public enum VisualComponentType
    {
        InputConnector,
        OutputConnector,
        LeftContent,
        RightContent,
        GatingGroup,
        MicReferenceTag,
        OutputReferenceTag,
    }
}

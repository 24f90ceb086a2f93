namespace FlowView.Manager.Request
{
    /// <summary>
    /// The kinds of flow request the manager queues; the GUI refresh that follows a push names the
    /// quad-tree index it rebuilds by the same kind.
    /// </summary>
    public enum RequestType
    {
        None,
        Route,
        RouteFromGroup,
        RouteWithoutChange,
        MemberLine,
        ReferenceRoute,
        GatingGroupMembership,
        UpdatePosition,
        ChannelAddOrDelete,
        EditedLineModeOnOrOff
    }
}

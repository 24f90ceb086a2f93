namespace FlowView.InternalEnumerations
{
    /// <summary>
    /// The flow view's pull-out panels whose shown state FlowViewStateManager keeps, by name.
    /// </summary>
    public enum PullOutComponent
    {
        PullOut,
        FilterUC,
        SortUC,
        RouteOptionUC,
        HoverDimmingUC
    }
}

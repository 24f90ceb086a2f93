namespace FlowView.Manager.Allocation
{
    /// <summary>
    /// What a drop of the allocating resources does at the mouse's place: nothing yet, allocate
    /// them standing alone, allocate them as a new group (or group allocated channels), add them to
    /// the allocated channel's or group's group under the mouse, or nothing valid.
    /// </summary>
    public enum AllocateActionType
    {
        None,
        AllocateAllStandaloneResources,
        AllocateByGrouping,
        AllocateGroupFromAllocatedChannels,
        AllocateAndGroupToAllocatedChannel,
        AllocateAndGroupToAllocatedGroup,
        InvalidAllocation
    }
}

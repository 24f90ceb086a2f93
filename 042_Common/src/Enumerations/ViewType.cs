namespace Common.Enumerations
{
    /// <summary>
    /// Values are implicit, so inserting a member shifts every later value.
    /// </summary>
    public enum ViewType
    {
        None,
        Devices,
        Partition,
        Flow,
        Naming,
        SaveProj,
        LiveLoad,
        Channel,
        LiveCommit,
        Macros,
        GPIO,
        LiveControl,
        Audit,
        Gating,
        Matrix,
        FlowView_ResourcesTab,
        Gating_SpecifyGroup,
		CameraAssignmentDialog
    }
}

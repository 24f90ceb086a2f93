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
		CameraAssignmentDialog,
        // FileAudit and ConsoleChecklist: the names their audit issues and checklist items
        // navigate by, each the view that shows what it names (the project's own choice)
        Device = Devices,
        Camera = CameraAssignmentDialog,
        Mixer = Matrix,
        eEditor = Matrix,
        SourcesDestinationzEndpoints = FlowView_ResourcesTab,
        CodeViewer = GPIO,
        ProcessingTabAdvancedMic = Channel,
        ProcessingTabGating = Channel,
        ProcessingTabMicGating = Gating,
        BPTeam = Devices,
        ServerDeviceSFB = Devices,
        Save = SaveProj,
        SaveAndCommit = LiveCommit
    }
}

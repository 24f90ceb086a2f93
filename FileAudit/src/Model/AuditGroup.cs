namespace FileAudit.Model
{
    /// <summary>
    /// Provides group information related to work.
    /// As part of the Audit data we provides an information of which
    /// kind of audit belongs to. Audits will be visible by grouping in
    /// UI.
    /// </summary>
    public enum AuditGroup
    {
        /// <summary>
        /// Device type
        /// </summary>
        Device,
        /// <summary>
        /// Microphone Type.
        /// </summary>
        Microphone,
        /// <summary>
        /// Partition/Group Type.
        /// </summary>
        Partition,
        /// <summary>
        /// Preset type
        /// </summary>
        Preset,
        /// <summary>
        /// Camera type
        /// </summary>
        Camera
    }
}

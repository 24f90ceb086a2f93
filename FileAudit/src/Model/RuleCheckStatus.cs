namespace FileAudit.Model
{
    /// <summary>
    /// Aims to set Processing status of rule
    /// </summary>
    public enum RuleCheckStatus
    {
        /// <summary>
        /// The rule has been created but Start has not been called yet.
        /// </summary>
        Initiation,

        Started,

        Validating,

        Completed,

        Error,
    }
}

namespace ConsoleChecklist.ViewModel
{
    /// <summary>
    /// What a checklist item's audit indicator shows.
    /// </summary>
    public enum AuditResult
    {
        NotRun,
        AllGood,
        Errors,
        WarningsOnly
    }
}

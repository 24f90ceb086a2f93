namespace Common.Enumerations
{
	/// <summary>
	/// Severity of an audit issue. Warning is 0, the default.
	/// </summary>
	public enum EIssueType
	{
		Warning,
		Error,
		// FileAudit: the names its rules give the two kinds; a file error is an error, an
		// audit finding or message a warning (the project's own choice)
		eWarning = Warning,
		eError = Error,
		FileError = Error,
		FileAudit = Warning,
		FileAuditMessage = Warning
	}
}

namespace Common.Enumerations
{
	/// <summary>
	/// Severity of an audit issue. Warning is 0, the default.
	/// </summary>
	public enum EIssueType
	{
		Warning,
		Error
	}
}

namespace Common.Enumerations
{
	/// <summary>
	/// The result of the last audit as the kernel keeps it (Kernel.AuditRan). A kernel that was
	/// never audited keeps 0, which is none of these.
	/// </summary>
	public enum EAuditRanStatus
	{
		Pass = 1,
		Warning = 2,
		Error = 3
	}
}

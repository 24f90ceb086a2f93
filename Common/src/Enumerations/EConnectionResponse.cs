namespace Common.Enumerations
{
	/// <summary>
	/// Returned by CommonConnect. Values are implicit, so reordering renumbers them.
	/// </summary>
	public enum EConnectionResponse
	{
		Success,
		InvalidCredentials,
		UserCancelled,
		HostNotReachable,
		UnKnownError,
		// UCAppMain/UCAppManager: the selector's answer (no connection made), a workspace that can't connect and
		// is left, and one that closed itself
		None,
		AppNotRunning,
		AppClosed
	}
}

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
		UnKnownError
	}
}

namespace Common.Enumerations
{
	/// <summary>
	/// Numbers start at 1, so a zero value matches no rule.
	/// </summary>
	public enum EFileAuditRule
	{
		Rule_ConfiguredVoIP							= 1,
		Rule_ConfiguredSFB							= 2,
		Rule_UnallocatedPLink						= 3,
		Rule_AECCheck								= 4,
	    Rule_PartitionCheck							= 5,
		Rule_PresetCheck							= 6,
		Rule_CameraGatingCheck						= 7
	}
}

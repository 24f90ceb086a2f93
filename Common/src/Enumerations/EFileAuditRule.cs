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
		Rule_CameraGatingCheck						= 7,
		// ConsoleChecklist: the rules its checklist stages run, which no audit rule here is
		// (from 3700, the project's own numbers)
		MANDATORY_DESIRABLE							= 3700,
		SECTECT_CONSITENT							= 3701,
		DATASET_NAME_CONSISTENT						= 3702,
		UUID_CONSISTENT								= 3703,
		CONTAINER_EDIT								= 3704,
		ANALYSIS_RESULT								= 3705
	}
}

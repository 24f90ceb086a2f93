namespace Common.Enumerations
{
	/// <summary>
	/// Codes sit in blocks starting at 1, 1000, 2000 and 3000. Explicit numbers keep each code
	/// stable when members are added.
	/// </summary>
	public enum EFileAuditErrorCode
	{
		UnallocatedVoIP				= 1,
		UnconfiguredVoIP			= 2,
        UnallocatedSFB				= 3,
        ConfigSFBEnableAutoDiscovery = 4,
        ConfigSFBDisableAutoDiscovery = 5,
		UnallocatedAudioPLink			= 6,
		UnallocatedNonAudioPLink		= 7,
		CTSpeakerAllocatedButNotCTMic	= 8,
		CT2SpeakerAllocatedButNotCT2Mic = 9,
		VoIPAutoConfigEnableWithoutURL  = 10,

		/// <summary>
		/// This block holds the AEC checks.
		/// </summary>
		AECEnable_NoReference			= 1000,
		AECDisable_NLPEnable			= 1001,
		MicNotInExclusionList			= 1002,
		AECEnable_NotInGatingGroup		= 1003,
		AECEnable_InGatingGroup_SetGatingManual		= 1004,

		MacroCircularReference			= 2000,
		InvalidNameCommand_Macros		= 2001,
		InvalidCommand_Macros			= 2002,
		InvalidNameCommand_GPIO			= 2003,
		InvalidCommand_GPIO				= 2004,
		Gain_Inconsistent_WithFirstPreset		= 2005,
		GateMode_Inconsistent_WithFirstPreset	= 2006,
		LineInput_Inconsistent_WithFirstPreset	= 2007,
		InvalidGroupNoMember_Macros		= 2008,
		
		Preset_NoCrosspoints			= 3000,
		NoRoutesChannel					= 3001,
		UnusedReference					= 3002,
		CircularRouting					= 3003,
		NoCustomReferenceAssociatedWithCT2SoundReinforcement = 3004,
		InvalidCameraGating = 3005,
	}

}

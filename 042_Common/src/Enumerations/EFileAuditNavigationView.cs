namespace Common.Enumerations
{
	/// <summary>
	/// The target view for an audit issue. None is 0, the default.
	/// </summary>
	public enum EFileAuditNavigationView
	{
		None,
		FlowView,
		FlowView_ResourceTab,
		Matrix,
		Matrix_Reference,
		MacroRecorder,
		Macros,
		ChannelProperties,
		Timers,
		GPIO_Dialog,
		GPIO_Pin,
		GatingGroupDialog,
		DeviceSetting_VOIP,
		DeviceSetting_VOIP_AutoConfiguration,
		DeviceSetting_IPPHONE,
		CameraAssignmentDialog

	}
}

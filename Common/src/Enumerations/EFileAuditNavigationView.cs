/*
 * Lists the views an audit issue can open, numbered implicitly from None at 0, followed by alias
 * names that reuse those values.
 */
namespace Common.Enumerations
{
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
		CameraAssignmentDialog,
		// FileAudit: the names its rules give the views (the project's own choice)
		eRoutingPanel = Matrix,
		Mixer = Matrix,
		Audio = Matrix_Reference,
		AudioGating = ChannelProperties,
		AudioMicGating = GatingGroupDialog,
		Configuration = GPIO_Pin,
		Macro = Macros,
		Device = FlowView_ResourceTab,
		SourcesDestinationzEndpoints = FlowView_ResourceTab,
		VoIP = DeviceSetting_VOIP,
		Wizard = DeviceSetting_VOIP_AutoConfiguration,
		ServerDeviceSFB = DeviceSetting_IPPHONE,
		CameraView = CameraAssignmentDialog
	}
}

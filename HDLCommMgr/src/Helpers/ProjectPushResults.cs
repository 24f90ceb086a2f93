/*
 * Holds one verification finding for a project push: its message text, the kind of issue, and
 * whether the push may still go ahead despite it.
 */
namespace HDLCommMgr.Helpers
{
	public class ProjectPushResults
	{
		#region Properties

		public string Message { get; set; }

		public MessageType Type { get; set; }

		public bool CanPushContinue { get; set; }

		#endregion
		#region Enums

		public enum MessageType
		{
			BadFirmware,
            RequiredFWUpgrade,
			FWUgradePossible,
			ResourceAllocationError,
			CLinkError,
			VoipV2Issue,
            BadMarriage,
            BadProjectDeviceTypes,
			VoipSFBChange,
			PushIpAddressReset,
			ConfirmMessage
		}
		#endregion

	}
}

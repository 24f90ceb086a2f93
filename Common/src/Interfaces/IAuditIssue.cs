/*
 * Holds one audit finding: its code and type, the IDs and names of the device, subroom, preset and
 * objects involved, two descriptions, the violated rule number and where to navigate. Every
 * property is settable.
 */
using Common.Enumerations;
using System;

namespace Common.Interfaces
{
	public interface IAuditIssue
	{
		EFileAuditErrorCode Code { get; set; }

		EIssueType Type { get; set; }

		uint DeviceID { get; set; }

		uint PhysicalRoomID { get; set; }

		uint SubroomID { get; set; }

		uint PresetID { get; set; }

		uint ObjectID { get; set; }

		string DeviceName { get; set; }

		string SubroomName { get; set; }

		string PresetName { get; set; }

		string ObjectName { get; set; }

		string SecondaryObjectName { get; set; }

		string ShortDescription { get; set; }

		string FullDescription { get; set; }

		int ViolatedRuleID { get; set; }

		/// <summary>
		/// This is the ViewType that INavigate.NavigateTo takes first, so it can be passed there
		/// directly.
		/// </summary>
		ViewType NavigateViewType { get; set; }

		EFileAuditNavigationView FinalDestinationView { get; set; }
	}
}

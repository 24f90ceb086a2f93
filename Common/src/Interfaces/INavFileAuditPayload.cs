/*
 * Data passed along with a navigation: the target EFileAuditNavigationView, an object name, and
 * room, subroom, config and device IDs.
 */
using Common.Enumerations;

namespace Common.Interfaces
{
	public interface INavFileAuditPayload
	{
		EFileAuditNavigationView ViewType { get; set; }

		string ObjectName { get; set; }

		uint RoomID { get; set; }

		uint SubroomID { get; set; }

		uint ConfigID { get; set; }

		uint DeviceID { get; set; }
	}
}

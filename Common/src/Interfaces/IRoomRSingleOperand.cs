/*
 * Adds a source location, group name and group ID to a wrapped packet.
 */
using RmrProtocol_V10;

namespace Common.Interfaces
{
	public interface IRoomRSingleOperand : IRoomRPacketWrapper
	{
		CLocationID SrcLocationId { get; }

		string SrcGroupName { get; }

		uint SrcGroupID { get; }
	}
}

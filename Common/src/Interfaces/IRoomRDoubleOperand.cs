/*
 * Adds a target location, group name and group ID to a single operand's source ones.
 */
using RmrProtocol_V10;

namespace Common.Interfaces
{
	public interface IRoomRDoubleOperand : IRoomRSingleOperand
	{
		CLocationID TrgtLocationId { get; }

		string TrgtGroupName { get; }

		uint TrgtGroupID { get; }
	}
}

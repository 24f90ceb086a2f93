/*
 * Converts between EPA packets and IRCommand objects using a CVTable, converts live values from a
 * file set, and writes a CSV. Each conversion reports success as a bool and may return an error
 * code through a ref parameter.
 */
namespace Common.Interfaces
{
	using System.Collections.Generic;
	using RmrProtocol_V10;

	public interface IRoomrConverter
	{
		CKernel Kernel { get; set; } 

		/// <summary>
		/// One EPA packet yields at most one command, while ConvertToEPA may emit several packets
		/// for one command.
		/// </summary>
		bool ConvertFromEpa(CVTable vtable, byte[] epaPacket, out IRCommand roomrPacket, out bool commandNotSupported);

		bool ConvertToEPA(IRCommand roomrPacket, out List<byte[]> epaPacket, CVTable vtable);

		bool ConvertLiveValues(string directoryToFileSet, ref List<IRCommand> commands, ref uint error, ref CVTableCmd vtable);

		bool ConvertToCSV(ref CVTable vtable, string csvDestinationPath, ref uint error, bool push);

		int GetMaxSupportedFirmwareVersion();
	}

}

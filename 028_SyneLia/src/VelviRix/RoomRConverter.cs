using System.Collections.Generic;
using RmrProtocol_V10;

namespace VelviRix
{
    /// <summary>
    /// The room side of the version's converter: the kernel as the CSV file set a device takes,
    /// and the device's live values read back as room commands.
    /// </summary>
    partial class RoomRConverter
    {
        public RoomRConverter(EPPT2RoomRCommon common, CommandConverter commandConverter)
        {
            E2RCommon = common;
            CommandConverter = commandConverter;
        }

        internal EPPT2RoomRCommon E2RCommon { get; private set; }

        internal CommandConverter CommandConverter { get; private set; }

        public CKernel Kernel { get; set; }

        public bool ConvertToCSV(ref CVTable vtable, string csvDestinationPath, ref EPAT2RoomR.EErrorCodes error)
        {
            return false;
        }

        public bool ConvertLiveValues(string directoryToFileSet, ref List<IRCommand> commands, ref EPAT2RoomR.EErrorCodes error, ref CVTableCmd vtableCmd)
        {
            return false;
        }
    }
}

using System.Collections.Generic;
using Common.Helpers;
using Common.Interfaces;
using RmrProtocol_V10;

namespace EPATimp2RoomR_V3
{
    /// <summary>
    /// Converter for firmware version 3: one shared EPPT2RoomRCommon under a CommandConverter and a
    /// RoomRConverter. Those two work on RoomR packets; the IRoomrConverter members decode those
    /// packets into their commands, and the packet forms stay for the callers that use them.
    /// </summary>
    public class EPAT2RoomR : IRoomrConverter
    {
        private readonly EPPT2RoomRCommon _Common = new EPPT2RoomRCommon();
        private readonly CommandConverter _CommandConverter;
        private readonly RoomRConverter _RoomrConverter;
        private CKernel _Kernel;

        public enum EErrorCodes : byte
        {
            None = 0,
            SetPayloadFailed = 1,
            PayloadCreationFailed,
            FileReadFailed,
            FileDoesNotExist,
            DestinationDirectoryCreationFailed,
            FileCreationFailed,
            FileCloseFailed,
            RevisionMismatch,
            CommandPrefixNotImplemented,
            ConversionFailed,
            MethodNotImplemented,
            MacroCommandTranslationNotImplemented,
            CommandCannotBeMacro,
            MacroTranslationFailed,
            CustomEventTranslationFailed,
            PartialConversionFailed,
            VTableIsNull,
            KernelIsNull,
            InvalidMacroLine
        }

        public enum EUploadDownloadFileTypes
        {
            Application = 1,
            Config = 2,
            Syslog = 3,
            Live = 4,
            Kernel = 5,
            Software = 6,
            FirmwareBundle = 7,
            TFTP = 8,
            VBOX = 9,
            LABELS = 10,
            BFMFirmwareBundle = 11
        }

        /// <summary>
        /// The command type of an EPA packet.
        /// </summary>
        public enum EPATCommand : uint
        {
            CMD_EP = 1,
            CMD_EPR = 2,
            CMD_EPCF = 3,
            CMD_RAMP = 4,
            CMD_FILTER = 5,
            CMD_MTX = 6,
            CMD_MTCF = 7,
            CMD_CLRMATRIX = 8,
            CMD_EBUSSATU = 9,
            CMD_MCCF = 10,
            CMD_WAIT = 11,
            CMD_BOX = 12,
            CMD_BXCF = 13,
            CMD_UPLOAD = 14,
            CMD_DNLOAD = 15,
            CMD_LOADSTAT = 16,
            CMD_VERSION = 17,
            CMD_DELFILE = 18,
            CMD_RESET = 19,
            CMD_FACTORYDEFAULT = 20,
            CMD_SHUTDOWN = 22,
            CMD_STACK = 24,
            CMD_HEARTBEAT = 25,
            CMD_GP = 26,
            CMD_METERTABLE = 33,
            CMD_METERPRESENT = 35,
            CMD_GATE = 37,
            CMD_SYSTEMCHECK = 40,
            CMD_DISC = 42,
            CMD_AUTH = 43,
            CMD_ROOM = 50,
            CMD_GGMIC = 51,
            CMD_FBE = 56,
            CMD_CLOCK = 61
        }

        /// <summary>
        /// What an EPA packet asks of its receiver.
        /// </summary>
        public enum EPacketType : uint
        {
            WRITE = 1,
            READ,
            REQUEST,
            RESPONSE,
            NOTIFY,
            ENABLE,
            VERBOSELEVEL,
            INTERNAL,
            RELATIVE,
            PERCENT,
            CMD
        }

        public EPAT2RoomR()
        {
            // Both converters share the one common object and its tables.
            _CommandConverter = new CommandConverter(_Common);
            _RoomrConverter = new RoomRConverter(_Common, _CommandConverter);
        }

        public CKernel Kernel
        {
            get { return _Kernel; }
            set
            {
                _Kernel = value;
                _CommandConverter.Kernel = _Kernel;
                _RoomrConverter.Kernel = _Kernel;
            }
        }

        #region IRoomrConverter Members

        public bool ConvertFromEpa(CVTable vtable, byte[] epaPacket, out IRCommand roomrPacket, out bool commandNotSupported)
        {
            C1Packet.SPacket packet;
            roomrPacket = null;
            if (_CommandConverter.ConvertFromEpa(vtable, epaPacket, out packet, out commandNotSupported))
            {
                roomrPacket = ToCommand(packet);
            }
            return roomrPacket != null;
        }

        public bool ConvertToEPA(IRCommand roomrPacket, out List<byte[]> epaPacket, CVTable vtable)
        {
            return _CommandConverter.ConvertToEPA(roomrPacket, out epaPacket, vtable);
        }

        public bool ConvertLiveValues(string directoryToFileSet, ref List<IRCommand> commands, ref uint error, ref CVTableCmd vtable)
        {
            List<C1Packet.SPacket> packets = new List<C1Packet.SPacket>();
            EErrorCodes ec = (EErrorCodes)(byte)error;
            bool ret = ConvertLiveValues(directoryToFileSet, ref packets, ref ec, ref vtable);
            error = (byte)ec;
            foreach (C1Packet.SPacket packet in packets)
            {
                IRCommand command = ToCommand(packet);
                if (command != null)
                {
                    commands.Add(command);
                }
            }
            return ret;
        }

        public bool ConvertToCSV(ref CVTable vtable, string csvDestinationPath, ref uint error, bool push)
        {
            EErrorCodes ec = (EErrorCodes)(byte)error;
            bool ret = ConvertToCSV(ref vtable, csvDestinationPath, ref ec);
            error = (byte)ec;
            return ret;
        }

        public int GetMaxSupportedFirmwareVersion()
        {
            return 3;
        }

        #endregion IRoomrConverter Members

        /// <summary>
        /// Reads a CSV file set into RoomR packets; the view table comes back in vtable.
        /// </summary>
        public bool ConvertLiveValues(string directoryToFileSet, ref List<C1Packet.SPacket> commands, ref EErrorCodes error, ref CVTableCmd vtable)
        {
            return _RoomrConverter.ConvertLiveValues(directoryToFileSet, ref commands, ref error, ref vtable);
        }

        /// <summary>
        /// Writes the kernel as a CSV file set into csvDestinationPath.
        /// </summary>
        public bool ConvertToCSV(ref CVTable vtable, string csvDestinationPath, ref EErrorCodes error)
        {
            if (vtable == null)
            {
                error = EErrorCodes.VTableIsNull;
                return false;
            }
            if (Kernel == null)
            {
                error = EErrorCodes.KernelIsNull;
                return false;
            }
            return _RoomrConverter.ConvertToCSV(ref vtable, csvDestinationPath, ref error);
        }

        private static IRCommand ToCommand(C1Packet.SPacket packet)
        {
            System.Tuple<Constants.EPayloadType, object> decoded = Decoder.CommandDecoder(packet);
            return decoded == null ? null : decoded.Item2 as IRCommand;
        }
    }
}

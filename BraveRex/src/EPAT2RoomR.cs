using System.Collections.Generic;
using Common.Interfaces;
using RmrProtocol_V10;

namespace BraveRex
{
    /// <summary>
    /// The converter of firmware version 2: its members go to the command converter and the room
    /// converter, which share one EPPT2RoomRCommon.
    /// </summary>
    public class EPAT2RoomR : IRoomrConverter
    {
        private readonly EPPT2RoomRCommon _Common = new EPPT2RoomRCommon();
        private readonly CommandConverter _CommandConverter;
        private readonly RoomRConverter _RoomrConverter;
        private CKernel _Kernel;

        public EPAT2RoomR()
        {
            _CommandConverter = new CommandConverter(_Common);
            _RoomrConverter = new RoomRConverter(_Common, _CommandConverter);
        }

        public enum EErrorCodes : byte
        {
            None,
            SetPayloadFailed,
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
            PartialConversionFailed
        }

        /// <summary>
        /// The command type of a version 2 frame: which EPA command its payload holds.
        /// </summary>
        public enum EPATCommand : uint
        {
            CMD_EP = 1,
            CMD_BOX = 12,
            CMD_UPLOAD = 14,
            CMD_VERSION = 17,
            CMD_DELFILE = 19,
            CMD_STACK = 24,
        }

        /// <summary>
        /// What a frame does: ask for a value, set it, or answer.
        /// </summary>
        public enum EPacketType : uint
        {
            QUERY = 1,
            CMD = 2,
            RESPONSE = 4,
        }

        /// <summary>
        /// Setting the kernel gives it to both converters.
        /// </summary>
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

        public Dictionary<string, RmrProtocol_V10.Constants.EDataType> GroupTypes
        {
            get { return _CommandConverter.GroupTypes; }
            set { _CommandConverter.GroupTypes = value; }
        }

        public bool ConvertFromEpa(CVTable vtable, byte[] epaPacket, out IRCommand roomrPacket, out bool commandNotSupported)
        {
            return _CommandConverter.ConvertFromEpa(vtable, epaPacket, out roomrPacket, out commandNotSupported);
        }

        public bool ConvertToEPA(IRCommand roomrPacket, out List<byte[]> epaPacket, CVTable vtable)
        {
            return _CommandConverter.ConvertToEPA(roomrPacket, out epaPacket);
        }

        public bool ConvertLiveValues(string directoryToFileSet, ref List<IRCommand> commands, ref uint error, ref CVTableCmd vtable)
        {
            EErrorCodes errorCode = (EErrorCodes)error;
            bool ret = _RoomrConverter.ConvertLiveValues(directoryToFileSet, ref commands, ref errorCode, ref vtable);
            error = (byte)errorCode;
            return ret;
        }

        public bool ConvertToCSV(ref CVTable vtable, string csvDestinationPath, ref uint error, bool push)
        {
            EErrorCodes errorCode = (EErrorCodes)error;
            bool ret = _RoomrConverter.ConvertToCSV(vtable, csvDestinationPath, ref errorCode);
            error = (byte)errorCode;
            return ret;
        }

        public int GetMaxSupportedFirmwareVersion()
        {
            return 2;
        }
    }
}

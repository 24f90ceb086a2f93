using System.Collections.Generic;
using Common.Interfaces;
using RmrProtocol_V10;

namespace SellaTia
{
    /// <summary>
    /// The converter for devices of firmware (CSV) version 4: RoomR commands to and from EPA
    /// packets through the CommandConverter, and kernels to and from CSV file sets through the
    /// RoomRConverter, both sharing one EPPT2RoomRCommon.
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

        /// <summary>
        /// A copy is stored and a copy is handed out, so callers never share the instance the
        /// converters work on.
        /// </summary>
        public CKernel Kernel
        {
            get
            {
                return _Kernel == null ? null : new CKernel(_Kernel);
            }
            set
            {
                _Kernel = (null == value) ? null : new CKernel(value);
                _CommandConverter.Kernel = _Kernel;
                _RoomrConverter.Kernel = _Kernel;
            }
        }

        #region IConverter Members

        public bool ConvertFromEpa(CVTable vtable, byte[] epaPacket, out IRCommand irobj, out bool commandNotSupported)
        {
            return _CommandConverter.ConvertFromEpa(vtable, epaPacket, out irobj, out commandNotSupported);
        }

        public bool ConvertToEPA(IRCommand irobj, out List<byte[]> epaPacket, CVTable vtable)
        {
            return _CommandConverter.ConvertToEPA(irobj, out epaPacket, vtable);
        }

        /// <summary>
        /// The error code crosses this boundary as a uint; only its low byte is an EErrorCodes.
        /// </summary>
        public bool ConvertLiveValues(string directoryToFileSet, ref List<IRCommand> commands, ref uint error, ref CVTableCmd vtable)
        {
            EErrorCodes ec = (EErrorCodes)(byte)error;
            bool ret = ConvertLiveValues(directoryToFileSet, ref commands, ref ec, ref vtable);
            error = (byte)ec;

            return ret;
        }

        public bool ConvertToCSV(ref CVTable vtable, string csvDestinationPath, ref uint error, bool push)
        {
            EErrorCodes ec = (EErrorCodes)(byte)error;
            bool ret = ConvertToCSV(ref vtable, csvDestinationPath, ref ec, push);
            error = (byte)ec;

            return ret;
        }

        public int GetMaxSupportedFirmwareVersion()
        {
            return 4;
        }
        #endregion IConverter Members

        public bool ConvertLiveValues(string directoryToFileSet, ref List<IRCommand> commands, ref EErrorCodes error, ref CVTableCmd vtable)
        {
            return _RoomrConverter.ConvertLiveValues(directoryToFileSet, ref commands, ref error, ref vtable);
        }

        public bool ConvertToCSV(ref CVTable vtable, string csvDestinationPath, ref EErrorCodes error, bool push = false)
        {
            if (null == _Kernel)
            {
                error = EErrorCodes.KernelIsNull;
                return false;
            }

            return _RoomrConverter.ConvertToCSV(ref vtable, csvDestinationPath, ref error, push);
        }

        /// <summary>
        /// The file types that UPLOAD, DNLOAD and DELFILE commands carry.
        /// </summary>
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
            BFMFirmwareBundle = 11,
            DIALOG20EXPFirmwareBundle = 12,
            USBEXPFirmwareBundle = 13,
            GPIOEXPFirmwareBundle = 14
        }

        /// <summary>
        /// The commands a device handler builds packets for itself, numbered as
        /// ZalviVio.Constants.EPayloadType.
        /// </summary>
        public enum EPATCommand
        {
            CMD_DELFILE = (int)ZalviVio.Constants.EPayloadType.DELFILECmd
        }

        /// <summary>
        /// The packet type of a command sent to the devices.
        /// </summary>
        public enum EPacketType
        {
            CMD = 2
        }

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
    }
}

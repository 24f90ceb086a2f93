using System.Collections.Generic;
using Common.Interfaces;
using RmrProtocol_V10;

namespace ObroNia
{
    /// <summary>
    /// Converter entry point for firmware version 7; it hands each interface call to the command
    /// and room converters built in the constructor, which share one common helper.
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
        /// The kernel is copied on the way in and on the way out, so callers never hold the
        /// instance both converters share.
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
            return _CommandConverter.ConvertToEPA(irobj, out epaPacket, vtable, false);
        }

        /// <summary>
        /// The error crosses the interface as a uint; only its low byte is an EErrorCodes value.
        /// </summary>
        public bool ConvertLiveValues(string directoryToFileSet, ref List<IRCommand> commands, ref uint error, ref CVTableCmd vtable)
        {
            EErrorCodes ec = (EErrorCodes)(byte)error;
            bool ret = _RoomrConverter.ConvertLiveValues(directoryToFileSet, ref commands, ref ec, ref vtable);
            error = (byte)ec;

            return ret;
        }

        /// <summary>
        /// Version 7 writes the whole table set every time, so push is not passed on.
        /// </summary>
        public bool ConvertToCSV(ref CVTable vtable, string csvDestinationPath, ref uint error, bool push)
        {
            if (null == Kernel)
            {
                error = (uint)EErrorCodes.KernelIsNull;
                return false;
            }

            EErrorCodes ec = (EErrorCodes)(byte)error;
            bool ret = _RoomrConverter.ConvertToCSV(ref vtable, csvDestinationPath, ref ec);
            error = (byte)ec;

            return ret;
        }

        public int GetMaxSupportedFirmwareVersion()
        {
            return 7;
        }
        #endregion IConverter Members

        /// <summary>
        /// File type numbers sent in the upload and download commands.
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
            GPIOEXPFirmwareBundle = 14,
            VCert = 15,
            CTBFMFirmwareBundle = 16,
            CTDBFMFirmwareBundle = 17,
            BTFirmwareBundle = 18,
            CTHBFMFirmwareBundle = 19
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

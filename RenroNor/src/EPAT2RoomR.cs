/*
 * Exposes the IRoomrConverter operations by handing each one to one of two helper converters,
 * which share a single EPPT2RoomRCommon instance. Packet conversion goes to CommandConverter, and
 * live-value and CSV conversion go to RoomRConverter. The Kernel setter stores a new CKernel built
 * from the value and gives that same stored object to both helpers. The uint error codes are
 * narrowed to the byte-backed EErrorCodes before each call and widened back afterwards.
 */
using System.Collections.Generic;
using Common.Interfaces;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RenroNor
{
    public class EPAT2RoomR : IRoomrConverter
    {
        /// <summary>
        /// Passed to both helper constructors, so both helpers work on the same shared object.
        /// </summary>
        private readonly EPPT2RoomRCommon _Common = new EPPT2RoomRCommon();
        private readonly CommandConverter _CommandConverter;
        private readonly RoomRConverter _RoomrConverter;
        private CKernel _Kernel;

        public EPAT2RoomR()
        {
            _CommandConverter = new CommandConverter(_Common);
            // Built after _CommandConverter because RoomRConverter takes it as a dependency.
            _RoomrConverter = new RoomRConverter(_Common, _CommandConverter);
        }

        public CKernel Kernel
        {
            get
            {
                // Returns a fresh CKernel built from the stored one, so a caller cannot reach the
                // stored object through this getter. Null stays null.
                return _Kernel == null ? null : new CKernel(_Kernel);
            }
            set
            {
                _Kernel = (null == value) ? null : new CKernel(value);
                // Both helpers get the stored object, not the caller's instance.
                _CommandConverter.Kernel = _Kernel;
                _RoomrConverter.Kernel = _Kernel;
            }
        }

        #region IConverter Members

        public bool ConvertFromEpa(CVTable vtable, byte[] epaPacket, out IRCommand irobj, out bool commandNotSupported)
        {
            return _CommandConverter.ConvertFromEpa(vtable, epaPacket, out irobj, out commandNotSupported, false);
        }

        public bool ConvertToEPA(IRCommand irobj, out List<byte[]> epaPacket, CVTable vtable)
        {
            return _CommandConverter.ConvertToEPA(irobj, out epaPacket, vtable, false);
        }

        public Dictionary<string, EDataType> GroupTypes
        {
            get
            {
                return _CommandConverter.GroupTypes;
            }
            set
            {
                _CommandConverter.GroupTypes = value;
            }
        }

        public bool ConvertLiveValues(string directoryToFileSet, ref List<IRCommand> commands, ref uint error, ref CVTableCmd vtable)
        {
            // The byte cast keeps only the low 8 bits, so an incoming 261 becomes 5
            // (DestinationDirectoryCreationFailed). Any higher bits are lost when the value is
            // written back.
            EErrorCodes ec = (EErrorCodes)(byte)error;
            bool ret = _RoomrConverter.ConvertLiveValues(directoryToFileSet, ref commands, ref ec, ref vtable);
            error = (byte)ec;

            return ret;
        }

        public bool ConvertToCSV(ref CVTable vtable, string csvDestinationPath, ref uint error, bool push)
        {
            // The getter builds a copy here only for the null test. Unlike ConvertLiveValues, this
            // method fails early with KernelIsNull (18) and does not call the helper.
            if (null == Kernel)
            {
                error = (uint)EErrorCodes.KernelIsNull;
                return false;
            }
            
            EErrorCodes ec = (EErrorCodes)(byte)error;
            bool ret = _RoomrConverter.ConvertToCSV(ref vtable, csvDestinationPath, ref ec, push);
            error = (byte)ec;

            return ret;
        }
        
        public int GetMaxSupportedFirmwareVersion()
        {
            return 8;
        }
        #endregion IConverter Members

        /// <summary>
        /// Values are explicit and skip 21 and 22, so they cannot be used as contiguous indexes.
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
            CTHBFMFirmwareBundle = 19,
            CT2BFMFirmwareBundle = 20,
            Dialog360FirmwareBundle = 23,
            DIALOG20EXPNewFirmwareBundle = 24
        }

        /// <summary>
        /// The byte base matches the byte casts above. Members after SetPayloadFailed number
        /// themselves, so inserting one in the middle renumbers every later code.
        /// </summary>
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

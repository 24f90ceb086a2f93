/*
 * Implements the room converter interface by forwarding each call to helper converters that the
 * constructor builds around one shared EPPT2RoomRCommon instance. A kernel has to be set through
 * the Kernel property before CSV conversion, because ConvertToCSV refuses to run without one.
 * Setting the kernel hands one new instance to the command converter and the room converter. Error
 * results cross the interface as uint values and are mapped to and from the byte-sized EErrorCodes
 * around each delegated call.
 */
using System.Collections.Generic;
using RmrProtocol_V10;
using Common.Interfaces;

namespace CyviVia
{
    public class EPAT2RoomR : IRoomrConverter
    {
        private readonly EPPT2RoomRCommon _Common = new EPPT2RoomRCommon();
        private readonly CommandConverter _CommandConverter;
        private readonly RoomRConverter _RoomrConverter;
        private readonly RoomRConverter2 _RoomrConverter2;


        /// <summary>
        /// Order matters here: the command converter must exist first, because both room converters
        /// take it along with the shared common helper.
        /// </summary>
        public EPAT2RoomR()
        {
            _CommandConverter = new CommandConverter(_Common);
            _RoomrConverter = new RoomRConverter(_Common, _CommandConverter);
            _RoomrConverter2 = new RoomRConverter2(_Common, _CommandConverter);
        }

        private CKernel _Kernel;


        /// <summary>
        /// Backed by byte, so each code fits the byte casts used when results are passed back
        /// through the uint error parameters below.
        /// </summary>
        public enum EErrorCodes : byte
        {
            None = 0,
            SetPayloadFailed = 1,
            PayloadCreationFailed = 2,
            FileReadFailed = 3,
            FileDoesNotExist = 4,
            DestinationDirectoryCreationFailed = 5,
            FileCreationFailed = 6,
            FileCloseFailed = 7,
            RevisionMismatch = 8,
            CommandPrefixNotImplemented = 9,
            ConversionFailed = 10,
            MethodNotImplemented = 11,
            MacroCommandTranslationNotImplemented = 12,
            CommandCannotBeMacro = 13,
            MacroTranslationFailed = 14,
            CustomEventTranslationFailed = 15,
            PartialConversionFailed = 16,
            VTableIsNull = 17,
            KernelIsNull = 18,
            InvalidMacroLine = 19
        }

        public CKernel Kernel
        {
            // Each read constructs a new CKernel from the stored one, so repeated reads yield
            // distinct objects rather than the instance the converters hold.
            get { return _Kernel == null ? null : new CKernel(_Kernel); }
            set
            {
                // The same newly constructed instance goes to both converters so they work from
                // one kernel; assigning null clears it in all three places.
                _Kernel = value == null ? null : new CKernel(value);

                _CommandConverter.Kernel = _Kernel;
                _RoomrConverter.Kernel = _Kernel;
            }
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
            BFMFirmwareBundle = 11,
            DIALOG20EXPFirmwareBundle = 12,
            USBEXPFirmwareBundle = 13,
            GPIOEXPFirmwareBundle = 14,
            VCert = 15,
            CTBFMFirmwareBundle = 16,
            CTDBFMFirmwareBundle = 17,
            BTFirmwareBundle = 18,
            CTHBFMFirmwareBundle = 19,
        }

        /// <summary>
        /// The EPA commands the device handler sends on its own, by their payload numbers.
        /// </summary>
        public enum EPATCommand : uint
        {
            /// <summary>
            /// Taking the value from EPayloadType keeps this command number equal to the payload
            /// number used elsewhere in the protocol code.
            /// </summary>
            CMD_DELFILE = (uint)ZenteZo.Constants.EPayloadType.DELFILECmd
        }

        /// <summary>
        /// The packet types the device handler sends, as the version's command packets are typed.
        /// </summary>
        public enum EPacketType : uint
        {
            /// <summary>
            /// Mirrors ptCommand in the same way, so the two enums cannot drift apart.
            /// </summary>
            CMD = (uint)ZenteZo.Constants.EPacketType.ptCommand
        }

        #region IRoomrConverter Members

        public bool ConvertFromEpa(CVTable vtable, byte[] epaPacket, out IRCommand irobj, out bool commandNotSupported)
        {
            return _CommandConverter.ConvertFromEpa(vtable, epaPacket, out irobj, out commandNotSupported);
        }

        public bool ConvertToEPA(IRCommand irobj, out List<byte[]> epaPacket, CVTable vtable)
        {
            // The trailing false is fixed here; callers of this interface method have no way to
            // pass a different value.
            return _CommandConverter.ConvertToEPA(irobj, out epaPacket, vtable, false);
        }

        public Dictionary<string, Constants.EDataType> GroupTypes
        {
            get { return _CommandConverter.GroupTypes; }
            set { _CommandConverter.GroupTypes = value; }
        }

        public bool ConvertLiveValues(string directoryToFileSet, ref List<IRCommand> commands, ref uint error,
                                      ref CVTableCmd vtable)
        {
            // The incoming code is cast for the room converter and the result cast back, so an
            // error of 10 goes in as ConversionFailed and comes out as 10 unless the converter
            // changes it.
            var errorCode = (EErrorCodes) error;
            bool ret = _RoomrConverter.ConvertLiveValues(directoryToFileSet, ref commands, ref errorCode, ref vtable);
            error = (byte) errorCode;
            return ret;
        }

        public bool ConvertToCSV(ref CVTable vtable, string csvDestinationPath, ref uint error, bool push)
        {
            // A null vtable and a missing kernel are rejected before any work, with codes 17 and
            // 18; error is overwritten, not combined with an earlier value.
            if (vtable == null)
            {
                error = (uint) EErrorCodes.VTableIsNull;
                return false;
            }
            // Reads through the Kernel getter, which constructs a new object just for this null
            // test whenever a kernel is set.
            if (Kernel == null)
            {
                error = (uint) EErrorCodes.KernelIsNull;
                return false;
            }

            var errorCode = (EErrorCodes) error;
            bool ret = _RoomrConverter.ConvertToCSV(ref vtable, csvDestinationPath, ref errorCode);
            error = (byte) errorCode;
            return ret;
        }

        public int GetMaxSupportedFirmwareVersion()
        {
            // Fixed at 5; no device or file is inspected to produce it.
            return 5;
        }

        #endregion

        
    }
}

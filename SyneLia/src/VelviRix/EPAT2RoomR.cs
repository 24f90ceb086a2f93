using System.Collections.Generic;
using Common.Interfaces;
using RmrProtocol_V10;

namespace VelviRix
{
    /// <summary>
    /// The converter of firmware version 6: its members go to the command converter and the room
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

        /// <summary>
        /// They travel through the interface's uint error, so their numbers stay as they are.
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
            InvalidMacroLine = 19,

            // EPADeviceHandler: its names for these codes, and the translation warnings and
            // errors it tells apart (20 up)
            ecEPAT2RoomR_NoError = None,
            eTimpTranslateError = ConversionFailed,
            ERROR_TRANSLATION = ConversionFailed,
            ecEPAT2RoomR_MissingOptionalFile = 20,
            ecEPAT2RoomR_VTableDevNotFoundInKernel = 21,
            ecEPAT2RoomR_CantSupportRoutesContraints = 22,
            ecEPAT2RoomR_IlVoltageConstraint = 23,
            ecEPAT2RoomR_IlPowerConstraint = 24,
            ecEPAT2RoomR_IlPowerConstraintPostVol = 25,
            ecEPAT2RoomR_ElPowerConstraint = 26,
            UNKNOWN_EPAT_VERSION = 27
        }

        /// <summary>
        /// The file type of an upload, download or delete, as the device numbers it.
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

            // EPADeviceHandler: its names for these file types (a connection's table files come
            // as VBOX files and the PLink device lists as live values; a push's CSV archive is a
            // configuration and its solution software), and types of its own (20 up)
            CONFIG = Config,
            SOFTWARE = Software,
            SyslogFile = Syslog,
            UDFT_SYSTEM_FILE = Config,
            CsvTarball = Config,
            SDFFile = Software,
            UpgradeBinaryPackage = Software,
            SwConfig = Software,
            UDFT_LIVE_VALUES = Live,
            CURRENT_CMD_DIR_FILE = Live,
            PlinkDevices = Live,
            Sdf_Offline = Live,
            VBoxTable = VBOX,
            UDFT_ROOMRV3_UPDATE = VBOX,
            DEV_NET_INFO_FNAME_FILE_REQ = LABELS,
            UDFT_FIRMWARE = FirmwareBundle,
            SDFOfflineImmediateMode = 20,
            UDFT_RMDLINKDEVICES = 21,
            UDFT_ROOMRV2_UPDATE = 22,
            UDFT_SYSTEM_FILE_RECALL = 23,
        }

        /// <summary>
        /// The EPA commands the device handler sends on its own, by their payload numbers.
        /// </summary>
        public enum EPATCommand : uint
        {
            CMD_DELFILE = (uint)SyneLia.Constants.EPayloadType.DELFILECmd
        }

        /// <summary>
        /// The packet types the device handler sends, as the version's requests are typed.
        /// </summary>
        public enum EPacketType : uint
        {
            CMD = (uint)RoomRCmdData.EPacketType.Request
        }

        /// <summary>
        /// The device types the device handler tells apart among a stack's devices; the number of
        /// a RoomR version 2 device is the project's own choice.
        /// </summary>
        public static class EDeviceTypes
        {
            public const RmrProtocol_V10.Constants.EDataType ROOMR_V2 = (RmrProtocol_V10.Constants.EDataType)60002;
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

        #region IRoomrConverter Members

        public bool ConvertFromEpa(CVTable vtable, byte[] epaPacket, out IRCommand roomrPacket, out bool commandNotSupported)
        {
            return _CommandConverter.ConvertFromEpa(vtable, epaPacket, out roomrPacket, out commandNotSupported);
        }

        /// <summary>
        /// The command converter joins the packets of one command into one stream, which goes out
        /// as the list's one entry.
        /// </summary>
        public bool ConvertToEPA(IRCommand roomrPacket, out List<byte[]> epaPacket, CVTable vtable)
        {
            byte[] packets;
            bool ret = _CommandConverter.ConvertToEPA(roomrPacket, out packets, vtable);
            epaPacket = new List<byte[]>();
            if (packets != null)
            {
                epaPacket.Add(packets);
            }
            return ret;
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
            if (vtable == null)
            {
                error = (uint)EErrorCodes.VTableIsNull;
                return false;
            }
            if (Kernel == null)
            {
                error = (uint)EErrorCodes.KernelIsNull;
                return false;
            }

            EErrorCodes errorCode = (EErrorCodes)error;
            bool ret = _RoomrConverter.ConvertToCSV(ref vtable, csvDestinationPath, ref errorCode);
            error = (byte)errorCode;
            return ret;
        }

        public int GetMaxSupportedFirmwareVersion()
        {
            return 6;
        }

        #endregion
    }
}

using Common.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Helpers;
using RmrProtocol_V10;
using HandlerUtils;
using BrilaTor;
using Common;


using EPPT2RoomR_V3;

namespace GRHandler
{
    /// <summary>
    /// Converts packets between the device's native format and the room-control format, addressing
    /// them to the ID of the first device in the kernel.
    /// </summary>
    public class GREpptConverter : IRoomrConverter
    {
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
            PartialConversionFailed,
            VTableIsNull,
            KernelIsNull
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
        }

        private CommandConverter _CommandConverter;
        private RoomRConverter _RoomrConverter;
        private CKernel _Kernel;

        public GREpptConverter()
        {
            _CommandConverter = new CommandConverter();
            _RoomrConverter = new RoomRConverter();
        }

        /// <summary>
        /// Both getter and setter copy the kernel, so callers never hold the instance this
        /// converter and the command converter use.
        /// </summary>
        public CKernel Kernel
        {
            get
            {
                return _Kernel == null ? null : new CKernel(_Kernel);
            }
            set
            {
                // The command converter gets the stored copy, so it shares state with this
                // converter but not with the caller.
                _Kernel = value == null ? value : new CKernel(value);
                CommandConverter.Kernel = _Kernel;
                if (Kernel != null)
                {
                    var deviceid = (EDeviceCodes)Kernel.Devices[0].DeviceID;
                }
            }
        }

        /// <summary>
        /// The packet of the command form below. The vtable is not used, and commandNotSupported is
        /// always false.
        /// </summary>
        public bool ConvertFromEpa(CVTable vtable, byte[] epaPacket, out C1Packet.SPacket roomrPacket, out bool commandNotSupported)
        {
            IRCommand command;
            bool converted = ConvertFromEpa(vtable, epaPacket, out command, out commandNotSupported);
            roomrPacket = converted ? command.GetPacketData() : new C1Packet.SPacket();
            return converted;
        }

        /// <summary>
        /// Uses the same destination rule as ConvertFromEpa, zero when no kernel is set.
        /// </summary>
        public bool ConvertToEPA(C1Packet.SPacket roomrPacket, out byte[] epaPacket, CVTable vtable)
        {
            List<byte[]> frames;
            Tuple<RmrProtocol_V10.Constants.EPayloadType, object> command = Decoder.CommandDecoder(roomrPacket);
            bool converted = ConvertToEPA(command == null ? null : command.Item2 as IRCommand, out frames, vtable);
            epaPacket = converted ? frames.SelectMany(frame => frame).ToArray() : null;
            return converted;
        }

        #region IRoomrConverter Members

        /// <summary>
        /// The RoomR command of a frame from the kernel's first device (zero when no kernel is
        /// set), located in the GreenRiver model, as the data tunnel reads them.
        /// </summary>
        public bool ConvertFromEpa(CVTable vtable, byte[] epaPacket, out IRCommand roomrPacket, out bool commandNotSupported)
        {
            // With a kernel set, its device list must have at least one entry. The device ID is
            // truncated to a byte, so an ID of 300 is sent as 44.
            byte destinationAddress = _Kernel == null ? (byte)0 : (byte)_Kernel.Devices[0].DeviceID;
            commandNotSupported = false;
            return CommandConverter.ConvertFromEpa(CGreenRiver.GreenRiverType, destinationAddress, epaPacket, out roomrPacket);
        }

        /// <summary>
        /// The frames that carry the command to the kernel's first device, zero when no kernel is
        /// set.
        /// </summary>
        public bool ConvertToEPA(IRCommand roomrPacket, out List<byte[]> epaPacket, CVTable vtable)
        {
            byte destinationAddress = _Kernel == null ? (byte)0 : (byte)_Kernel.Devices[0].DeviceID;
            return CommandConverter.ConvertToEPA(roomrPacket, out epaPacket, destinationAddress);
        }

        /// <summary>
        /// Live values are read from the device's files through RoomRConverter, which the handler
        /// calls with the device's type and id; this form has neither.
        /// </summary>
        public bool ConvertLiveValues(string directoryToFileSet, ref List<IRCommand> commands, ref uint error, ref CVTableCmd vtable)
        {
            error = (uint)EErrorCodes.MethodNotImplemented;
            return false;
        }

        /// <summary>
        /// The CSV file set is written from a solution file through RoomRConverter, which the
        /// handler calls; this form has no file.
        /// </summary>
        public bool ConvertToCSV(ref CVTable vtable, string csvDestinationPath, ref uint error, bool push)
        {
            error = (uint)EErrorCodes.MethodNotImplemented;
            return false;
        }

        public int GetMaxSupportedFirmwareVersion()
        {
            return 3;
        }

        #endregion IRoomrConverter Members

        #region converter dictionaries

        public Dictionary<string, RmrProtocol_V10.Constants.EDataType> GroupTypes
        {
            get { return CommandConverter.GroupTypes; }
            set { CommandConverter.GroupTypes = value; }
        }
        #endregion converter dictionaries
    }
}

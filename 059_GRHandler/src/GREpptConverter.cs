using Common.Interfaces;
using System.Collections.Generic;
using WelsaTro;
using LorneDex_Solutions.Classes;
using SLF.Collections;
using SLF.Helpers;
using HandlerUtils;
using BrilaTor;
using Common;
using LorneDex_Common;
using LorneDex_Common.Constants;

using LorneDex.Common.Enums;

using LorneDex.Solutions.Classes;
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
        /// The source address is always zero; the destination is the first device's ID, or zero
        /// when no kernel is set. The vtable is not used, and commandNotSupported is always false.
        /// </summary>
        public bool ConvertFromEpa(CVTable vtable, byte[] epaPacket, out C1Packet.SPacket roomrPacket, out bool commandNotSupported)
        {
            int sourceAddress = 0;
            // With a kernel set, its device list must have at least one entry. The device ID is
            // truncated to a byte, so an ID of 300 is sent as 44.
            byte destinationAddress = _Kernel == null ? (byte)0 : (byte)_Kernel.Devices[0].DeviceID;
            commandNotSupported = false;
            return (CommandConverter.ConvertFromEpa((uint)sourceAddress, destinationAddress,
                epaPacket, out roomrPacket));
        }

        /// <summary>
        /// Uses the same destination rule as ConvertFromEpa, zero when no kernel is set.
        /// </summary>
        public bool ConvertToEPA(C1Packet.SPacket roomrPacket, out byte[] epaPacket, CVTable vtable)
        {
            byte destinationAddress = _Kernel == null ? (byte)0 : (byte)_Kernel.Devices[0].DeviceID;
            return CommandConverter.ConvertToEPA(roomrPacket, out epaPacket, destinationAddress);
        }

        #region converter dictionaries

        public Dictionary<string, WelsaTro.Constants.EDataType> GroupTypes
        {
            get { return CommandConverter.GroupTypes; }
            set { CommandConverter.GroupTypes = value; }
        }
        #endregion converter dictionaries
    }
}

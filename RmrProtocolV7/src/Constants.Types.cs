namespace RmrProtocol_V7
{
    public partial class Constants
    {
        /// <summary>
        /// Payload types of the commands, which travel as whole packets. DeleteFiles keeps the 22
        /// that CDeleteFiles writes; the numbers that the older versions' commands write are kept,
        /// and the others take free numbers of their own.
        /// </summary>
        public enum EPayloadType : ushort
        {
            Connect = 1,
            Discovery = 2,
            FirmwareUpdate = 3,
            FirmwareUpgradeStatus = 4,
            SystemReset = 5,
            MeterCmd = 6,
            GetValue = 7,
            SetValue = 8,
            GetLog = 9,
            GetSystemFile = 10,
            SetSystemFile = 11,
            VTableUpdate = 12,
            ShutDown = 13,
            SystemDefault = 14,
            MatrixCmd = 15,
            VersionCmd = 16,
            Disconnect = 17,
            GetLiveValues = 18,
            MacroDelay = 19,
            RunCommand = 20,
            AudioPresenceCmd = 21,
            DeleteFiles = 22,
            ClearMatrix = 23,
            TransferFile = 24,
            HeartBeat = 25,
            FileContainer = 26,
            PassFilter = 27,
            ShelvingFilter = 28,
            PeqFilter = 29,
            HornFilter = 30,
            CrossoverFilter = 31,
            NotchFilter = 32,
            ClearFilter = 33,
            GatePresenceCmd = 34,
            GpioOutputPinUpdate = 35,
            DanteGlobalPort = 36,
            Identify = 37,
            SignalGenerator = 38,
            DividerStateChange = 39,
            PartitionPresetChange = 40,
            StackChanged = 41,
            StackDateTimeCmd = 42,
            SystemChecks = 43,
            FeedbackControl = 44,
            IPAddressChanged = 45,
            SetRelativeValue = 46,
            Ramp = 47,
            RFScanCmd = 48,
            GetStackNetworkInfo = 49,
            GetNetworkInfo = 50,
            CommitChanges = 51,
            MacroDelaySec = 52,
        }
    }
}

namespace SellaLin
{
    public partial class Constants
    {
        /// <summary>
        /// The payload type of each command packet, numbered from 0 in the order the commands were
        /// added. The numbers are the ones the commands' own files write (MatrixCmd 15, ClearMatrix
        /// 23, HeartBeatCmd 25, ShelvingFilterCmd 28, HornFilterCmd 30, NotchFilterCmd 32,
        /// ClearFilter 33, IdentifyCmd 37), so new members go only at the end.
        /// </summary>
        public enum EPayloadType
        {
            Discovery,
            DisconnectCmd,
            ConnectCmd,
            FirmwareUpdateCmd,
            FirmwareUpgradeStatusCmd,
            SystemResetCmd,
            MeterCmd,
            GetValueCmd,
            SetValueCmd,
            GetLogCmd,
            GetSystemFileCmd,       // 10
            SetSystemFileCmd,
            VTableCmd,
            SystemShutdownCmd,
            SystemDefaultCmd,
            MatrixCmd,
            VersionCmd,
            MacroDelay,
            GetLiveValues,
            GpioOutputPinUpdate,
            RunCommand,             // 20
            DanteGlobPort,
            DeleteFilesCmd,
            ClearMatrix,
            TransferFileCmd,
            HeartBeatCmd,
            FileContainer,
            PassFilterCmd,
            ShelvingFilterCmd,
            PeqFilterCmd,
            HornFilterCmd,          // 30
            CrossoverFilterCmd,
            NotchFilterCmd,
            ClearFilter,
            StackDateTimeCmd,
            AudioPresenceCmd,
            GatePresenceCmd,
            IdentifyCmd,
            SystemChecksCmd,
            SignalGeneratorCmd,
            DividerStateChange,     // 40
            PartitionPresetChange,
            StackChanged
        }
    }
}

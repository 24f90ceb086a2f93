using System;

namespace RmrProtocol_V10
{
    /// <summary>
    /// What a device's property object hands to the views and the communication test, whatever its
    /// class.
    /// </summary>
    public interface IDeviceProps
    {
        DeviceInfo.ProductID ProductID { get; set; }
        int DanteChannelCount { get; set; }
        int LocateTimeout { get; set; }
        string FanSpeed { get; set; }
        string CpuTemp { get; set; }
        string PowerSupplyTemp { get; set; }
        object GetRmrObject();
        // Model: what the model's Device reads and writes through its props
        uint ID { get; set; }
        int DID { get; set; }
        string Name { get; set; }
        string SerialNumber { get; set; }
        string MacAddress { get; }
        int OrderIndex { get; set; }
        string DeviceTypeName { get; set; }
        bool EnableFTP { get; set; }
        bool CiscoMuteSync { get; set; }
        bool UsbAudioMuteSync { get; set; }
        bool LongDistancePlink { get; set; }
        // TNModelWrappers: a value the stack reports is written with sending off, so that it
        // is not sent back
        bool AllowSendingCommands { get; set; }
        bool SetValue(CLocationID locationid, UInt32 propertyid, object value);
    }

    /// <summary>
    /// A device whose communication test settings can be read.
    /// </summary>
    public interface IHaveCommunicationTestProps
    {
        CCommunicationTestProps CommunicationTestProps { get; }
    }

    /// <summary>
    /// How property changes are handled: only at Runtime are they sent to the device.
    /// </summary>
    public enum EEditMode
    {
        Normal, Runtime, MacroRecord
    }

    /// <summary>
    /// Which live values a file holds.
    /// </summary>
    public enum ELiveValuesType
    {
        All,
        Meters,
        Values,
    }

    /// <summary>
    /// Identification of one unit answering a locate: serial number, virtual device id and
    /// whether its locate is on.
    /// </summary>
    public class IdentifyData
    {
        public string SerialNumber { get; set; }
        public string VirtualDID { get; set; }
        public bool IsLocateOn { get; set; }
    }
}

namespace RmrProtocol_V10.Priorities
{
    /// <summary>
    /// The priorities the system's events are handled with, highest first.
    /// </summary>
    public static class CSystemPriorities
    {
        public const int HighPriority = 0;
        public const int NormalPriority = 1;
        public const int LowPriority = 2;
    }
}

namespace RmrProtocol_V10
{
    /// <summary>
    /// The steps of a long operation (connect, firmware, project and log transfer, live values)
    /// that a handler reports.
    /// </summary>
    public enum EProgressEvents
    {
        CONNECT, ConnectionFailed, ConnectionInitiated, ConnectionSuccessful, CsvFileNotSupported,
        DownloadLogFilesFinished, DownloadLogFilesProcees, DownloadLogFilesStart, ERROR, FIRWARE,
        FirmwareFailed, FirmwareFileTransferComplete, FirmwareFileTransferPercentDone, FirmwareFinished,
        FirmwareProgress, FirmwareStart, GETLIVEVALUES, GETSYSLOG, GETVERSIONINFO, GetLiveValues,
        GetLiveValuesFailed, GetLiveValuesSuccessful, GetProjectFile, GetProjectFileProcess,
        GetProjectFileSuccess, INPROGRESS, NoFileInProject, PULLSOLUTION, PUSHSOLUTION, ProgressFailure,
        ProgressStart, ProgressStop, ProgressSuccessful, ProgressUpdate, TimeFettledEnd, UPDATEVALUES,
        UnsupportedFileInProject,
        // SyteVel: the steps its progress handling names
        CONNECT_START, FIRWARE_UPDATE_COMPLETE, FIRWARE_UPDATE_FLASHING, FIRWARE_UPDATE_START,
        GETLIVEVALUES_FAILURE, GETLIVEVALUES_SUCCESS, GETSYSLOG_FAILURE, GETSYSLOG_START, GETSYSLOG_STEP1,
        GETSYSLOG_SUCCESS, GETVERSIONINFO_FAILURE, GETVERSIONINFO_START, GETVERSIONINFO_SUCCESS,
        PULLSOLUTION_FAILURE, PULLSOLUTION_START, PULLSOLUTION_STEP1, PULLSOLUTION_SUCCESS,
        PUSHSOLUTION_FAILURE, PUSHSOLUTION_START, PUSHSOLUTION_STEP1, PUSHSOLUTION_SUCCESS,
        UPDATEVALUES_START, UPDATEVALUES_STEP1,
    }

    /// <summary>
    /// One progress report: the step and how much of the operation is done, in percent.
    /// </summary>
    public class ProgressArgs
    {
        public ProgressArgs(EProgressEvents progressEvent, int percentageCompleted)
        {
            ProgressEvent = progressEvent;
            PercentageComleted = percentageCompleted;
        }

        public EProgressEvents ProgressEvent { get; private set; }

        public int PercentageComleted { get; private set; }
    }
}

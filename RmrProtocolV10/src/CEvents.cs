using System.Collections.Generic;

using CommonResources;
using RmrProtocol_V10.Priorities;
using static RmrProtocol_V10.Priorities.CSystemPriorities;


namespace RmrProtocol_V10
{
    /// <summary>
    /// Handlers receive whether the stack holds live-values files; the argument is a flag only, so
    /// a handler that needs the files themselves must get them through LiveValuesFileArrival.
    /// </summary>
    public delegate void LiveValuesFilesReceivedDelegate(bool stackHasLiveValuesFiles);

    /// <summary>
    /// The connection to the stack ended; userInitiated tells whether the user ended it.
    /// </summary>
    public delegate void DisconnectEventDelegate(bool userInitiated);
    /// <summary>
    /// The firmware-compatibility result arrives with each file, so a handler can refuse to load an
    /// incompatible file before acting on pullToLoad.
    /// </summary>
    public delegate void IncomingFileHandlerDelegate(IRCommand packetData, string fileName, bool pullToLoad, bool firmwareCompatible);
    public delegate void LiveValuesFileArrival(IEnumerable<IRCommand> liveValue, ELiveValuesType liveValuesType);
    public delegate void DanteNameLabelsFileArrival(IEnumerable<IRCommand> liveValue, ELiveValuesType liveValuesType);
    public delegate void RunCommandArrived(CRunCommand cRunCommand);
    /// <summary>
    /// DeviceProps: a device's answer to a communication test.
    /// </summary>
    public delegate void CommunicationTestDelegate(CCommunicationTestCmd communicationTestCmd);
    public delegate void ProgressEvent(ProgressArgs progressArgs);
    public delegate void SystemResetDelegate(CSystemReset systemResetCommand);

    public delegate void StackChangedDelegate(CStackChanged stackChangedCommand);

    /// <summary>
    /// HDLCommMgr and TNCommMgr: an incoming command, decoded, and a divider's change.
    /// </summary>
    public delegate void IncomingCmdDelegate(IRCommand irobj);
    public delegate void DividerChangedEventDelegate(CDividerStateChange stateChange);

    /// <summary>
    /// The kinds of incoming command a subscriber asks a communication manager for, numbered as the
    /// managers' own kinds. The names the model's subscribers give the commands in general are the
    /// set-value commands, the managers' SetValue_Matrix.
    /// </summary>
    public enum CommandSubscriptionType
    {
        SetValue_Matrix,
        GetlogFile,
        FirmwareUpdate,
        GetStackDateTime,
        Incoming = SetValue_Matrix,
        eIncomingCommands = SetValue_Matrix,
        eAllCommands = SetValue_Matrix,
        HighPriority = SetValue_Matrix,
        CMDSUB_ALL = SetValue_Matrix,
        IN_COMMUNICATION_INCOMING = SetValue_Matrix,
    }


    public delegate void PartitionPresetChangedDelegate(CPartitionPresetChange partitionPresetChange);
    /// <summary>
    /// The list carries identify data for each located device.
    /// </summary>
    public delegate void LocateEventDelegate(List<IdentifyData> locateInfo);

    public delegate void StackProjectFileNameUpdateDelegate(string projectFileName);


    public delegate void VTableChagnedDelegate();
    public delegate void QuickCommitFinishedDelegate();




}

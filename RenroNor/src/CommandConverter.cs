/*
 * Turns a RoomR protocol command object into EPA packets, which are returned as a list of byte
 * arrays. ConvertToEPA creates an empty list and switches on the command's payload type. It hands
 * the command and that list, by reference, to one GetEPAFor helper per type, passing the value
 * table only to meter, matrix and identify commands and the macro flag only to set-value commands.
 * Payload types that are deliberately skipped, and any type without a case, are reported through
 * E2RCommon and yield false. Otherwise the helper's boolean becomes the return value.
 */
using ICSharpCode.SharpZipLib.Core;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using Slf;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
namespace RenroNor
{
    public partial class CommandConverter
    {
        #region Fields

        /// <summary>
        /// Kept per converter instance rather than as a local, so whatever is stored here survives
        /// from one ConvertToEPA call to the next on the same converter.
        /// </summary>
        private CGatingGroupMembership _MembershipCommand;
        /// <summary>
        /// Private and not touched by ConvertToEPA, so its value only changes through other members
        /// of this class.
        /// </summary>
        private long _PresenceLoggingTime;
        /// <summary>
        /// Private and not touched by ConvertToEPA, so its value only changes through other members
        /// of this class.
        /// </summary>
        private long _MeterLoggingTime;
        #endregion

        /// <summary>
        /// Outside this class it can only be set through the constructor. Every skipped payload
        /// type and the default case dereference it, so a null passed to the constructor would
        /// surface as a NullReferenceException on those paths.
        /// </summary>
        public EPPT2RoomRCommon E2RCommon { get; private set; }

        /// <summary>
        /// Public and optional. While it is null, EPT_NetworkUpdateCmd conversion yields false and
        /// its helper is not called.
        /// </summary>
        public CKernel Kernel { get; set; }
        /// <summary>
        /// Maps a string key to a protocol data type. It is public and settable, so callers assign
        /// it after construction.
        /// </summary>
        public Dictionary<string, Constants.EDataType> GroupTypes { get; set; }
        #region Constructors
        /// <summary>
        /// Stores only the shared helper used for reporting and formatting. Kernel and GroupTypes
        /// are left at their defaults and must be assigned separately.
        /// </summary>
        public CommandConverter(EPPT2RoomRCommon common)
        {
            E2RCommon = common;
        }
        #endregion // Constructors

        #region Methods
        /// <summary>
        /// Returns true if we can completely convert.  Returns false if Can't Convert or require specific handling.
        /// We must correctly pass the from Macro bit in this function call since we need sometimes to handle the
        /// data slightly differently.
        /// </summary>
        public bool ConvertToEPA(IRCommand irobj, out List<byte[]> epaPacket, CVTable vtable, bool fromMacro = false)
        {
            // Assigned before the switch so that every return path, including the skipped types,
            // gives the caller a non-null list. That list stays empty unless a helper fills or
            // replaces it.
            epaPacket = new List<byte[]>();
            // Holds the helper's outcome for cases that break out of the switch. Cases that return
            // directly never touch it.
            bool result;
            switch(irobj.PayloadType)
            {
                // Discovery returns the helper's result at once. The outcome is the same as
                // breaking with result set.
                case Constants.EPayloadType.EPT_Discovery:
                    return GetEPAForDiscovery(irobj, ref epaPacket);

                // A discovery response needs no EPA packet, so true is returned with the list
                // still empty. Callers must not read an empty list as a failed conversion.
                case Constants.EPayloadType.EPT_DiscoveryResp:
                    return true;

                case Constants.EPayloadType.EPT_Connect:
                    result = GetEPAForConnect(irobj, ref epaPacket);
                    break;

                // The list is passed by ref, so the helper can append to it or assign a new list.
                // Either way, its contents flow back to the caller through the out parameter.
                case Constants.EPayloadType.EPT_FirmwareUpdateCmd:
                    result = GetEPAForFirmwareUpdate(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_FirmwareUpgradeStatus:
                    result = GetEPAForFirmwareUpgradeStatus(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_SystemResetCmd:
                    result = GetEPAForSystemReset(irobj, ref epaPacket);
                    break;

                // The value table is forwarded here, to matrix commands and to identify commands,
                // and to no other case.
                case Constants.EPayloadType.EPT_MeterCmd:
                    result = GetEPAForMeterCmd(irobj, ref epaPacket, vtable);
                    break;

                case Constants.EPayloadType.EPT_GetValue:
                    result = GetEPAForGetValue(irobj, ref epaPacket);
                    break;

                // This is the only case that forwards fromMacro. For every other payload type the
                // flag has no effect on the dispatch.
                case Constants.EPayloadType.EPT_SetValue:
                    result = GetEPAForSetValue(irobj, ref epaPacket, fromMacro);
                    break;

                case Constants.EPayloadType.EPT_GetLogCmd:
                    result = this.GetEPAForGetLog(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_SystemFileCmd:
                    result = this.GetEPAForGetSystemFileCmd(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_SetSystemFile:
                    result = this.GetEPAForSetSystemFile(irobj, ref epaPacket);
                    break;

                // Skipped on purpose. The report uses Info level rather than the Error level of
                // the default case, takes the method name by reflection (ConvertToEPA), and builds
                // its message from the payload type's enum name.
                case Constants.EPayloadType.EPT_Mute:
                    E2RCommon.ThrowNotImplementedException(
                        MethodBase.GetCurrentMethod().Name,
                        EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()),
                        Slf.LogLevel.Info
                    );
                    // If the reporting call returns normally, the caller gets false and an empty
                    // list.
                    return false;
                case Constants.EPayloadType.EPT_SystemShutdown:
                    result = this.GetEPAForSystemShutdown(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_SystemDefault:
                    result = this.GetEPAForSystemDefault(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_MatrixCmd:
                    result = this.GetEPAForMatrixCmd(irobj, ref epaPacket, vtable);
                    break;

                case Constants.EPayloadType.EPT_VersionCmd:
                    result = this.GetEPAForVersionCmd(irobj, ref epaPacket);
                    break;

                // A macro delay step is converted like any other command. Its packets come back in
                // the same list.
                case Constants.EPayloadType.EPT_Delay:
                    result = this.GetEPAForMacroDelay(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_GetLiveValues:
                    result = this.GetEPAForGetLiveValues(irobj, ref epaPacket);
                    break;

                // Skipped on purpose, reported at Info level the same way as EPT_Mute.
                case Constants.EPayloadType.EPT_LiveRecord:
                    E2RCommon.ThrowNotImplementedException(
                        MethodBase.GetCurrentMethod().Name,
                        EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()),
                        Slf.LogLevel.Info
                    );
                    return false;
                case Constants.EPayloadType.EPT_RunCmd:
                    result = this.GetEPAForRunCommand(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_DanteGlobalPortCmd:
                    result = this.GetEPAForDanteGlobalPortCmd(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_DeleteFiles:
                    result = this.GetEPAForDeleteFiles(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_ClearMatrix:
                    result = this.GetEPAForClearMatrix(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_TransferFile:
                    result = this.GetEPAForTransferFile(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_HeartBeat:
                    result = this.GetEPAForHeartBeat(irobj, ref epaPacket);
                    break;

                // Skipped on purpose, reported at Info level the same way as EPT_Mute.
                case Constants.EPayloadType.EPT_IM_GetBIT:
                    E2RCommon.ThrowNotImplementedException(
                        MethodBase.GetCurrentMethod().Name,
                        EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()),
                        Slf.LogLevel.Info
                    );
                    return false;
                case Constants.EPayloadType.EPT_PassFilter:
                    result = this.GetEPAForPassFilterCmd(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_ShelvingFilter:
                    result = this.GetEPAForShelvingFilterCmd(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_PeqFilter:
                    result = this.GetEPAForPeqFilterCmd(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_HornFilter:
                    result = this.GetEPAForHornFilterCmd(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_CrossoverFilter:
                    result = this.GetEPAForCrossoverFilterCmd(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_NotchFilter:
                    result = this.GetEPAForNotchFilterCmd(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_ClearFilter:
                    result = this.GetEPAForClearFilter(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_StackDateTime:
                    result = this.GetEPAForStackDateTime(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_AudioPresence:
                    result = this.GetEPAForAudioPresence(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_GatePresence:
                    result = this.GetEPAForGatePresence(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_Identify:
                    result = this.GetEPAForIdentify(irobj, ref epaPacket, vtable);
                    break;

                case Constants.EPayloadType.EPT_SystemChecks:
                    result = this.GetEPAForSystemChecks(irobj, ref epaPacket);
                    break;

                // Skipped on purpose, reported at Info level the same way as EPT_Mute.
                case Constants.EPayloadType.EPT_DanteFlipCmd:
                    E2RCommon.ThrowNotImplementedException(
                        MethodBase.GetCurrentMethod().Name,
                        EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()),
                        Slf.LogLevel.Info
                    );
                    return false;
                case Constants.EPayloadType.EPT_Divider:
                    result = this.GetEPAForDividerStateChange(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_Partition:
                    result = this.GetEPAForPartitionPresetChange(irobj, ref epaPacket);
                    break;

                // EPT_Ramp is skipped here, while EPT_RampCmd further down is converted by
                // GetEPAForRamp. The two are separate enum members and must not be confused when
                // adding cases.
                case Constants.EPayloadType.EPT_Ramp:
                    E2RCommon.ThrowNotImplementedException(
                        MethodBase.GetCurrentMethod().Name,
                        EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()),
                        Slf.LogLevel.Info
                    );
                    return false;
                case Constants.EPayloadType.EPT_FeedbackControl:
                    result = this.GetEPAForFeedbackControl(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_IPAddressChanged:
                    result = this.GetEPAForIPAddressChanged(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_SetRelativeValue:
                    result = this.GetEPAForSetRelativeValue(irobj, ref epaPacket);
                    break;

                // This case, not EPT_Ramp, is the one that produces ramp packets.
                case Constants.EPayloadType.EPT_RampCmd:
                    result = this.GetEPAForRamp(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_RFScanCmd:
                    result = this.GetEPAForRFScanCmd(irobj, ref epaPacket);
                    break;

                // Skipped on purpose, reported at Info level the same way as EPT_Mute.
                case Constants.EPayloadType.EPT_UMPOverride:
                    E2RCommon.ThrowNotImplementedException(
                        MethodBase.GetCurrentMethod().Name,
                        EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()),
                        Slf.LogLevel.Info
                    );
                    return false;
                case Constants.EPayloadType.EPT_CommitChanges:
                    result = this.GetEPAForCommitChangesCmd(irobj, ref epaPacket);
                    break;

                // Skipped on purpose, reported at Info level the same way as EPT_Mute.
                case Constants.EPayloadType.EPT_SourceFilterStart:
                    E2RCommon.ThrowNotImplementedException(
                        MethodBase.GetCurrentMethod().Name,
                        EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()),
                        Slf.LogLevel.Info
                    );
                    return false;
                // Skipped on purpose, reported at Info level the same way as EPT_Mute.
                case Constants.EPayloadType.EPT_SourceFilterStop:
                    E2RCommon.ThrowNotImplementedException(
                        MethodBase.GetCurrentMethod().Name,
                        EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()),
                        Slf.LogLevel.Info
                    );
                    return false;
                // Gating group membership gets its own helper. The converter also keeps a
                // CGatingGroupMembership field, _MembershipCommand, as instance state.
                case Constants.EPayloadType.EPT_GatingGroupMembership:
                    result = this.GetEPAForGatingGroupMembership(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_BluetoothUnpair:
                    result = this.GetEPAForBluetoothUnpair(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_CommitProjectFile:
                    result = this.GetEPAForCommitProjectFile(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_FullEraseCmd:
                    result = this.GetEPAForFullEraseCmd(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_CommunicationTestCmd:
                    result = this.GetEPAForCommunicationTestCmd(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_EthernetUpdateCmd:
                    result = this.GetEPAForEthernetUpdateCmd(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_NetworkUpdateCmd:
                    // The && short-circuits. With no Kernel the helper is never called, result is
                    // false, and the list stays as created above.
                    result = Kernel != null && GetEPAForNetworkUpdate(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_BeamReportCmd:
                    result = this.GetEPAForBeamReportCmd(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_CameraCmd:
                    result = this.GetEPAForCameraCmd(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_CameraPresetCmd:
                    result = this.GetEPAForCameraPresetCmd(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.EPT_CameraTruthTableCmd:
                    result = this.GetEPAForCameraTruthTableCmd(irobj, ref epaPacket);
                    break;

                // Any payload type without a case is reported at Error level, with a message
                // naming the type, and yields false with an empty list.
                default:
                    E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, EPPT2RoomRCommon.MyFormat("EPayloadType {0} not implemented.", irobj.PayloadType.ToString()), Slf.LogLevel.Error);
                    return false;
            }

            // Reached only from cases that break, so it returns the helper's own success flag
            // unchanged.
            return result;
        }
        #endregion // Methods
    }
}

/*
 * Turns one RoomR command object into zero or more EPA packets, each a byte array, by switching on
 * the command's PayloadType and handing off to one GetEPAFor… builder per type. The builder's bool
 * result becomes the method's result, and the builder fills a list that is created up front and
 * passed by ref. KeepAlive is accepted without producing any packet. Some types are refused on
 * purpose and reported through E2RCommon, and types with no case are reported the same way at a
 * different log level. NetworkUpdate is the one case that depends on the optional Kernel
 * reference.
 */
using System.Collections.Generic;
using RmrProtocol_V10;
using Common;
using Slf;

namespace ObroNia
{
    public partial class CommandConverter
    {
        /// <summary>
        /// Shared helper given to the constructor; the private setter means only code of this class
        /// can replace it. ConvertToEPA calls it to report every payload type it refuses, so it
        /// must be set before any conversion.
        /// </summary>
        public EPPT2RoomRCommon E2RCommon { get; private set; }

        /// <summary>
        /// reference to main CKernel..
        /// NOTE: can be null
        /// </summary>
        public CKernel Kernel { get; set; }

        /// <summary>
        /// This contains the data types for each group.
        /// </summary>
        public Dictionary<string, Constants.EDataType> GroupTypes { get; set; }
        
        /// <summary>
        /// The argument is stored without a null check. A null here would only surface later, when
        /// ConvertToEPA reaches one of the branches that calls E2RCommon.
        /// </summary>
        public CommandConverter(EPPT2RoomRCommon common)           
        {
            E2RCommon = common;
        }

        /// <summary>
        /// vtable is forwarded only to the meter, matrix and identify builders, and fromMacro only
        /// to the SetValue builder; every other case ignores both. A false result means no
        /// conversion was made, and callers should not send the list.
        /// </summary>
        public bool ConvertToEPA(IRCommand irobj, out List<byte[]> epaPacket, CVTable vtable, bool fromMacro = false)
        {
            // The list is created before the switch so that every path hands back a non-null list.
            // For KeepAlive, for the refused types and for unknown types it stays empty, because
            // those paths never touch it.
            epaPacket = new List<byte[]>();

            // Each case returns at once, so exactly one builder runs per call. The builder
            // receives the list by ref, so it can add to it or replace it, and the caller gets
            // whatever list the builder leaves behind.
            switch (irobj.PayloadType)
            {
                case Constants.EPayloadType.Discovery:
                    return GetEPAForDiscovery(irobj, ref epaPacket);
                // KeepAlive counts as a successful conversion that needs no bytes. The caller gets
                // true together with an empty list, which is the only way this method returns true
                // without a builder running.
                case Constants.EPayloadType.KeepAlive:
                    return true;
                case Constants.EPayloadType.Connection:
                    return GetEPAForConnect(irobj, ref epaPacket);
                case Constants.EPayloadType.FirmwareUpdate:
                    return GetEPAForFirmwareUpdate(irobj, ref epaPacket);
                case Constants.EPayloadType.FirmwareUpdateStatus_Hack:
                    return GetEPAForFirmwareUpgradeStatus(irobj, ref epaPacket);
                case Constants.EPayloadType.ResetToLoader:
                    return GetEPAForSystemReset(irobj, ref epaPacket);
                case Constants.EPayloadType.AllMeterCmd:
                    // Meter commands are one of the three builders that also get the vtable, along
                    // with the matrix and identify builders.
                    return GetEPAForMeterCmd(irobj, ref epaPacket, vtable);
                case Constants.EPayloadType.GetValue:
                    return GetEPAForGetValue(irobj, ref epaPacket);
                case Constants.EPayloadType.SetValue:
                    // Only SetValue learns whether the command came from a macro, so any
                    // macro-specific encoding lives inside that builder.
                    return GetEPAForSetValue(irobj, ref epaPacket, fromMacro);
                case Constants.EPayloadType.GetLog:
                    return GetEPAForGetLog(irobj, ref epaPacket);
                case Constants.EPayloadType.GetSystemFile:
                    return GetEPAForGetSystemFileCmd(irobj, ref epaPacket);
                case Constants.EPayloadType.SetSystemFile:
                    return GetEPAForSetSystemFile(irobj, ref epaPacket);
                case Constants.EPayloadType.JumpToMacro:
                    // JumpToMacro is refused on purpose. It is reported at log level V, unlike the
                    // G level the default branch uses, and then the method returns false with an
                    // empty list. Notification, LSF, PartitionState, DividerPreset,
                    // Z3LibraryRequestCommand, RFDevicePairing and ProvisionFirmware follow the
                    // same pattern below.
                    E2RCommon.ThrowNotImplementedException("ConvertToEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()), LogLevel.V);
                    return false;                
                case Constants.EPayloadType.ShutDown:
                    return GetEPAForSystemShutdown(irobj, ref epaPacket);
                case Constants.EPayloadType.SystemDefault:
                    return GetEPAForSystemDefault(irobj, ref epaPacket);
                case Constants.EPayloadType.MatrixCommand:
                    // Matrix commands also receive the vtable, like the meter and identify cases.
                    return GetEPAForMatrixCmd(irobj, ref epaPacket, vtable);
                case Constants.EPayloadType.UnitVersion:
                    return GetEPAForVersionCmd(irobj, ref epaPacket);
                case Constants.EPayloadType.UnitTimer:
                    return GetEPAForMacroDelay(irobj, ref epaPacket);
                case Constants.EPayloadType.GetLiveValues:
                    return GetEPAForGetLiveValues(irobj, ref epaPacket);
                case Constants.EPayloadType.Notification:                    
                    E2RCommon.ThrowNotImplementedException("ConvertToEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()), LogLevel.V);
                    return false;
                case Constants.EPayloadType.RunCommand:
                    return GetEPAForRunCommand(irobj, ref epaPacket);
                case Constants.EPayloadType.DanteGlobalPortCmd:
                    return GetEPAForDanteGlobalPortCmd(irobj, ref epaPacket);
                case Constants.EPayloadType.DeleteFiles:
                    return GetEPAForDeleteFiles(irobj, ref epaPacket);
                case Constants.EPayloadType.ClearMatrix:
                    return GetEPAForClearMatrix(irobj, ref epaPacket);
                case Constants.EPayloadType.TransferFile:
                    return GetEPAForTransferFile(irobj, ref epaPacket);
                case Constants.EPayloadType.HeartBeat:
                    return GetEPAForHeartBeat(irobj, ref epaPacket);
                case Constants.EPayloadType.LSF:
                    E2RCommon.ThrowNotImplementedException("ConvertToEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()), LogLevel.V);
                    return false;
                case Constants.EPayloadType.LowPassCmd:
                    return GetEPAForPassFilterCmd(irobj, ref epaPacket);
                case Constants.EPayloadType.ShelvingCmd:
                    return GetEPAForShelvingFilterCmd(irobj, ref epaPacket);
                case Constants.EPayloadType.PEQCmd:
                    return GetEPAForPeqFilterCmd(irobj, ref epaPacket);
                case Constants.EPayloadType.HornCmd:
                    return GetEPAForHornFilterCmd(irobj, ref epaPacket);
                case Constants.EPayloadType.CrossoverCmd:
                    return GetEPAForCrossoverFilterCmd(irobj, ref epaPacket);
                case Constants.EPayloadType.NotchCmd:
                    return GetEPAForNotchFilterCmd(irobj, ref epaPacket);
                case Constants.EPayloadType.ClearFilter:
                    return GetEPAForClearFilter(irobj, ref epaPacket);
                case Constants.EPayloadType.SetUnitDateTime:
                    return GetEPAForStackDateTime(irobj, ref epaPacket);
                case Constants.EPayloadType.SetAudioPresence:
                    return GetEPAForAudioPresence(irobj, ref epaPacket);
                case Constants.EPayloadType.MicGatePresence:
                    return GetEPAForGatePresence(irobj, ref epaPacket);
                case Constants.EPayloadType.Identify:
                    // Identify is the last of the three cases that pass the vtable on.
                    return GetEPAForIdentify(irobj, ref epaPacket, vtable);
                case Constants.EPayloadType.SystemChecks:
                    return GetEPAForSystemChecks(irobj, ref epaPacket);
                case Constants.EPayloadType.PartitionState:
                    E2RCommon.ThrowNotImplementedException("ConvertToEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()), LogLevel.V);
                    return false;
                case Constants.EPayloadType.DividerState:
                    return GetEPAForDividerStateChange(irobj, ref epaPacket);
                case Constants.EPayloadType.PartitionPreset:
                    return GetEPAForPartitionPresetChange(irobj, ref epaPacket);
                case Constants.EPayloadType.DividerPreset:
                    E2RCommon.ThrowNotImplementedException("ConvertToEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()), LogLevel.V);
                    return false;
                case Constants.EPayloadType.UnitMonitoring:
                    return GetEPAForFeedbackControl(irobj, ref epaPacket);
                case Constants.EPayloadType.IPAddressReport:
                    return GetEPAForIPAddressChanged(irobj, ref epaPacket); 
                case Constants.EPayloadType.SetRelativeValue:
                    return GetEPAForSetRelativeValue(irobj, ref epaPacket);             
                case Constants.EPayloadType.RampCommand:
                    return GetEPAForRamp(irobj, ref epaPacket);
                case Constants.EPayloadType.RFScanCmd:
                    return GetEPAForRFScanCmd(irobj, ref epaPacket);
                case Constants.EPayloadType.Z3LibraryRequestCommand:
                    E2RCommon.ThrowNotImplementedException("ConvertToEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()), LogLevel.V);
                    return false;
                case Constants.EPayloadType.CommitFileChanges:
                    return GetEPAForCommitChangesCmd(irobj, ref epaPacket);
                case Constants.EPayloadType.RFDevicePairing:
                    E2RCommon.ThrowNotImplementedException("ConvertToEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()), LogLevel.V);
                    return false;
                case Constants.EPayloadType.ProvisionFirmware:
                    E2RCommon.ThrowNotImplementedException("ConvertToEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()), LogLevel.V);
                    return false;
                case Constants.EPayloadType.GatingGroupMembership:
                    return GetEPAForGatingGroupMembership(irobj, ref epaPacket);
                case Constants.EPayloadType.BluetoothUnpair:
                    return GetEPAForBluetoothUnpair(irobj, ref epaPacket);
                case Constants.EPayloadType.CommitProjectFile:
                    return GetEPAForCommitProjectFile(irobj, ref epaPacket);
                case Constants.EPayloadType.FullEraseCmd:
                    return GetEPAForFullEraseCmd(irobj, ref epaPacket);
                case Constants.EPayloadType.CommunicationTestCmd:
                    return GetEPAForCommunicationTestCmd(irobj, ref epaPacket);
                case Constants.EPayloadType.EthernetUpdateCmd:
                    return GetEPAForEthernetUpdateCmd(irobj, ref epaPacket);
                case Constants.EPayloadType.NetworkUpdate:
                    // Kernel may be null, so the NetworkUpdate builder runs only when it is set.
                    // For example, a NetworkUpdate command sent while Kernel is null returns false
                    // with an empty list and logs nothing, unlike the refused types above.
                    if (Kernel != null)
                        return GetEPAForNetworkUpdate(irobj, ref epaPacket);
                    else return false;
                // Any payload type without its own case ends up here. It is reported at log level
                // G with its enum name in the message and returns false, so adding a new
                // EPayloadType value needs a new case to avoid this path.
                default:
                    E2RCommon.ThrowNotImplementedException("ConvertToEPA", EPPT2RoomRCommon.MyFormat("EPayloadType {0} not implemented.", irobj.PayloadType.ToString()), LogLevel.G);
                    return false;
            }
        }

        private RmrProtocol_V10.CGatingGroupMembership _MembershipCommand;
    }
}

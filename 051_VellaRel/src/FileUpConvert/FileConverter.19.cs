using NorvaVex;
using System;

namespace FileUpConvert
{
    public partial class FileConverter
    {
        #region Command Conversion Methods
        /// <summary>
        /// Fills the V6 table that maps a command class name to a template instance of that class
        /// and its V6 payload type. The key is the simple class name that nameof produces, with no
        /// namespace, so the same string can be looked up in both the V6 and V5 tables. Each
        /// template is created once here and the same object is returned on every lookup, so any
        /// caller that changes its fields changes it for every later lookup of that name.
        /// </summary>
        private void InitV6CommandInformation()
        {
            // Unqualified names here (CDiscovery, Constants) resolve to NorvaVex through the
            // using directive. The trailing numbers count entries from 0 and mark each command's
            // position. V5 shares positions 0 to 42 with this table, so keep both tables in the
            // same order when adding or moving entries.
            _V6CommandInformation.Add(nameof(CDiscovery), new Tuple<object, Constants.EPayloadType>(new CDiscovery(), Constants.EPayloadType.Discovery)); //0
            _V6CommandInformation.Add(nameof(CDisconnect), new Tuple<object, Constants.EPayloadType>(new CDisconnect(), Constants.EPayloadType.DisconnectCmd)); //1
            _V6CommandInformation.Add(nameof(CConnect), new Tuple<object, Constants.EPayloadType>(new CConnect(), Constants.EPayloadType.ConnectCmd)); //2
            _V6CommandInformation.Add(nameof(CFirmwareUpdate), new Tuple<object, Constants.EPayloadType>(new CFirmwareUpdate(), Constants.EPayloadType.FirmwareUpdateCmd)); //3
            _V6CommandInformation.Add(nameof(CFirmwareUpgradeStatus), new Tuple<object, Constants.EPayloadType>(new CFirmwareUpgradeStatus(), Constants.EPayloadType.FirmwareUpgradeStatusCmd)); //4
            _V6CommandInformation.Add(nameof(CSystemReset), new Tuple<object, Constants.EPayloadType>(new CSystemReset(), Constants.EPayloadType.SystemResetCmd)); //5
            _V6CommandInformation.Add(nameof(CMeterCmd), new Tuple<object, Constants.EPayloadType>(new CMeterCmd(), Constants.EPayloadType.MeterCmd)); //6
            _V6CommandInformation.Add(nameof(CGetValue), new Tuple<object, Constants.EPayloadType>(new CGetValue(), Constants.EPayloadType.GetValueCmd)); //7
            _V6CommandInformation.Add(nameof(CSetValue), new Tuple<object, Constants.EPayloadType>(new CSetValue(), Constants.EPayloadType.SetValueCmd)); //8
            _V6CommandInformation.Add(nameof(CGetLog), new Tuple<object, Constants.EPayloadType>(new CGetLog(), Constants.EPayloadType.GetLogCmd)); //9
            _V6CommandInformation.Add(nameof(CGetSystemFileCmd), new Tuple<object, Constants.EPayloadType>(new CGetSystemFileCmd(), Constants.EPayloadType.GetSystemFileCmd)); //10
            _V6CommandInformation.Add(nameof(CSetSystemFileCmd), new Tuple<object, Constants.EPayloadType>(new CSetSystemFileCmd(), Constants.EPayloadType.SetSystemFileCmd)); //11
            _V6CommandInformation.Add(nameof(CVTableCmd), new Tuple<object, Constants.EPayloadType>(new CVTableCmd(), Constants.EPayloadType.VTableCmd)); //12
            _V6CommandInformation.Add(nameof(CSystemShutdown), new Tuple<object, Constants.EPayloadType>(new CSystemShutdown(), Constants.EPayloadType.SystemShutdownCmd)); //13
            _V6CommandInformation.Add(nameof(CSystemDefault), new Tuple<object, Constants.EPayloadType>(new CSystemDefault(), Constants.EPayloadType.SystemDefaultCmd)); //14
            _V6CommandInformation.Add(nameof(CMatrixCmd), new Tuple<object, Constants.EPayloadType>(new CMatrixCmd(), Constants.EPayloadType.MatrixCmd)); //15
            _V6CommandInformation.Add(nameof(CVersionCmd), new Tuple<object, Constants.EPayloadType>(new CVersionCmd(), Constants.EPayloadType.VersionCmd)); //16
            _V6CommandInformation.Add(nameof(CMacroDelay), new Tuple<object, Constants.EPayloadType>(new CMacroDelay(), Constants.EPayloadType.MacroDelay)); //17
            _V6CommandInformation.Add(nameof(CGetLiveValues), new Tuple<object, Constants.EPayloadType>(new CGetLiveValues(), Constants.EPayloadType.GetLiveValues)); //18
            _V6CommandInformation.Add(nameof(CGpioOutputPinUpdate), new Tuple<object, Constants.EPayloadType>(new CGpioOutputPinUpdate(), Constants.EPayloadType.GpioOutputPinUpdate)); //19
            _V6CommandInformation.Add(nameof(CRunCommand), new Tuple<object, Constants.EPayloadType>(new CRunCommand(), Constants.EPayloadType.RunCommand)); //20
            // The payload member names do not follow the class names. Here it is DanteGlobPort,
            // not DanteGlobalPortCmd, and elsewhere some members drop the Cmd suffix. Neither name
            // can be built from the other, so each pair has to be written out explicitly.
            _V6CommandInformation.Add(nameof(CDanteGlobalPortCmd), new Tuple<object, Constants.EPayloadType>(new CDanteGlobalPortCmd(), Constants.EPayloadType.DanteGlobPort)); //21
            _V6CommandInformation.Add(nameof(CDeleteFiles), new Tuple<object, Constants.EPayloadType>(new CDeleteFiles(), Constants.EPayloadType.DeleteFilesCmd)); //22
            _V6CommandInformation.Add(nameof(CClearMatrix), new Tuple<object, Constants.EPayloadType>(new CClearMatrix(), Constants.EPayloadType.ClearMatrix)); //23
            _V6CommandInformation.Add(nameof(CTransferFile), new Tuple<object, Constants.EPayloadType>(new CTransferFile(), Constants.EPayloadType.TransferFileCmd)); //24
            _V6CommandInformation.Add(nameof(CHeartBeat), new Tuple<object, Constants.EPayloadType>(new CHeartBeat(), Constants.EPayloadType.HeartBeatCmd)); //25
            _V6CommandInformation.Add(nameof(CFileContainer), new Tuple<object, Constants.EPayloadType>(new CFileContainer(), Constants.EPayloadType.FileContainer)); //26
            _V6CommandInformation.Add(nameof(CPassFilterCmd), new Tuple<object, Constants.EPayloadType>(new CPassFilterCmd(), Constants.EPayloadType.PassFilterCmd)); //27
            _V6CommandInformation.Add(nameof(CShelvingFilterCmd), new Tuple<object, Constants.EPayloadType>(new CShelvingFilterCmd(), Constants.EPayloadType.ShelvingFilterCmd)); //28
            _V6CommandInformation.Add(nameof(CPeqFilterCmd), new Tuple<object, Constants.EPayloadType>(new CPeqFilterCmd(), Constants.EPayloadType.PeqFilterCmd)); //29
            _V6CommandInformation.Add(nameof(CHornFilterCmd), new Tuple<object, Constants.EPayloadType>(new CHornFilterCmd(), Constants.EPayloadType.HornFilterCmd)); //30
            _V6CommandInformation.Add(nameof(CCrossoverFilterCmd), new Tuple<object, Constants.EPayloadType>(new CCrossoverFilterCmd(), Constants.EPayloadType.CrossoverFilterCmd)); //31
            _V6CommandInformation.Add(nameof(CNotchFilterCmd), new Tuple<object, Constants.EPayloadType>(new CNotchFilterCmd(), Constants.EPayloadType.NotchFilterCmd)); //32
            _V6CommandInformation.Add(nameof(CClearFilter), new Tuple<object, Constants.EPayloadType>(new CClearFilter(), Constants.EPayloadType.ClearFilter)); //33
            _V6CommandInformation.Add(nameof(CStackDateTimeCmd), new Tuple<object, Constants.EPayloadType>(new CStackDateTimeCmd(), Constants.EPayloadType.StackDateTimeCmd)); //34
            _V6CommandInformation.Add(nameof(CAudioPresenceCmd), new Tuple<object, Constants.EPayloadType>(new CAudioPresenceCmd(), Constants.EPayloadType.AudioPresenceCmd)); //35
            _V6CommandInformation.Add(nameof(CGatePresenceCmd), new Tuple<object, Constants.EPayloadType>(new CGatePresenceCmd(), Constants.EPayloadType.GatePresenceCmd)); //36
            _V6CommandInformation.Add(nameof(CIdentify), new Tuple<object, Constants.EPayloadType>(new CIdentify(), Constants.EPayloadType.IdentifyCmd)); //37
            _V6CommandInformation.Add(nameof(CSystemChecks), new Tuple<object, Constants.EPayloadType>(new CSystemChecks(), Constants.EPayloadType.SystemChecksCmd)); //38
            _V6CommandInformation.Add(nameof(CSignalGeneratorCmd), new Tuple<object, Constants.EPayloadType>(new CSignalGeneratorCmd(), Constants.EPayloadType.SignalGeneratorCmd)); //39
            _V6CommandInformation.Add(nameof(CDividerStateChange), new Tuple<object, Constants.EPayloadType>(new CDividerStateChange(), Constants.EPayloadType.DividerStateChange)); //40
            _V6CommandInformation.Add(nameof(CPartitionPresetChange), new Tuple<object, Constants.EPayloadType>(new CPartitionPresetChange(), Constants.EPayloadType.PartitionPresetChange)); //41
            _V6CommandInformation.Add(nameof(CStackChanged), new Tuple<object, Constants.EPayloadType>(new CStackChanged(), Constants.EPayloadType.StackChanged)); //42
            // Entries 43 to 46 (CFeedbackControl, CIPAddressChanged, CSetRelativeValue, CRamp)
            // have no counterpart in the V5 table. Looking up these names there finds nothing, so
            // code converting between versions must handle a name that exists in only one table.
            _V6CommandInformation.Add(nameof(CFeedbackControl), new Tuple<object, Constants.EPayloadType>(new CFeedbackControl(), Constants.EPayloadType.FeedbackControl)); //43
            _V6CommandInformation.Add(nameof(CIPAddressChanged), new Tuple<object, Constants.EPayloadType>(new CIPAddressChanged(), Constants.EPayloadType.IPAddressChanged)); //44
            _V6CommandInformation.Add(nameof(CSetRelativeValue), new Tuple<object, Constants.EPayloadType>(new CSetRelativeValue(), Constants.EPayloadType.SetRelativeValue)); //45
            _V6CommandInformation.Add(nameof(CRamp), new Tuple<object, Constants.EPayloadType>(new CRamp(), Constants.EPayloadType.RampCmd)); //46
        }
        /// <summary>
        /// Fills the V5 table in the same shape as the V6 table. The template objects and payload
        /// types come from SellaLin, while the keys are the same simple names. This shared
        /// key set is what lets a V5 command name be matched with its V6 entry. The table ends at
        /// entry 42, four entries short of V6.
        /// </summary>
        private void InitV5CommandInformation()
        {
            // nameof(CDiscovery) binds to the V6 type through the using directive, but nameof
            // returns only "CDiscovery", the same string the V5 class name would give. The key
            // therefore matches the V6 key even though the value is a V5 object. Renaming a V6
            // class changes this key as well and would break that match.
            _V5CommandInformation.Add(nameof(CDiscovery), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CDiscovery(), SellaLin.Constants.EPayloadType.Discovery)); //0
            _V5CommandInformation.Add(nameof(CDisconnect), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CDisconnect(), SellaLin.Constants.EPayloadType.DisconnectCmd)); //1
            _V5CommandInformation.Add(nameof(CConnect), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CConnect(), SellaLin.Constants.EPayloadType.ConnectCmd)); //2
            _V5CommandInformation.Add(nameof(CFirmwareUpdate), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CFirmwareUpdate(), SellaLin.Constants.EPayloadType.FirmwareUpdateCmd)); //3
            _V5CommandInformation.Add(nameof(CFirmwareUpgradeStatus), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CFirmwareUpgradeStatus(), SellaLin.Constants.EPayloadType.FirmwareUpgradeStatusCmd)); //4
            _V5CommandInformation.Add(nameof(CSystemReset), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CSystemReset(), SellaLin.Constants.EPayloadType.SystemResetCmd)); //5
            _V5CommandInformation.Add(nameof(CMeterCmd), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CMeterCmd(), SellaLin.Constants.EPayloadType.MeterCmd)); //6
            _V5CommandInformation.Add(nameof(CGetValue), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CGetValue(), SellaLin.Constants.EPayloadType.GetValueCmd)); //7
            _V5CommandInformation.Add(nameof(CSetValue), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CSetValue(), SellaLin.Constants.EPayloadType.SetValueCmd)); //8
            _V5CommandInformation.Add(nameof(CGetLog), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CGetLog(), SellaLin.Constants.EPayloadType.GetLogCmd)); //9
            _V5CommandInformation.Add(nameof(CGetSystemFileCmd), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CGetSystemFileCmd(), SellaLin.Constants.EPayloadType.GetSystemFileCmd)); //10
            _V5CommandInformation.Add(nameof(CSetSystemFileCmd), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CSetSystemFileCmd(), SellaLin.Constants.EPayloadType.SetSystemFileCmd)); //11
            _V5CommandInformation.Add(nameof(CVTableCmd), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CVTableCmd(), SellaLin.Constants.EPayloadType.VTableCmd)); //12
            _V5CommandInformation.Add(nameof(CSystemShutdown), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CSystemShutdown(), SellaLin.Constants.EPayloadType.SystemShutdownCmd)); //13
            _V5CommandInformation.Add(nameof(CSystemDefault), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CSystemDefault(), SellaLin.Constants.EPayloadType.SystemDefaultCmd)); //14
            _V5CommandInformation.Add(nameof(CMatrixCmd), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CMatrixCmd(), SellaLin.Constants.EPayloadType.MatrixCmd)); //15
            _V5CommandInformation.Add(nameof(CVersionCmd), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CVersionCmd(), SellaLin.Constants.EPayloadType.VersionCmd)); //16
            _V5CommandInformation.Add(nameof(CMacroDelay), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CMacroDelay(), SellaLin.Constants.EPayloadType.MacroDelay)); //17
            _V5CommandInformation.Add(nameof(CGetLiveValues), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CGetLiveValues(), SellaLin.Constants.EPayloadType.GetLiveValues)); //18
            _V5CommandInformation.Add(nameof(CGpioOutputPinUpdate), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CGpioOutputPinUpdate(), SellaLin.Constants.EPayloadType.GpioOutputPinUpdate)); //19
            _V5CommandInformation.Add(nameof(CRunCommand), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CRunCommand(), SellaLin.Constants.EPayloadType.RunCommand)); //20
            // As in V6, the payload member is DanteGlobPort rather than a name derived from the
            // class name.
            _V5CommandInformation.Add(nameof(CDanteGlobalPortCmd), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CDanteGlobalPortCmd(), SellaLin.Constants.EPayloadType.DanteGlobPort)); //21
            _V5CommandInformation.Add(nameof(CDeleteFiles), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CDeleteFiles(), SellaLin.Constants.EPayloadType.DeleteFilesCmd)); //22
            _V5CommandInformation.Add(nameof(CClearMatrix), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CClearMatrix(), SellaLin.Constants.EPayloadType.ClearMatrix)); //23
            _V5CommandInformation.Add(nameof(CTransferFile), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CTransferFile(), SellaLin.Constants.EPayloadType.TransferFileCmd)); //24
            _V5CommandInformation.Add(nameof(CHeartBeat), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CHeartBeat(), SellaLin.Constants.EPayloadType.HeartBeatCmd)); //25
            _V5CommandInformation.Add(nameof(CFileContainer), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CFileContainer(), SellaLin.Constants.EPayloadType.FileContainer)); //26
            _V5CommandInformation.Add(nameof(CPassFilterCmd), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CPassFilterCmd(), SellaLin.Constants.EPayloadType.PassFilterCmd)); //27
            _V5CommandInformation.Add(nameof(CShelvingFilterCmd), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CShelvingFilterCmd(), SellaLin.Constants.EPayloadType.ShelvingFilterCmd)); //28
            _V5CommandInformation.Add(nameof(CPeqFilterCmd), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CPeqFilterCmd(), SellaLin.Constants.EPayloadType.PeqFilterCmd)); //29
            _V5CommandInformation.Add(nameof(CHornFilterCmd), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CHornFilterCmd(), SellaLin.Constants.EPayloadType.HornFilterCmd)); //30
            _V5CommandInformation.Add(nameof(CCrossoverFilterCmd), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CCrossoverFilterCmd(), SellaLin.Constants.EPayloadType.CrossoverFilterCmd)); //31
            _V5CommandInformation.Add(nameof(CNotchFilterCmd), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CNotchFilterCmd(), SellaLin.Constants.EPayloadType.NotchFilterCmd)); //32
            _V5CommandInformation.Add(nameof(CClearFilter), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CClearFilter(), SellaLin.Constants.EPayloadType.ClearFilter)); //33
            _V5CommandInformation.Add(nameof(CStackDateTimeCmd), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CStackDateTimeCmd(), SellaLin.Constants.EPayloadType.StackDateTimeCmd)); //34
            _V5CommandInformation.Add(nameof(CAudioPresenceCmd), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CAudioPresenceCmd(), SellaLin.Constants.EPayloadType.AudioPresenceCmd)); //35
            _V5CommandInformation.Add(nameof(CGatePresenceCmd), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CGatePresenceCmd(), SellaLin.Constants.EPayloadType.GatePresenceCmd)); //36
            _V5CommandInformation.Add(nameof(CIdentify), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CIdentify(), SellaLin.Constants.EPayloadType.IdentifyCmd)); //37
            _V5CommandInformation.Add(nameof(CSystemChecks), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CSystemChecks(), SellaLin.Constants.EPayloadType.SystemChecksCmd)); //38
            _V5CommandInformation.Add(nameof(CSignalGeneratorCmd), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CSignalGeneratorCmd(), SellaLin.Constants.EPayloadType.SignalGeneratorCmd)); //39
            _V5CommandInformation.Add(nameof(CDividerStateChange), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CDividerStateChange(), SellaLin.Constants.EPayloadType.DividerStateChange)); //40
            _V5CommandInformation.Add(nameof(CPartitionPresetChange), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CPartitionPresetChange(), SellaLin.Constants.EPayloadType.PartitionPresetChange)); //41
            // This is the last shared entry (42). Any command added to V5 later must take the next
            // position and use the same key string as its V6 entry, or the two tables stop lining
            // up by name.
            _V5CommandInformation.Add(nameof(CStackChanged), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CStackChanged(), SellaLin.Constants.EPayloadType.StackChanged)); //42
        }
        #endregion
    }
}

/*
 * Builds four lookup tables, one per protocol generation, that pair a command's simple type name
 * with a newly constructed template object and that generation's payload type. The V6 table uses
 * NorvaVex types, V5 uses SellaLin, V4 uses RmrProtocol_V4 and V3 uses IxteLix. Each method writes
 * only its own table, so the four can run in any order. Every table uses the same name keys in the
 * same order, so one command name finds its counterpart in each generation that has it. The tables
 * get shorter going back: 47 entries for V6, 43 for V5 and V4, and 36 for V3, so a name can be
 * present in a newer table and absent from an older one.
 */
using NorvaVex;
using System;

namespace FileUpConvert
{
    public partial class FileConverter
    {
        #region Command Conversion Methods
        /// <summary>
        /// Adds 47 entries, numbered 0 to 46, and returns nothing. No Clear call comes first, so
        /// the entries go into whatever the table already holds. Each value is a tuple: Item1 is
        /// the template, typed as object, and Item2 is the NorvaVex payload type. Code that reads
        /// Item1 needs a cast or a type test to reach the command's own members.
        /// </summary>
        private void InitV6CommandInformation()
        {
            // Unqualified names here (CDiscovery, Constants) resolve to NorvaVex through the
            // using directive. The trailing numbers count entries from 0 and mark each command's
            // position. V5 shares positions 0 to 42 with this table, so keep both tables in the
            // same order when adding or moving entries.
            _V6CommandInformation.Add(nameof(CDiscovery), new Tuple<object, Constants.EPayloadType>(new CDiscovery(), Constants.EPayloadType.Discovery)); //0
            // nameof produces only the simple name, here "CDisconnect", and fixes it at compile
            // time. All four tables spell the key this way, so renaming that type changes the key
            // in every table together, and removing it stops the build.
            _V6CommandInformation.Add(nameof(CDisconnect), new Tuple<object, Constants.EPayloadType>(new CDisconnect(), Constants.EPayloadType.DisconnectCmd)); //1
            _V6CommandInformation.Add(nameof(CConnect), new Tuple<object, Constants.EPayloadType>(new CConnect(), Constants.EPayloadType.ConnectCmd)); //2
            // The payload member is written out in each entry rather than derived from the class
            // name, because the names follow no single rule. CFirmwareUpdate maps to
            // FirmwareUpdateCmd and gains a suffix, while CMacroDelay at 17 maps to MacroDelay and
            // gains none.
            _V6CommandInformation.Add(nameof(CFirmwareUpdate), new Tuple<object, Constants.EPayloadType>(new CFirmwareUpdate(), Constants.EPayloadType.FirmwareUpdateCmd)); //3
            _V6CommandInformation.Add(nameof(CFirmwareUpgradeStatus), new Tuple<object, Constants.EPayloadType>(new CFirmwareUpgradeStatus(), Constants.EPayloadType.FirmwareUpgradeStatusCmd)); //4
            _V6CommandInformation.Add(nameof(CSystemReset), new Tuple<object, Constants.EPayloadType>(new CSystemReset(), Constants.EPayloadType.SystemResetCmd)); //5
            // Positions 0 to 35 carry a key in all four tables. Looking up "CMeterCmd" gives a
            // NorvaVex, SellaLin, RmrProtocol_V4 or IxteLix template, depending on which table is
            // read.
            _V6CommandInformation.Add(nameof(CMeterCmd), new Tuple<object, Constants.EPayloadType>(new CMeterCmd(), Constants.EPayloadType.MeterCmd)); //6
            _V6CommandInformation.Add(nameof(CGetValue), new Tuple<object, Constants.EPayloadType>(new CGetValue(), Constants.EPayloadType.GetValueCmd)); //7
            _V6CommandInformation.Add(nameof(CSetValue), new Tuple<object, Constants.EPayloadType>(new CSetValue(), Constants.EPayloadType.SetValueCmd)); //8
            _V6CommandInformation.Add(nameof(CGetLog), new Tuple<object, Constants.EPayloadType>(new CGetLog(), Constants.EPayloadType.GetLogCmd)); //9
            // CGetSystemFileCmd and CSetSystemFileCmd, at 10 and 11, keep the Cmd suffix in the V6
            // payload name, but V4 drops it (GetSystemFile, SetSystemFile). Match entries across
            // tables by key, not by payload member text.
            _V6CommandInformation.Add(nameof(CGetSystemFileCmd), new Tuple<object, Constants.EPayloadType>(new CGetSystemFileCmd(), Constants.EPayloadType.GetSystemFileCmd)); //10
            _V6CommandInformation.Add(nameof(CSetSystemFileCmd), new Tuple<object, Constants.EPayloadType>(new CSetSystemFileCmd(), Constants.EPayloadType.SetSystemFileCmd)); //11
            _V6CommandInformation.Add(nameof(CVTableCmd), new Tuple<object, Constants.EPayloadType>(new CVTableCmd(), Constants.EPayloadType.VTableCmd)); //12
            _V6CommandInformation.Add(nameof(CSystemShutdown), new Tuple<object, Constants.EPayloadType>(new CSystemShutdown(), Constants.EPayloadType.SystemShutdownCmd)); //13
            _V6CommandInformation.Add(nameof(CSystemDefault), new Tuple<object, Constants.EPayloadType>(new CSystemDefault(), Constants.EPayloadType.SystemDefaultCmd)); //14
            _V6CommandInformation.Add(nameof(CMatrixCmd), new Tuple<object, Constants.EPayloadType>(new CMatrixCmd(), Constants.EPayloadType.MatrixCmd)); //15
            _V6CommandInformation.Add(nameof(CVersionCmd), new Tuple<object, Constants.EPayloadType>(new CVersionCmd(), Constants.EPayloadType.VersionCmd)); //16
            // The payload member MacroDelay is spelled the same here, in V5 and in V4, but V3 uses
            // CMacroDelay. This is one example of why the key, not the enum name, is the common
            // link.
            _V6CommandInformation.Add(nameof(CMacroDelay), new Tuple<object, Constants.EPayloadType>(new CMacroDelay(), Constants.EPayloadType.MacroDelay)); //17
            _V6CommandInformation.Add(nameof(CGetLiveValues), new Tuple<object, Constants.EPayloadType>(new CGetLiveValues(), Constants.EPayloadType.GetLiveValues)); //18
            _V6CommandInformation.Add(nameof(CGpioOutputPinUpdate), new Tuple<object, Constants.EPayloadType>(new CGpioOutputPinUpdate(), Constants.EPayloadType.GpioOutputPinUpdate)); //19
            _V6CommandInformation.Add(nameof(CRunCommand), new Tuple<object, Constants.EPayloadType>(new CRunCommand(), Constants.EPayloadType.RunCommand)); //20
            // CDanteGlobalPortCmd maps to DanteGlobPort here and in V5, to DanteGlobalPortCmd in
            // V4, and to CDanteGlobalPortCmd in V3. The key "CDanteGlobalPortCmd" is the one text
            // that ties these four spellings together.
            _V6CommandInformation.Add(nameof(CDanteGlobalPortCmd), new Tuple<object, Constants.EPayloadType>(new CDanteGlobalPortCmd(), Constants.EPayloadType.DanteGlobPort)); //21
            _V6CommandInformation.Add(nameof(CDeleteFiles), new Tuple<object, Constants.EPayloadType>(new CDeleteFiles(), Constants.EPayloadType.DeleteFilesCmd)); //22
            _V6CommandInformation.Add(nameof(CClearMatrix), new Tuple<object, Constants.EPayloadType>(new CClearMatrix(), Constants.EPayloadType.ClearMatrix)); //23
            // TransferFileCmd at 24 carries a suffix that V4's TransferFile does not. Adding a
            // suffix by rule would give the wrong V4 member.
            _V6CommandInformation.Add(nameof(CTransferFile), new Tuple<object, Constants.EPayloadType>(new CTransferFile(), Constants.EPayloadType.TransferFileCmd)); //24
            _V6CommandInformation.Add(nameof(CHeartBeat), new Tuple<object, Constants.EPayloadType>(new CHeartBeat(), Constants.EPayloadType.HeartBeatCmd)); //25
            _V6CommandInformation.Add(nameof(CFileContainer), new Tuple<object, Constants.EPayloadType>(new CFileContainer(), Constants.EPayloadType.FileContainer)); //26
            // Positions 27 to 34, from CPassFilterCmd through CStackDateTimeCmd, use the same
            // payload member names in V6, V5 and V4. This is the longest run in which the V4 names
            // match the newer ones.
            _V6CommandInformation.Add(nameof(CPassFilterCmd), new Tuple<object, Constants.EPayloadType>(new CPassFilterCmd(), Constants.EPayloadType.PassFilterCmd)); //27
            _V6CommandInformation.Add(nameof(CShelvingFilterCmd), new Tuple<object, Constants.EPayloadType>(new CShelvingFilterCmd(), Constants.EPayloadType.ShelvingFilterCmd)); //28
            _V6CommandInformation.Add(nameof(CPeqFilterCmd), new Tuple<object, Constants.EPayloadType>(new CPeqFilterCmd(), Constants.EPayloadType.PeqFilterCmd)); //29
            _V6CommandInformation.Add(nameof(CHornFilterCmd), new Tuple<object, Constants.EPayloadType>(new CHornFilterCmd(), Constants.EPayloadType.HornFilterCmd)); //30
            _V6CommandInformation.Add(nameof(CCrossoverFilterCmd), new Tuple<object, Constants.EPayloadType>(new CCrossoverFilterCmd(), Constants.EPayloadType.CrossoverFilterCmd)); //31
            _V6CommandInformation.Add(nameof(CNotchFilterCmd), new Tuple<object, Constants.EPayloadType>(new CNotchFilterCmd(), Constants.EPayloadType.NotchFilterCmd)); //32
            _V6CommandInformation.Add(nameof(CClearFilter), new Tuple<object, Constants.EPayloadType>(new CClearFilter(), Constants.EPayloadType.ClearFilter)); //33
            _V6CommandInformation.Add(nameof(CStackDateTimeCmd), new Tuple<object, Constants.EPayloadType>(new CStackDateTimeCmd(), Constants.EPayloadType.StackDateTimeCmd)); //34
            // CAudioPresenceCmd at 35 is the last name the V3 table holds. A lookup of this key
            // succeeds in all four tables.
            _V6CommandInformation.Add(nameof(CAudioPresenceCmd), new Tuple<object, Constants.EPayloadType>(new CAudioPresenceCmd(), Constants.EPayloadType.AudioPresenceCmd)); //35
            // CGatePresenceCmd at 36 is the first name with no V3 key. From here to 42, lookups
            // succeed only in V4, V5 and V6.
            _V6CommandInformation.Add(nameof(CGatePresenceCmd), new Tuple<object, Constants.EPayloadType>(new CGatePresenceCmd(), Constants.EPayloadType.GatePresenceCmd)); //36
            // IdentifyCmd here and in V5 corresponds to Identify in V4 and CIdentify in V3, all
            // under the key "CIdentify".
            _V6CommandInformation.Add(nameof(CIdentify), new Tuple<object, Constants.EPayloadType>(new CIdentify(), Constants.EPayloadType.IdentifyCmd)); //37
            _V6CommandInformation.Add(nameof(CSystemChecks), new Tuple<object, Constants.EPayloadType>(new CSystemChecks(), Constants.EPayloadType.SystemChecksCmd)); //38
            _V6CommandInformation.Add(nameof(CSignalGeneratorCmd), new Tuple<object, Constants.EPayloadType>(new CSignalGeneratorCmd(), Constants.EPayloadType.SignalGeneratorCmd)); //39
            _V6CommandInformation.Add(nameof(CDividerStateChange), new Tuple<object, Constants.EPayloadType>(new CDividerStateChange(), Constants.EPayloadType.DividerStateChange)); //40
            _V6CommandInformation.Add(nameof(CPartitionPresetChange), new Tuple<object, Constants.EPayloadType>(new CPartitionPresetChange(), Constants.EPayloadType.PartitionPresetChange)); //41
            // CStackChanged at 42 is the last position shared with the V5 and V4 tables. Both of
            // those end on this same name.
            _V6CommandInformation.Add(nameof(CStackChanged), new Tuple<object, Constants.EPayloadType>(new CStackChanged(), Constants.EPayloadType.StackChanged)); //42
            // The four names at positions 43 to 46 appear in no other table. A lookup of
            // "CFeedbackControl" in the V5, V4 or V3 table finds no key.
            _V6CommandInformation.Add(nameof(CFeedbackControl), new Tuple<object, Constants.EPayloadType>(new CFeedbackControl(), Constants.EPayloadType.FeedbackControl)); //43
            _V6CommandInformation.Add(nameof(CIPAddressChanged), new Tuple<object, Constants.EPayloadType>(new CIPAddressChanged(), Constants.EPayloadType.IPAddressChanged)); //44
            _V6CommandInformation.Add(nameof(CSetRelativeValue), new Tuple<object, Constants.EPayloadType>(new CSetRelativeValue(), Constants.EPayloadType.SetRelativeValue)); //45
            // A new command goes after this entry with the next number, 47. Inserting one earlier
            // would shift the numbering that V5 and V4 follow for 0 to 42 and that V3 follows for
            // 0 to 35. CRamp maps to RampCmd, which adds a suffix the class name lacks.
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
            // The key comes from the same unqualified name used in the V6 table, not from the
            // SellaLin.CDiscovery built beside it. In every entry of this method the SellaLin type
            // has the same simple name as the key, which keeps keys and templates aligned.
            // Renaming a SellaLin type would not change its key.
            _V5CommandInformation.Add(nameof(CDiscovery), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CDiscovery(), SellaLin.Constants.EPayloadType.Discovery)); //0
            // The V5 payload member names match the V6 spellings entry for entry, for example
            // DisconnectCmd here and at V6 position 1. They belong to
            // SellaLin.Constants.EPayloadType, a different enum type, so a V5 value cannot be
            // assigned where a NorvaVex value is expected without an explicit conversion.
            _V5CommandInformation.Add(nameof(CDisconnect), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CDisconnect(), SellaLin.Constants.EPayloadType.DisconnectCmd)); //1
            _V5CommandInformation.Add(nameof(CConnect), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CConnect(), SellaLin.Constants.EPayloadType.ConnectCmd)); //2
            // The tuple type here is Tuple<object, SellaLin.Constants.EPayloadType>, which differs
            // from the V6 tuple type. A value read from one table cannot be stored in another
            // table as it is.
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
            // DanteGlobPort keeps the V6 spelling. V4 switches to DanteGlobalPortCmd at the same
            // position, 21.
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
            // CGatePresenceCmd at 36 has a key here and in V4 but none in V3. The gap between
            // tables starts at this position.
            _V5CommandInformation.Add(nameof(CGatePresenceCmd), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CGatePresenceCmd(), SellaLin.Constants.EPayloadType.GatePresenceCmd)); //36
            _V5CommandInformation.Add(nameof(CIdentify), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CIdentify(), SellaLin.Constants.EPayloadType.IdentifyCmd)); //37
            _V5CommandInformation.Add(nameof(CSystemChecks), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CSystemChecks(), SellaLin.Constants.EPayloadType.SystemChecksCmd)); //38
            _V5CommandInformation.Add(nameof(CSignalGeneratorCmd), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CSignalGeneratorCmd(), SellaLin.Constants.EPayloadType.SignalGeneratorCmd)); //39
            _V5CommandInformation.Add(nameof(CDividerStateChange), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CDividerStateChange(), SellaLin.Constants.EPayloadType.DividerStateChange)); //40
            _V5CommandInformation.Add(nameof(CPartitionPresetChange), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CPartitionPresetChange(), SellaLin.Constants.EPayloadType.PartitionPresetChange)); //41
            // This last entry brings the table to 43 entries. The V6 names CFeedbackControl,
            // CIPAddressChanged, CSetRelativeValue and CRamp, at 43 to 46, have no key here.
            _V5CommandInformation.Add(nameof(CStackChanged), new Tuple<object, SellaLin.Constants.EPayloadType>(new SellaLin.CStackChanged(), SellaLin.Constants.EPayloadType.StackChanged)); //42
        }
        /// <summary>
        /// Fills the V4 table in the same shape and order as the V5 table: the same simple names as
        /// keys, with RmrProtocol_V4 templates and payload types.
        /// </summary>
        private void InitV4CommandInformation()
        {
            // Discovery is one of the few payload members spelled the same in V4 as in V5 and V6.
            // Most early V4 members differ.
            _V4CommandInformation.Add(nameof(CDiscovery), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CDiscovery(), RmrProtocol_V4.Constants.EPayloadType.Discovery)); //0
            // V4 payload members often drop the Cmd suffix that V5 and V6 carry: here Disconnect,
            // versus DisconnectCmd. The member names cannot be matched by text across generations,
            // so the shared key is what pairs them.
            _V4CommandInformation.Add(nameof(CDisconnect), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CDisconnect(), RmrProtocol_V4.Constants.EPayloadType.Disconnect)); //1
            _V4CommandInformation.Add(nameof(CConnect), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CConnect(), RmrProtocol_V4.Constants.EPayloadType.Connect)); //2
            // CFirmwareUpdate maps to FirmwareUpload, a different word, not just a dropped suffix.
            // At position 4, CFirmwareUpgradeStatus likewise maps to FirmwareStatus.
            _V4CommandInformation.Add(nameof(CFirmwareUpdate), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CFirmwareUpdate(), RmrProtocol_V4.Constants.EPayloadType.FirmwareUpload)); //3
            _V4CommandInformation.Add(nameof(CFirmwareUpgradeStatus), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CFirmwareUpgradeStatus(), RmrProtocol_V4.Constants.EPayloadType.FirmwareStatus)); //4
            _V4CommandInformation.Add(nameof(CSystemReset), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CSystemReset(), RmrProtocol_V4.Constants.EPayloadType.SystemReset)); //5
            // CMeterCmd maps to Meter, yet VTableCmd at 12, MatrixCmd at 15 and VersionCmd at 16
            // keep the suffix. Neither form can be assumed when adding an entry; each member must
            // be taken from the RmrProtocol_V4 enum.
            _V4CommandInformation.Add(nameof(CMeterCmd), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CMeterCmd(), RmrProtocol_V4.Constants.EPayloadType.Meter)); //6
            _V4CommandInformation.Add(nameof(CGetValue), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CGetValue(), RmrProtocol_V4.Constants.EPayloadType.GetValue)); //7
            _V4CommandInformation.Add(nameof(CSetValue), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CSetValue(), RmrProtocol_V4.Constants.EPayloadType.SetValue)); //8
            _V4CommandInformation.Add(nameof(CGetLog), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CGetLog(), RmrProtocol_V4.Constants.EPayloadType.GetLog)); //9
            _V4CommandInformation.Add(nameof(CGetSystemFileCmd), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CGetSystemFileCmd(), RmrProtocol_V4.Constants.EPayloadType.GetSystemFile)); //10
            _V4CommandInformation.Add(nameof(CSetSystemFileCmd), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CSetSystemFileCmd(), RmrProtocol_V4.Constants.EPayloadType.SetSystemFile)); //11
            _V4CommandInformation.Add(nameof(CVTableCmd), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CVTableCmd(), RmrProtocol_V4.Constants.EPayloadType.VTableCmd)); //12
            _V4CommandInformation.Add(nameof(CSystemShutdown), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CSystemShutdown(), RmrProtocol_V4.Constants.EPayloadType.SystemShutdown)); //13
            _V4CommandInformation.Add(nameof(CSystemDefault), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CSystemDefault(), RmrProtocol_V4.Constants.EPayloadType.SystemDefault)); //14
            _V4CommandInformation.Add(nameof(CMatrixCmd), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CMatrixCmd(), RmrProtocol_V4.Constants.EPayloadType.MatrixCmd)); //15
            _V4CommandInformation.Add(nameof(CVersionCmd), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CVersionCmd(), RmrProtocol_V4.Constants.EPayloadType.VersionCmd)); //16
            _V4CommandInformation.Add(nameof(CMacroDelay), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CMacroDelay(), RmrProtocol_V4.Constants.EPayloadType.MacroDelay)); //17
            _V4CommandInformation.Add(nameof(CGetLiveValues), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CGetLiveValues(), RmrProtocol_V4.Constants.EPayloadType.GetLiveValues)); //18
            _V4CommandInformation.Add(nameof(CGpioOutputPinUpdate), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CGpioOutputPinUpdate(), RmrProtocol_V4.Constants.EPayloadType.GpioOutputPinUpdate)); //19
            _V4CommandInformation.Add(nameof(CRunCommand), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CRunCommand(), RmrProtocol_V4.Constants.EPayloadType.RunCommand)); //20
            // DanteGlobalPortCmd spells out "Global" and keeps the suffix. It differs from
            // DanteGlobPort in V5 and V6 and from CDanteGlobalPortCmd in V3.
            _V4CommandInformation.Add(nameof(CDanteGlobalPortCmd), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CDanteGlobalPortCmd(), RmrProtocol_V4.Constants.EPayloadType.DanteGlobalPortCmd)); //21
            _V4CommandInformation.Add(nameof(CDeleteFiles), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CDeleteFiles(), RmrProtocol_V4.Constants.EPayloadType.DeleteFiles)); //22
            _V4CommandInformation.Add(nameof(CClearMatrix), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CClearMatrix(), RmrProtocol_V4.Constants.EPayloadType.ClearMatrix)); //23
            _V4CommandInformation.Add(nameof(CTransferFile), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CTransferFile(), RmrProtocol_V4.Constants.EPayloadType.TransferFile)); //24
            _V4CommandInformation.Add(nameof(CHeartBeat), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CHeartBeat(), RmrProtocol_V4.Constants.EPayloadType.HeartBeat)); //25
            _V4CommandInformation.Add(nameof(CFileContainer), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CFileContainer(), RmrProtocol_V4.Constants.EPayloadType.FileContainer)); //26
            // From here through StackDateTimeCmd at 34, the member names are the same as in V5 and
            // V6. In this stretch a name-by-name comparison between the tables would line up.
            _V4CommandInformation.Add(nameof(CPassFilterCmd), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CPassFilterCmd(), RmrProtocol_V4.Constants.EPayloadType.PassFilterCmd)); //27
            _V4CommandInformation.Add(nameof(CShelvingFilterCmd), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CShelvingFilterCmd(), RmrProtocol_V4.Constants.EPayloadType.ShelvingFilterCmd)); //28
            _V4CommandInformation.Add(nameof(CPeqFilterCmd), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CPeqFilterCmd(), RmrProtocol_V4.Constants.EPayloadType.PeqFilterCmd)); //29
            _V4CommandInformation.Add(nameof(CHornFilterCmd), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CHornFilterCmd(), RmrProtocol_V4.Constants.EPayloadType.HornFilterCmd)); //30
            _V4CommandInformation.Add(nameof(CCrossoverFilterCmd), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CCrossoverFilterCmd(), RmrProtocol_V4.Constants.EPayloadType.CrossoverFilterCmd)); //31
            _V4CommandInformation.Add(nameof(CNotchFilterCmd), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CNotchFilterCmd(), RmrProtocol_V4.Constants.EPayloadType.NotchFilterCmd)); //32
            _V4CommandInformation.Add(nameof(CClearFilter), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CClearFilter(), RmrProtocol_V4.Constants.EPayloadType.ClearFilter)); //33
            _V4CommandInformation.Add(nameof(CStackDateTimeCmd), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CStackDateTimeCmd(), RmrProtocol_V4.Constants.EPayloadType.StackDateTimeCmd)); //34
            // AudioPresence, GatePresence, Identify and SystemChecks, at 35 to 38, drop the
            // suffix. SignalGeneratorCmd at 39 keeps it, as in V5.
            _V4CommandInformation.Add(nameof(CAudioPresenceCmd), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CAudioPresenceCmd(), RmrProtocol_V4.Constants.EPayloadType.AudioPresence)); //35
            _V4CommandInformation.Add(nameof(CGatePresenceCmd), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CGatePresenceCmd(), RmrProtocol_V4.Constants.EPayloadType.GatePresence)); //36
            _V4CommandInformation.Add(nameof(CIdentify), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CIdentify(), RmrProtocol_V4.Constants.EPayloadType.Identify)); //37
            _V4CommandInformation.Add(nameof(CSystemChecks), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CSystemChecks(), RmrProtocol_V4.Constants.EPayloadType.SystemChecks)); //38
            _V4CommandInformation.Add(nameof(CSignalGeneratorCmd), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CSignalGeneratorCmd(), RmrProtocol_V4.Constants.EPayloadType.SignalGeneratorCmd)); //39
            // Positions 40 to 42 use the same member names as V5 and V6, since none of them
            // carries a Cmd suffix in any of these three generations.
            _V4CommandInformation.Add(nameof(CDividerStateChange), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CDividerStateChange(), RmrProtocol_V4.Constants.EPayloadType.DividerStateChange)); //40
            _V4CommandInformation.Add(nameof(CPartitionPresetChange), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CPartitionPresetChange(), RmrProtocol_V4.Constants.EPayloadType.PartitionPresetChange)); //41
            // The last V4 entry gives 43 in total, the same count as V5. Because the keys are
            // equal, every V5 key has a V4 counterpart.
            _V4CommandInformation.Add(nameof(CStackChanged), new Tuple<object, RmrProtocol_V4.Constants.EPayloadType>(new RmrProtocol_V4.CStackChanged(), RmrProtocol_V4.Constants.EPayloadType.StackChanged)); //42
        }
        /// <summary>
        /// Fills the V3 table with the commands version 3 has: the first 36 entries of the V4 table,
        /// with IxteLix templates and payload types.
        /// </summary>
        private void InitV3CommandInformation()
        {
            // In V3 the payload member name equals the class name, C prefix included (CDiscovery
            // for IxteLix.CDiscovery), in every entry of this method. Only in this table do the
            // key, the class and the enum member share one text.
            _V3CommandInformation.Add(nameof(CDiscovery), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CDiscovery(), IxteLix.Constants.EPayloadType.CDiscovery)); //0
            _V3CommandInformation.Add(nameof(CDisconnect), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CDisconnect(), IxteLix.Constants.EPayloadType.CDisconnect)); //1
            // The tuple type, Tuple<object, IxteLix.Constants.EPayloadType>, differs from the
            // tuple types of the other three tables. Each table therefore has its own value type
            // and its own run of Add calls.
            _V3CommandInformation.Add(nameof(CConnect), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CConnect(), IxteLix.Constants.EPayloadType.CConnect)); //2
            // CFirmwareUpdate keeps its own name here, where V4 used FirmwareUpload. The two
            // entries are linked only through the key "CFirmwareUpdate".
            _V3CommandInformation.Add(nameof(CFirmwareUpdate), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CFirmwareUpdate(), IxteLix.Constants.EPayloadType.CFirmwareUpdate)); //3
            _V3CommandInformation.Add(nameof(CFirmwareUpgradeStatus), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CFirmwareUpgradeStatus(), IxteLix.Constants.EPayloadType.CFirmwareUpgradeStatus)); //4
            _V3CommandInformation.Add(nameof(CSystemReset), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CSystemReset(), IxteLix.Constants.EPayloadType.CSystemReset)); //5
            _V3CommandInformation.Add(nameof(CMeterCmd), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CMeterCmd(), IxteLix.Constants.EPayloadType.CMeterCmd)); //6
            _V3CommandInformation.Add(nameof(CGetValue), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CGetValue(), IxteLix.Constants.EPayloadType.CGetValue)); //7
            _V3CommandInformation.Add(nameof(CSetValue), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CSetValue(), IxteLix.Constants.EPayloadType.CSetValue)); //8
            _V3CommandInformation.Add(nameof(CGetLog), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CGetLog(), IxteLix.Constants.EPayloadType.CGetLog)); //9
            _V3CommandInformation.Add(nameof(CGetSystemFileCmd), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CGetSystemFileCmd(), IxteLix.Constants.EPayloadType.CGetSystemFileCmd)); //10
            _V3CommandInformation.Add(nameof(CSetSystemFileCmd), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CSetSystemFileCmd(), IxteLix.Constants.EPayloadType.CSetSystemFileCmd)); //11
            _V3CommandInformation.Add(nameof(CVTableCmd), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CVTableCmd(), IxteLix.Constants.EPayloadType.CVTableCmd)); //12
            _V3CommandInformation.Add(nameof(CSystemShutdown), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CSystemShutdown(), IxteLix.Constants.EPayloadType.CSystemShutdown)); //13
            _V3CommandInformation.Add(nameof(CSystemDefault), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CSystemDefault(), IxteLix.Constants.EPayloadType.CSystemDefault)); //14
            _V3CommandInformation.Add(nameof(CMatrixCmd), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CMatrixCmd(), IxteLix.Constants.EPayloadType.CMatrixCmd)); //15
            _V3CommandInformation.Add(nameof(CVersionCmd), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CVersionCmd(), IxteLix.Constants.EPayloadType.CVersionCmd)); //16
            _V3CommandInformation.Add(nameof(CMacroDelay), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CMacroDelay(), IxteLix.Constants.EPayloadType.CMacroDelay)); //17
            _V3CommandInformation.Add(nameof(CGetLiveValues), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CGetLiveValues(), IxteLix.Constants.EPayloadType.CGetLiveValues)); //18
            _V3CommandInformation.Add(nameof(CGpioOutputPinUpdate), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CGpioOutputPinUpdate(), IxteLix.Constants.EPayloadType.CGpioOutputPinUpdate)); //19
            _V3CommandInformation.Add(nameof(CRunCommand), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CRunCommand(), IxteLix.Constants.EPayloadType.CRunCommand)); //20
            // CDanteGlobalPortCmd is the fourth spelling of this payload across the tables. Here
            // it equals the class name, as every V3 member does.
            _V3CommandInformation.Add(nameof(CDanteGlobalPortCmd), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CDanteGlobalPortCmd(), IxteLix.Constants.EPayloadType.CDanteGlobalPortCmd)); //21
            _V3CommandInformation.Add(nameof(CDeleteFiles), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CDeleteFiles(), IxteLix.Constants.EPayloadType.CDeleteFiles)); //22
            _V3CommandInformation.Add(nameof(CClearMatrix), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CClearMatrix(), IxteLix.Constants.EPayloadType.CClearMatrix)); //23
            _V3CommandInformation.Add(nameof(CTransferFile), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CTransferFile(), IxteLix.Constants.EPayloadType.CTransferFile)); //24
            _V3CommandInformation.Add(nameof(CHeartBeat), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CHeartBeat(), IxteLix.Constants.EPayloadType.CHeartBeat)); //25
            _V3CommandInformation.Add(nameof(CFileContainer), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CFileContainer(), IxteLix.Constants.EPayloadType.CFileContainer)); //26
            _V3CommandInformation.Add(nameof(CPassFilterCmd), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CPassFilterCmd(), IxteLix.Constants.EPayloadType.CPassFilterCmd)); //27
            _V3CommandInformation.Add(nameof(CShelvingFilterCmd), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CShelvingFilterCmd(), IxteLix.Constants.EPayloadType.CShelvingFilterCmd)); //28
            _V3CommandInformation.Add(nameof(CPeqFilterCmd), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CPeqFilterCmd(), IxteLix.Constants.EPayloadType.CPeqFilterCmd)); //29
            _V3CommandInformation.Add(nameof(CHornFilterCmd), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CHornFilterCmd(), IxteLix.Constants.EPayloadType.CHornFilterCmd)); //30
            _V3CommandInformation.Add(nameof(CCrossoverFilterCmd), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CCrossoverFilterCmd(), IxteLix.Constants.EPayloadType.CCrossoverFilterCmd)); //31
            _V3CommandInformation.Add(nameof(CNotchFilterCmd), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CNotchFilterCmd(), IxteLix.Constants.EPayloadType.CNotchFilterCmd)); //32
            // ClearFilter in the other tables becomes CClearFilter here. The rule for V3 is to add
            // the prefix, not to strip or add a suffix.
            _V3CommandInformation.Add(nameof(CClearFilter), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CClearFilter(), IxteLix.Constants.EPayloadType.CClearFilter)); //33
            _V3CommandInformation.Add(nameof(CStackDateTimeCmd), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CStackDateTimeCmd(), IxteLix.Constants.EPayloadType.CStackDateTimeCmd)); //34
            // CAudioPresenceCmd at 35 ends the table at 36 entries. The eleven V6 names from
            // CGatePresenceCmd at 36 to CRamp at 46 have no V3 key, and the seven from 36 to 42
            // are also absent here though present in V4 and V5.
            _V3CommandInformation.Add(nameof(CAudioPresenceCmd), new Tuple<object, IxteLix.Constants.EPayloadType>(new IxteLix.CAudioPresenceCmd(), IxteLix.Constants.EPayloadType.CAudioPresenceCmd)); //35
        }
        #endregion
    }
}

/*
 * Fills two lookup tables on the converter, one per protocol generation, each mapping a command
 * name string to a pair: a newly built command object and the payload type enum value that goes
 * with it. InitV8CommandInformation fills _V8CommandInformation from the BradeTia namespace, and
 * InitV7CommandInformation fills _V7CommandInformation from the RmrProtocol_V7 namespace, using
 * the same 52 keys in the same order. The object half of each pair is typed as object, so code
 * that reads an entry has to cast it to the concrete command class before using its members. Each
 * method calls Add directly on its field, so that field must already hold a collection when the
 * method runs, and the method must run before anything looks up its table.
 */
using System;

namespace FileUpConvert
{
    public partial class FileConverter
    {
        /// <summary>
        /// Adds 52 entries to _V8CommandInformation, each pairing a new BradeTia command instance
        /// with a BradeTia.Constants.EPayloadType value. Nothing is cleared first, so a second call
        /// on the same converter repeats every Add with the same keys, and the outcome then depends
        /// on how that collection's Add treats a key it already holds. In most entries the key is
        /// the simple class name of the object built on the same line, but the enum member is
        /// chosen per line, so the enum value cannot be worked out from the key text.
        /// </summary>
        private void InitV8CommandInformation()
        {
            // Each command is built with its parameterless constructor, so the stored object holds
            // only the state that constructor sets. One instance is created per entry when the
            // table is built, not at each lookup, so every lookup of a key returns that same
            // instance.
            _V8CommandInformation.Add("CDiscovery", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CDiscovery(), BradeTia.Constants.EPayloadType.Discovery));
            _V8CommandInformation.Add("CDisconnect", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CDisconnect(), BradeTia.Constants.EPayloadType.Disconnect));
            _V8CommandInformation.Add("CConnect", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CConnect(), BradeTia.Constants.EPayloadType.Connect));
            _V8CommandInformation.Add("CFirmwareUpdate", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CFirmwareUpdate(), BradeTia.Constants.EPayloadType.FirmwareUpdate));
            // Update and Upgrade both appear in these names (CFirmwareUpdate above,
            // CFirmwareUpgradeStatus here). They are separate keys with separate enum members, and
            // a lookup has to use the exact spelling.
            _V8CommandInformation.Add("CFirmwareUpgradeStatus", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CFirmwareUpgradeStatus(), BradeTia.Constants.EPayloadType.FirmwareUpgradeStatus));
            _V8CommandInformation.Add("CSystemReset", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CSystemReset(), BradeTia.Constants.EPayloadType.SystemReset));
            // The key, the class and the enum member all keep the Cmd suffix here. In several
            // other entries the enum member drops it, so the suffix has to be checked line by
            // line.
            _V8CommandInformation.Add("CMeterCmd", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CMeterCmd(), BradeTia.Constants.EPayloadType.MeterCmd));
            _V8CommandInformation.Add("CGetValue", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CGetValue(), BradeTia.Constants.EPayloadType.GetValue));
            _V8CommandInformation.Add("CSetValue", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CSetValue(), BradeTia.Constants.EPayloadType.SetValue));
            _V8CommandInformation.Add("CGetLog", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CGetLog(), BradeTia.Constants.EPayloadType.GetLog));
            // The enum member drops both the leading C and the trailing Cmd. For example,
            // CGetSystemFileCmd is paired with GetSystemFile, not GetSystemFileCmd.
            _V8CommandInformation.Add("CGetSystemFileCmd", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CGetSystemFileCmd(), BradeTia.Constants.EPayloadType.GetSystemFile));
            _V8CommandInformation.Add("CSetSystemFileCmd", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CSetSystemFileCmd(), BradeTia.Constants.EPayloadType.SetSystemFile));
            // The enum member is VTableUpdate, not VTableCmd, so even the main part of the name
            // can differ between key and enum. This table is the only place the pairing is stated.
            _V8CommandInformation.Add("CVTableCmd", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CVTableCmd(), BradeTia.Constants.EPayloadType.VTableUpdate));
            // The enum member is spelled ShutDown, with a capital D, while the key and class use
            // Shutdown. A case-sensitive comparison between the two names would not match.
            _V8CommandInformation.Add("CSystemShutdown", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CSystemShutdown(), BradeTia.Constants.EPayloadType.ShutDown));
            _V8CommandInformation.Add("CSystemDefault", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CSystemDefault(), BradeTia.Constants.EPayloadType.SystemDefault));
            // Like CMeterCmd, this entry keeps Cmd in the enum member (MatrixCmd).
            // CDanteGlobalPortCmd below drops it.
            _V8CommandInformation.Add("CMatrixCmd", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CMatrixCmd(), BradeTia.Constants.EPayloadType.MatrixCmd));
            _V8CommandInformation.Add("CVersionCmd", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CVersionCmd(), BradeTia.Constants.EPayloadType.VersionCmd));
            // CMacroDelay and CMacroDelaySec, added at the end, are separate keys with separate
            // classes and enum members. Looking up one never returns the other.
            _V8CommandInformation.Add("CMacroDelay", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CMacroDelay(), BradeTia.Constants.EPayloadType.MacroDelay));
            _V8CommandInformation.Add("CGetLiveValues", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CGetLiveValues(), BradeTia.Constants.EPayloadType.GetLiveValues));
            _V8CommandInformation.Add("CGpioOutputPinUpdate", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CGpioOutputPinUpdate(), BradeTia.Constants.EPayloadType.GpioOutputPinUpdate));
            _V8CommandInformation.Add("CRunCommand", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CRunCommand(), BradeTia.Constants.EPayloadType.RunCommand));
            // The Cmd suffix is dropped here: the enum member is DanteGlobalPort.
            _V8CommandInformation.Add("CDanteGlobalPortCmd", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CDanteGlobalPortCmd(), BradeTia.Constants.EPayloadType.DanteGlobalPort));
            _V8CommandInformation.Add("CDeleteFiles", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CDeleteFiles(), BradeTia.Constants.EPayloadType.DeleteFiles));
            _V8CommandInformation.Add("CClearMatrix", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CClearMatrix(), BradeTia.Constants.EPayloadType.ClearMatrix));
            _V8CommandInformation.Add("CTransferFile", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CTransferFile(), BradeTia.Constants.EPayloadType.TransferFile));
            _V8CommandInformation.Add("CHeartBeat", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CHeartBeat(), BradeTia.Constants.EPayloadType.HeartBeat));
            _V8CommandInformation.Add("CFileContainer", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CFileContainer(), BradeTia.Constants.EPayloadType.FileContainer));
            // The filter entries from here to CNotchFilterCmd all drop Cmd from the enum member.
            // For example, CPassFilterCmd is paired with PassFilter. CClearFilter has no suffix to
            // drop.
            _V8CommandInformation.Add("CPassFilterCmd", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CPassFilterCmd(), BradeTia.Constants.EPayloadType.PassFilter));
            _V8CommandInformation.Add("CShelvingFilterCmd", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CShelvingFilterCmd(), BradeTia.Constants.EPayloadType.ShelvingFilter));
            _V8CommandInformation.Add("CPeqFilterCmd", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CPeqFilterCmd(), BradeTia.Constants.EPayloadType.PeqFilter));
            _V8CommandInformation.Add("CHornFilterCmd", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CHornFilterCmd(), BradeTia.Constants.EPayloadType.HornFilter));
            _V8CommandInformation.Add("CCrossoverFilterCmd", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CCrossoverFilterCmd(), BradeTia.Constants.EPayloadType.CrossoverFilter));
            _V8CommandInformation.Add("CNotchFilterCmd", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CNotchFilterCmd(), BradeTia.Constants.EPayloadType.NotchFilter));
            _V8CommandInformation.Add("CClearFilter", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CClearFilter(), BradeTia.Constants.EPayloadType.ClearFilter));
            // Unlike the filter entries just above, this enum member keeps the suffix
            // (StackDateTimeCmd). The same holds for the two presence entries that follow.
            _V8CommandInformation.Add("CStackDateTimeCmd", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CStackDateTimeCmd(), BradeTia.Constants.EPayloadType.StackDateTimeCmd));
            _V8CommandInformation.Add("CAudioPresenceCmd", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CAudioPresenceCmd(), BradeTia.Constants.EPayloadType.AudioPresenceCmd));
            _V8CommandInformation.Add("CGatePresenceCmd", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CGatePresenceCmd(), BradeTia.Constants.EPayloadType.GatePresenceCmd));
            _V8CommandInformation.Add("CIdentify", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CIdentify(), BradeTia.Constants.EPayloadType.Identify));
            _V8CommandInformation.Add("CSystemChecks", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CSystemChecks(), BradeTia.Constants.EPayloadType.SystemChecks));
            // The Cmd suffix is dropped again: CSignalGeneratorCmd is paired with SignalGenerator.
            _V8CommandInformation.Add("CSignalGeneratorCmd", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CSignalGeneratorCmd(), BradeTia.Constants.EPayloadType.SignalGenerator));
            _V8CommandInformation.Add("CDividerStateChange", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CDividerStateChange(), BradeTia.Constants.EPayloadType.DividerStateChange));
            _V8CommandInformation.Add("CPartitionPresetChange", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CPartitionPresetChange(), BradeTia.Constants.EPayloadType.PartitionPresetChange));
            _V8CommandInformation.Add("CStackChanged", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CStackChanged(), BradeTia.Constants.EPayloadType.StackChanged));
            _V8CommandInformation.Add("CFeedbackControl", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CFeedbackControl(), BradeTia.Constants.EPayloadType.FeedbackControl));
            _V8CommandInformation.Add("CIPAddressChanged", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CIPAddressChanged(), BradeTia.Constants.EPayloadType.IPAddressChanged));
            _V8CommandInformation.Add("CSetRelativeValue", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CSetRelativeValue(), BradeTia.Constants.EPayloadType.SetRelativeValue));
            _V8CommandInformation.Add("CRamp", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CRamp(), BradeTia.Constants.EPayloadType.Ramp));
            // Here the Cmd suffix is kept in the enum member (RFScanCmd).
            _V8CommandInformation.Add("CRFScanCmd", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CRFScanCmd(), BradeTia.Constants.EPayloadType.RFScanCmd));
            _V8CommandInformation.Add("CGetNetworkInfo", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CGetStackNetworkInfo(), BradeTia.Constants.EPayloadType.GetNetworkInfo));
            _V8CommandInformation.Add("CGetStackNetworkInfo", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CGetStackNetworkInfo(), BradeTia.Constants.EPayloadType.GetStackNetworkInfo));
            // The enum member is CommitChanges, without the Cmd suffix.
            _V8CommandInformation.Add("CCommitChangesCmd", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CCommitChangesCmd(), BradeTia.Constants.EPayloadType.CommitChanges));
            // This is the last V8 entry. The V7 method below adds the same keys in the same order,
            // so the two tables can be checked against each other line by line, and a key added to
            // only one of them will be missing from the other.
            _V8CommandInformation.Add("CMacroDelaySec", new Tuple<object, BradeTia.Constants.EPayloadType>(new BradeTia.CMacroDelaySec(), BradeTia.Constants.EPayloadType.MacroDelaySec));

        }

        /// <summary>
        /// Builds the V7 table in the same shape as the V8 one, but every instance comes from
        /// RmrProtocol_V7 and every payload type from RmrProtocol_V7.Constants.EPayloadType. The
        /// key strings are the same as in the V8 table, so one name finds a different class
        /// depending on which table is searched; the string alone does not tell which protocol an
        /// object belongs to. The same rules apply: _V7CommandInformation must already hold a
        /// collection, and nothing is cleared before the 52 Add calls.
        /// </summary>
        private void InitV7CommandInformation()
        {
            // A V7 tuple is a different type from a V8 tuple because its enum type comes from a
            // different namespace. A value taken from this table cannot be cast to the V8 tuple
            // type, and the reverse also fails.
            _V7CommandInformation.Add("CDiscovery", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CDiscovery(), RmrProtocol_V7.Constants.EPayloadType.Discovery));
            _V7CommandInformation.Add("CDisconnect", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CDisconnect(), RmrProtocol_V7.Constants.EPayloadType.Disconnect));
            _V7CommandInformation.Add("CConnect", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CConnect(), RmrProtocol_V7.Constants.EPayloadType.Connect));
            _V7CommandInformation.Add("CFirmwareUpdate", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CFirmwareUpdate(), RmrProtocol_V7.Constants.EPayloadType.FirmwareUpdate));
            _V7CommandInformation.Add("CFirmwareUpgradeStatus", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CFirmwareUpgradeStatus(), RmrProtocol_V7.Constants.EPayloadType.FirmwareUpgradeStatus));
            _V7CommandInformation.Add("CSystemReset", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CSystemReset(), RmrProtocol_V7.Constants.EPayloadType.SystemReset));
            // As in the V8 table, MeterCmd keeps the suffix while several enum members below drop
            // it. The naming of each V7 pair matches its V8 line.
            _V7CommandInformation.Add("CMeterCmd", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CMeterCmd(), RmrProtocol_V7.Constants.EPayloadType.MeterCmd));
            _V7CommandInformation.Add("CGetValue", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CGetValue(), RmrProtocol_V7.Constants.EPayloadType.GetValue));
            _V7CommandInformation.Add("CSetValue", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CSetValue(), RmrProtocol_V7.Constants.EPayloadType.SetValue));
            _V7CommandInformation.Add("CGetLog", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CGetLog(), RmrProtocol_V7.Constants.EPayloadType.GetLog));
            _V7CommandInformation.Add("CGetSystemFileCmd", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CGetSystemFileCmd(), RmrProtocol_V7.Constants.EPayloadType.GetSystemFile));
            _V7CommandInformation.Add("CSetSystemFileCmd", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CSetSystemFileCmd(), RmrProtocol_V7.Constants.EPayloadType.SetSystemFile));
            // In V7 as well, the key CVTableCmd is paired with the enum member VTableUpdate.
            _V7CommandInformation.Add("CVTableCmd", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CVTableCmd(), RmrProtocol_V7.Constants.EPayloadType.VTableUpdate));
            // The enum member is spelled ShutDown here too, unlike the key.
            _V7CommandInformation.Add("CSystemShutdown", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CSystemShutdown(), RmrProtocol_V7.Constants.EPayloadType.ShutDown));
            _V7CommandInformation.Add("CSystemDefault", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CSystemDefault(), RmrProtocol_V7.Constants.EPayloadType.SystemDefault));
            _V7CommandInformation.Add("CMatrixCmd", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CMatrixCmd(), RmrProtocol_V7.Constants.EPayloadType.MatrixCmd));
            _V7CommandInformation.Add("CVersionCmd", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CVersionCmd(), RmrProtocol_V7.Constants.EPayloadType.VersionCmd));
            // CMacroDelay and CMacroDelaySec, at the end of this method, stay separate entries in
            // the V7 table as well.
            _V7CommandInformation.Add("CMacroDelay", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CMacroDelay(), RmrProtocol_V7.Constants.EPayloadType.MacroDelay));
            _V7CommandInformation.Add("CGetLiveValues", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CGetLiveValues(), RmrProtocol_V7.Constants.EPayloadType.GetLiveValues));
            _V7CommandInformation.Add("CGpioOutputPinUpdate", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CGpioOutputPinUpdate(), RmrProtocol_V7.Constants.EPayloadType.GpioOutputPinUpdate));
            _V7CommandInformation.Add("CRunCommand", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CRunCommand(), RmrProtocol_V7.Constants.EPayloadType.RunCommand));
            _V7CommandInformation.Add("CDanteGlobalPortCmd", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CDanteGlobalPortCmd(), RmrProtocol_V7.Constants.EPayloadType.DanteGlobalPort));
            _V7CommandInformation.Add("CDeleteFiles", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CDeleteFiles(), RmrProtocol_V7.Constants.EPayloadType.DeleteFiles));
            _V7CommandInformation.Add("CClearMatrix", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CClearMatrix(), RmrProtocol_V7.Constants.EPayloadType.ClearMatrix));
            _V7CommandInformation.Add("CTransferFile", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CTransferFile(), RmrProtocol_V7.Constants.EPayloadType.TransferFile));
            _V7CommandInformation.Add("CHeartBeat", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CHeartBeat(), RmrProtocol_V7.Constants.EPayloadType.HeartBeat));
            _V7CommandInformation.Add("CFileContainer", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CFileContainer(), RmrProtocol_V7.Constants.EPayloadType.FileContainer));
            // In V7 the filter entries also drop Cmd from the enum member. For example,
            // CPassFilterCmd is paired with PassFilter.
            _V7CommandInformation.Add("CPassFilterCmd", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CPassFilterCmd(), RmrProtocol_V7.Constants.EPayloadType.PassFilter));
            _V7CommandInformation.Add("CShelvingFilterCmd", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CShelvingFilterCmd(), RmrProtocol_V7.Constants.EPayloadType.ShelvingFilter));
            _V7CommandInformation.Add("CPeqFilterCmd", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CPeqFilterCmd(), RmrProtocol_V7.Constants.EPayloadType.PeqFilter));
            _V7CommandInformation.Add("CHornFilterCmd", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CHornFilterCmd(), RmrProtocol_V7.Constants.EPayloadType.HornFilter));
            _V7CommandInformation.Add("CCrossoverFilterCmd", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CCrossoverFilterCmd(), RmrProtocol_V7.Constants.EPayloadType.CrossoverFilter));
            _V7CommandInformation.Add("CNotchFilterCmd", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CNotchFilterCmd(), RmrProtocol_V7.Constants.EPayloadType.NotchFilter));
            _V7CommandInformation.Add("CClearFilter", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CClearFilter(), RmrProtocol_V7.Constants.EPayloadType.ClearFilter));
            // In V7 this enum member keeps the Cmd suffix, as it does in the V8 table.
            _V7CommandInformation.Add("CStackDateTimeCmd", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CStackDateTimeCmd(), RmrProtocol_V7.Constants.EPayloadType.StackDateTimeCmd));
            _V7CommandInformation.Add("CAudioPresenceCmd", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CAudioPresenceCmd(), RmrProtocol_V7.Constants.EPayloadType.AudioPresenceCmd));
            _V7CommandInformation.Add("CGatePresenceCmd", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CGatePresenceCmd(), RmrProtocol_V7.Constants.EPayloadType.GatePresenceCmd));
            _V7CommandInformation.Add("CIdentify", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CIdentify(), RmrProtocol_V7.Constants.EPayloadType.Identify));
            _V7CommandInformation.Add("CSystemChecks", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CSystemChecks(), RmrProtocol_V7.Constants.EPayloadType.SystemChecks));
            // In V7 too, CSignalGeneratorCmd is paired with SignalGenerator, without the suffix.
            _V7CommandInformation.Add("CSignalGeneratorCmd", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CSignalGeneratorCmd(), RmrProtocol_V7.Constants.EPayloadType.SignalGenerator));
            _V7CommandInformation.Add("CDividerStateChange", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CDividerStateChange(), RmrProtocol_V7.Constants.EPayloadType.DividerStateChange));
            _V7CommandInformation.Add("CPartitionPresetChange", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CPartitionPresetChange(), RmrProtocol_V7.Constants.EPayloadType.PartitionPresetChange));
            _V7CommandInformation.Add("CStackChanged", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CStackChanged(), RmrProtocol_V7.Constants.EPayloadType.StackChanged));
            _V7CommandInformation.Add("CFeedbackControl", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CFeedbackControl(), RmrProtocol_V7.Constants.EPayloadType.FeedbackControl));
            _V7CommandInformation.Add("CIPAddressChanged", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CIPAddressChanged(), RmrProtocol_V7.Constants.EPayloadType.IPAddressChanged));
            _V7CommandInformation.Add("CSetRelativeValue", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CSetRelativeValue(), RmrProtocol_V7.Constants.EPayloadType.SetRelativeValue));
            _V7CommandInformation.Add("CRamp", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CRamp(), RmrProtocol_V7.Constants.EPayloadType.Ramp));
            _V7CommandInformation.Add("CRFScanCmd", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CRFScanCmd(), RmrProtocol_V7.Constants.EPayloadType.RFScanCmd));
            _V7CommandInformation.Add("CGetNetworkInfo", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CGetStackNetworkInfo(), RmrProtocol_V7.Constants.EPayloadType.GetNetworkInfo));
            _V7CommandInformation.Add("CGetStackNetworkInfo", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CGetStackNetworkInfo(), RmrProtocol_V7.Constants.EPayloadType.GetStackNetworkInfo));
            // In V7 too, CCommitChangesCmd is paired with CommitChanges, without the suffix.
            _V7CommandInformation.Add("CCommitChangesCmd", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CCommitChangesCmd(), RmrProtocol_V7.Constants.EPayloadType.CommitChanges));
            // This is the last V7 entry and matches the last V8 entry. Both tables end with the
            // same key, so their counts and order stay aligned.
            _V7CommandInformation.Add("CMacroDelaySec", new Tuple<object, RmrProtocol_V7.Constants.EPayloadType>(new RmrProtocol_V7.CMacroDelaySec(), RmrProtocol_V7.Constants.EPayloadType.MacroDelaySec));

        }
    }
}

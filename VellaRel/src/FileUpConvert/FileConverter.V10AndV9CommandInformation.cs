/*
 * Fills two name-keyed tables of protocol command information, one with the RmrProtocol_V10
 * classes and one with the WelsaTro classes. Each entry maps a command name, given as text, to a
 * pair. The pair holds a new instance of the command class, stored as object, and the payload-type
 * enum value of the same name from that protocol's Constants. Both tables receive the same 51
 * names in the same order, and on every line the key string, the class name and the enum member
 * are spelled alike. The two methods take no input and return nothing; their only effect is the
 * entries they add to _V10CommandInformation and _V9CommandInformation.
 */
using System;
using System.IO.Compression;
using System.Runtime.Remoting.Messaging;
using Common;
using IxteLix;
using RmrProtocol_V4;
using SellaLin;
using NorvaVex;
using RmrProtocol_V7;
using BradeTia;
using RmrProtocol_V10;
using Constants = RmrProtocol_V10.Constants;

namespace FileUpConvert {
    public partial class FileConverter {

        /// <summary>
        /// Adds the 51 V10 entries to _V10CommandInformation. Because of the Constants alias, every
        /// tuple here is Tuple&lt;object, RmrProtocol_V10.Constants.EPayloadType&gt;, so the
        /// compiler checks that each enum value belongs to V10. The first slot is typed object so
        /// that one table can hold instances of unrelated command classes. Nothing checks that
        /// slot, though, so only the RmrProtocol_V10 prefix on each new expression keeps it to V10
        /// classes. The table holds the instance made here rather than a way to build one, so a
        /// reader of an entry gets this object, not a fresh one.
        /// </summary>
        private void InitV10CommandInformation()
        {
            // Worked example: the key "CDiscovery" maps to a tuple whose Item1 is a new
            // RmrProtocol_V10.CDiscovery typed as object and whose Item2 is
            // Constants.EPayloadType.CDiscovery. A reader gets Item2 directly as the enum, but has
            // to cast Item1 back to RmrProtocol_V10.CDiscovery before using anything beyond
            // object's members.
            _V10CommandInformation.Add("CDiscovery", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CDiscovery(), Constants.EPayloadType.CDiscovery));
            _V10CommandInformation.Add("CDisconnect", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CDisconnect(), Constants.EPayloadType.CDisconnect));
            _V10CommandInformation.Add("CConnect", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CConnect(), Constants.EPayloadType.CConnect));
            _V10CommandInformation.Add("CFirmwareUpdate", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CFirmwareUpdate(), Constants.EPayloadType.CFirmwareUpdate));
            _V10CommandInformation.Add("CFirmwareUpgradeStatus", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CFirmwareUpgradeStatus(), Constants.EPayloadType.CFirmwareUpgradeStatus));
            _V10CommandInformation.Add("CSystemReset", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CSystemReset(), Constants.EPayloadType.CSystemReset));
            // The key is an ordinary string, so the compiler does not check it against the class
            // or enum names on the same line. A misspelled key such as "CMeterCommand" would still
            // build, and the entry would simply sit under that text.
            _V10CommandInformation.Add("CMeterCmd", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CMeterCmd(), Constants.EPayloadType.CMeterCmd));
            // CGetValue and CSetValue, like CSetRelativeValue further down, are separate keys with
            // separate classes and enum members; the table stores no link between them.
            _V10CommandInformation.Add("CGetValue", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CGetValue(), Constants.EPayloadType.CGetValue));
            _V10CommandInformation.Add("CSetValue", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CSetValue(), Constants.EPayloadType.CSetValue));
            _V10CommandInformation.Add("CGetLog", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CGetLog(), Constants.EPayloadType.CGetLog));
            _V10CommandInformation.Add("CGetSystemFileCmd", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CGetSystemFileCmd(), Constants.EPayloadType.CGetSystemFileCmd));
            _V10CommandInformation.Add("CSetSystemFileCmd", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CSetSystemFileCmd(), Constants.EPayloadType.CSetSystemFileCmd));
            _V10CommandInformation.Add("CVTableCmd", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CVTableCmd(), Constants.EPayloadType.CVTableCmd));
            _V10CommandInformation.Add("CSystemShutdown", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CSystemShutdown(), Constants.EPayloadType.CSystemShutdown));
            _V10CommandInformation.Add("CSystemDefault", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CSystemDefault(), Constants.EPayloadType.CSystemDefault));
            _V10CommandInformation.Add("CMatrixCmd", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CMatrixCmd(), Constants.EPayloadType.CMatrixCmd));
            _V10CommandInformation.Add("CVersionCmd", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CVersionCmd(), Constants.EPayloadType.CVersionCmd));
            // CMacroDelay here and CMacroDelaySec at the end of the list are two distinct keys,
            // each mapped to its own class and enum member; one does not stand in for the other.
            _V10CommandInformation.Add("CMacroDelay", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CMacroDelay(), Constants.EPayloadType.CMacroDelay));
            _V10CommandInformation.Add("CGetLiveValues", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CGetLiveValues(), Constants.EPayloadType.CGetLiveValues));
            _V10CommandInformation.Add("CGpioOutputPinUpdate", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CGpioOutputPinUpdate(), Constants.EPayloadType.CGpioOutputPinUpdate));
            _V10CommandInformation.Add("CRunCommand", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CRunCommand(), Constants.EPayloadType.CRunCommand));
            _V10CommandInformation.Add("CDanteGlobalPortCmd", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CDanteGlobalPortCmd(), Constants.EPayloadType.CDanteGlobalPortCmd));
            _V10CommandInformation.Add("CDeleteFiles", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CDeleteFiles(), Constants.EPayloadType.CDeleteFiles));
            _V10CommandInformation.Add("CClearMatrix", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CClearMatrix(), Constants.EPayloadType.CClearMatrix));
            _V10CommandInformation.Add("CTransferFile", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CTransferFile(), Constants.EPayloadType.CTransferFile));
            _V10CommandInformation.Add("CHeartBeat", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CHeartBeat(), Constants.EPayloadType.CHeartBeat));
            // CFileContainer sits between CHeartBeat and the filter entries in both tables, so the
            // V10 and V9 lists keep the same order. That shared order lets the two methods be
            // compared line by line when a command is added or removed.
            _V10CommandInformation.Add("CFileContainer", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CFileContainer(), Constants.EPayloadType.CFileContainer));
            // The seven entries from CPassFilterCmd through CClearFilter run in the same sequence
            // here and in the V9 list. Each has its own class and enum member, so another filter
            // type needs one new line in each method whose protocol defines that class and enum
            // member.
            _V10CommandInformation.Add("CPassFilterCmd", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CPassFilterCmd(), Constants.EPayloadType.CPassFilterCmd));
            _V10CommandInformation.Add("CShelvingFilterCmd", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CShelvingFilterCmd(), Constants.EPayloadType.CShelvingFilterCmd));
            _V10CommandInformation.Add("CPeqFilterCmd", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CPeqFilterCmd(), Constants.EPayloadType.CPeqFilterCmd));
            _V10CommandInformation.Add("CHornFilterCmd", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CHornFilterCmd(), Constants.EPayloadType.CHornFilterCmd));
            _V10CommandInformation.Add("CCrossoverFilterCmd", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CCrossoverFilterCmd(), Constants.EPayloadType.CCrossoverFilterCmd));
            _V10CommandInformation.Add("CNotchFilterCmd", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CNotchFilterCmd(), Constants.EPayloadType.CNotchFilterCmd));
            _V10CommandInformation.Add("CClearFilter", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CClearFilter(), Constants.EPayloadType.CClearFilter));
            _V10CommandInformation.Add("CStackDateTimeCmd", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CStackDateTimeCmd(), Constants.EPayloadType.CStackDateTimeCmd));
            _V10CommandInformation.Add("CAudioPresenceCmd", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CAudioPresenceCmd(), Constants.EPayloadType.CAudioPresenceCmd));
            _V10CommandInformation.Add("CGatePresenceCmd", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CGatePresenceCmd(), Constants.EPayloadType.CGatePresenceCmd));
            // CIdentify and the names that follow, such as CDividerStateChange, CStackChanged and
            // CIPAddressChanged, are registered exactly like every other entry. The table stores
            // no category or direction, only the instance and the enum value.
            _V10CommandInformation.Add("CIdentify", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CIdentify(), Constants.EPayloadType.CIdentify));
            _V10CommandInformation.Add("CSystemChecks", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CSystemChecks(), Constants.EPayloadType.CSystemChecks));
            _V10CommandInformation.Add("CSignalGeneratorCmd", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CSignalGeneratorCmd(), Constants.EPayloadType.CSignalGeneratorCmd));
            _V10CommandInformation.Add("CDividerStateChange", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CDividerStateChange(), Constants.EPayloadType.CDividerStateChange));
            _V10CommandInformation.Add("CPartitionPresetChange", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CPartitionPresetChange(), Constants.EPayloadType.CPartitionPresetChange));
            _V10CommandInformation.Add("CStackChanged", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CStackChanged(), Constants.EPayloadType.CStackChanged));
            // Entries are added one after another with no check of what the table already holds,
            // so each key must appear only once in this method, as every key here does.
            _V10CommandInformation.Add("CFeedbackControl", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CFeedbackControl(), Constants.EPayloadType.CFeedbackControl));
            _V10CommandInformation.Add("CIPAddressChanged", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CIPAddressChanged(), Constants.EPayloadType.CIPAddressChanged));
            _V10CommandInformation.Add("CSetRelativeValue", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CSetRelativeValue(), Constants.EPayloadType.CSetRelativeValue));
            _V10CommandInformation.Add("CRamp", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CRamp(), Constants.EPayloadType.CRamp));
            _V10CommandInformation.Add("CRFScanCmd", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CRFScanCmd(), Constants.EPayloadType.CRFScanCmd));
            _V10CommandInformation.Add("CGetStackNetworkInfo", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CGetStackNetworkInfo(), Constants.EPayloadType.CGetStackNetworkInfo));
            _V10CommandInformation.Add("CCommitChangesCmd", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CCommitChangesCmd(), Constants.EPayloadType.CCommitChangesCmd));
            // CMacroDelaySec is the last of the 51 V10 entries and matches the last V9 entry. To
            // add a V10 command, the class and the EPayloadType member named on the new line must
            // both exist in RmrProtocol_V10 or the line will not compile. The key string is free
            // text and must be kept matching by hand.
            _V10CommandInformation.Add("CMacroDelaySec", new Tuple<object, Constants.EPayloadType>(new RmrProtocol_V10.CMacroDelaySec(), Constants.EPayloadType.CMacroDelaySec));
        }

        /// <summary>
        /// Fills the V9 table in the same shape as the V10 one. The enum here must be spelled out
        /// as WelsaTro.Constants.EPayloadType, because the bare Constants alias points at
        /// V10.
        /// </summary>
        private void InitV9CommandInformation()
        {
            // Worked example for this table: the key "CDiscovery" gives an Item1 that is a new
            // WelsaTro.CDiscovery held as object, and an Item2 of
            // WelsaTro.Constants.EPayloadType.CDiscovery. The same key in the V10 table gives an
            // RmrProtocol_V10.CDiscovery and a V10 enum value. Which table a name is looked up in
            // therefore decides which protocol's class and enum come back.
            _V9CommandInformation.Add("CDiscovery", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CDiscovery(), WelsaTro.Constants.EPayloadType.CDiscovery));
            _V9CommandInformation.Add("CDisconnect", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CDisconnect(), WelsaTro.Constants.EPayloadType.CDisconnect));
            _V9CommandInformation.Add("CConnect", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CConnect(), WelsaTro.Constants.EPayloadType.CConnect));
            _V9CommandInformation.Add("CFirmwareUpdate", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CFirmwareUpdate(), WelsaTro.Constants.EPayloadType.CFirmwareUpdate));
            _V9CommandInformation.Add("CFirmwareUpgradeStatus", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CFirmwareUpgradeStatus(), WelsaTro.Constants.EPayloadType.CFirmwareUpgradeStatus));
            _V9CommandInformation.Add("CSystemReset", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CSystemReset(), WelsaTro.Constants.EPayloadType.CSystemReset));
            _V9CommandInformation.Add("CMeterCmd", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CMeterCmd(), WelsaTro.Constants.EPayloadType.CMeterCmd));
            _V9CommandInformation.Add("CGetValue", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CGetValue(), WelsaTro.Constants.EPayloadType.CGetValue));
            _V9CommandInformation.Add("CSetValue", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CSetValue(), WelsaTro.Constants.EPayloadType.CSetValue));
            _V9CommandInformation.Add("CGetLog", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CGetLog(), WelsaTro.Constants.EPayloadType.CGetLog));
            _V9CommandInformation.Add("CGetSystemFileCmd", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CGetSystemFileCmd(), WelsaTro.Constants.EPayloadType.CGetSystemFileCmd));
            _V9CommandInformation.Add("CSetSystemFileCmd", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CSetSystemFileCmd(), WelsaTro.Constants.EPayloadType.CSetSystemFileCmd));
            _V9CommandInformation.Add("CVTableCmd", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CVTableCmd(), WelsaTro.Constants.EPayloadType.CVTableCmd));
            _V9CommandInformation.Add("CSystemShutdown", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CSystemShutdown(), WelsaTro.Constants.EPayloadType.CSystemShutdown));
            _V9CommandInformation.Add("CSystemDefault", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CSystemDefault(), WelsaTro.Constants.EPayloadType.CSystemDefault));
            _V9CommandInformation.Add("CMatrixCmd", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CMatrixCmd(), WelsaTro.Constants.EPayloadType.CMatrixCmd));
            _V9CommandInformation.Add("CVersionCmd", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CVersionCmd(), WelsaTro.Constants.EPayloadType.CVersionCmd));
            // As in the V10 list, CMacroDelay and CMacroDelaySec are different keys. Each of them
            // uses WelsaTro's own class and enum member of that name.
            _V9CommandInformation.Add("CMacroDelay", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CMacroDelay(), WelsaTro.Constants.EPayloadType.CMacroDelay));
            _V9CommandInformation.Add("CGetLiveValues", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CGetLiveValues(), WelsaTro.Constants.EPayloadType.CGetLiveValues));
            _V9CommandInformation.Add("CGpioOutputPinUpdate", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CGpioOutputPinUpdate(), WelsaTro.Constants.EPayloadType.CGpioOutputPinUpdate));
            _V9CommandInformation.Add("CRunCommand", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CRunCommand(), WelsaTro.Constants.EPayloadType.CRunCommand));
            _V9CommandInformation.Add("CDanteGlobalPortCmd", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CDanteGlobalPortCmd(), WelsaTro.Constants.EPayloadType.CDanteGlobalPortCmd));
            _V9CommandInformation.Add("CDeleteFiles", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CDeleteFiles(), WelsaTro.Constants.EPayloadType.CDeleteFiles));
            _V9CommandInformation.Add("CClearMatrix", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CClearMatrix(), WelsaTro.Constants.EPayloadType.CClearMatrix));
            _V9CommandInformation.Add("CTransferFile", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CTransferFile(), WelsaTro.Constants.EPayloadType.CTransferFile));
            _V9CommandInformation.Add("CHeartBeat", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CHeartBeat(), WelsaTro.Constants.EPayloadType.CHeartBeat));
            // The V9 classes come from the WelsaTro namespace, named in full. Several
            // protocol namespaces are imported with the same class names, so an unqualified name
            // would be ambiguous.
            _V9CommandInformation.Add("CFileContainer", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CFileContainer(), WelsaTro.Constants.EPayloadType.CFileContainer));
            // The object slot is not type-checked, so a class from another protocol namespace
            // would compile here too. Only the WelsaTro prefix on each new expression keeps this
            // table to WelsaTro classes, while the tuple's declared enum type keeps Item2 to
            // WelsaTro values.
            _V9CommandInformation.Add("CPassFilterCmd", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CPassFilterCmd(), WelsaTro.Constants.EPayloadType.CPassFilterCmd));
            _V9CommandInformation.Add("CShelvingFilterCmd", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CShelvingFilterCmd(), WelsaTro.Constants.EPayloadType.CShelvingFilterCmd));
            _V9CommandInformation.Add("CPeqFilterCmd", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CPeqFilterCmd(), WelsaTro.Constants.EPayloadType.CPeqFilterCmd));
            _V9CommandInformation.Add("CHornFilterCmd", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CHornFilterCmd(), WelsaTro.Constants.EPayloadType.CHornFilterCmd));
            _V9CommandInformation.Add("CCrossoverFilterCmd", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CCrossoverFilterCmd(), WelsaTro.Constants.EPayloadType.CCrossoverFilterCmd));
            _V9CommandInformation.Add("CNotchFilterCmd", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CNotchFilterCmd(), WelsaTro.Constants.EPayloadType.CNotchFilterCmd));
            _V9CommandInformation.Add("CClearFilter", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CClearFilter(), WelsaTro.Constants.EPayloadType.CClearFilter));
            _V9CommandInformation.Add("CStackDateTimeCmd", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CStackDateTimeCmd(), WelsaTro.Constants.EPayloadType.CStackDateTimeCmd));
            _V9CommandInformation.Add("CAudioPresenceCmd", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CAudioPresenceCmd(), WelsaTro.Constants.EPayloadType.CAudioPresenceCmd));
            _V9CommandInformation.Add("CGatePresenceCmd", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CGatePresenceCmd(), WelsaTro.Constants.EPayloadType.CGatePresenceCmd));
            _V9CommandInformation.Add("CIdentify", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CIdentify(), WelsaTro.Constants.EPayloadType.CIdentify));
            _V9CommandInformation.Add("CSystemChecks", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CSystemChecks(), WelsaTro.Constants.EPayloadType.CSystemChecks));
            _V9CommandInformation.Add("CSignalGeneratorCmd", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CSignalGeneratorCmd(), WelsaTro.Constants.EPayloadType.CSignalGeneratorCmd));
            _V9CommandInformation.Add("CDividerStateChange", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CDividerStateChange(), WelsaTro.Constants.EPayloadType.CDividerStateChange));
            _V9CommandInformation.Add("CPartitionPresetChange", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CPartitionPresetChange(), WelsaTro.Constants.EPayloadType.CPartitionPresetChange));
            _V9CommandInformation.Add("CStackChanged", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CStackChanged(), WelsaTro.Constants.EPayloadType.CStackChanged));
            _V9CommandInformation.Add("CFeedbackControl", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CFeedbackControl(), WelsaTro.Constants.EPayloadType.CFeedbackControl));
            _V9CommandInformation.Add("CIPAddressChanged", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CIPAddressChanged(), WelsaTro.Constants.EPayloadType.CIPAddressChanged));
            // CSetRelativeValue, CRamp and CRFScanCmd get their own WelsaTro classes and enum
            // members, just like their V10 counterparts. The two tables share names but never
            // share instances, because each method creates its own objects with new.
            _V9CommandInformation.Add("CSetRelativeValue", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CSetRelativeValue(), WelsaTro.Constants.EPayloadType.CSetRelativeValue));
            _V9CommandInformation.Add("CRamp", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CRamp(), WelsaTro.Constants.EPayloadType.CRamp));
            _V9CommandInformation.Add("CRFScanCmd", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CRFScanCmd(), WelsaTro.Constants.EPayloadType.CRFScanCmd));
            _V9CommandInformation.Add("CGetStackNetworkInfo", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CGetStackNetworkInfo(), WelsaTro.Constants.EPayloadType.CGetStackNetworkInfo));
            _V9CommandInformation.Add("CCommitChangesCmd", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CCommitChangesCmd(), WelsaTro.Constants.EPayloadType.CCommitChangesCmd));
            // CMacroDelaySec closes the list, which makes 51 V9 entries with the same keys in the
            // same order as the V10 method. A command added to only one method would make the
            // tables differ. A lookup of that name in the other table would then find no entry
            // from these methods.
            _V9CommandInformation.Add("CMacroDelaySec", new Tuple<object, WelsaTro.Constants.EPayloadType>(new WelsaTro.CMacroDelaySec(), WelsaTro.Constants.EPayloadType.CMacroDelaySec));
        }
    }
}

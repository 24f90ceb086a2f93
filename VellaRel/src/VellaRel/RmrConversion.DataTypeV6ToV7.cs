/*
 * Translates 16-bit type codes between two numbering schemes: NorvaVex.Constants.EDevices and
 * EObjects on the V6 side, and RmrProtocol_V7.Constants.EDataType on the V7 side.
 * ConvertV6ToV7DataType needs an index to know which V6 enum a number belongs to: index 0 means
 * EDevices and any other index means EObjects. ConvertV7ToV6DataType reads every input against the
 * single EDataType enum and can return a number from either V6 enum. Both are private extension
 * methods of the partial RmrConversion class, so only code in that class can call them, written as
 * value.ConvertV6ToV7DataType(index) or value.ConvertV7ToV6DataType(). Neither keeps any state,
 * and a number that matches no case comes back unchanged.
 */
namespace VellaRel {
    public static partial class RmrConversion {
        /// <summary>
        /// Returns the V7 EDataType number for a V6 number. It runs exactly one of two switch
        /// statements, chosen by index, and assigns the matched V7 constant back to the parameter.
        /// Because type is a value parameter, the assignment only changes the local copy; the
        /// caller's own variable still holds the V6 number and the result arrives through the
        /// return value. There is no default branch. A number that matches no case in the chosen
        /// switch is returned as it came in, such as an EObjects-only number passed with index 0.
        /// </summary>
        private static ushort ConvertV6ToV7DataType(this ushort type, int index) {
            // Only an index of exactly 0 selects the EDevices table. The values 1, 2, any larger
            // value and any negative index all fall to the EObjects table in the else branch.
            // Nothing in the number itself says which V6 enum it belongs to, so the caller's index
            // is the only thing that picks the table.
            if (index == 0) {
                // Casting the ushort to the enum never throws and never checks that the number is
                // a declared member. An undeclared number simply matches none of the labels below
                // and leaves unchanged. The compiler requires every case label in one switch to
                // have a distinct value, so two EDevices members sharing a number could not both
                // be listed here.
                switch ((NorvaVex.Constants.EDevices)type) {
                    case NorvaVex.Constants.EDevices.EGip:
                        // Each device case assigns the V7 member with the same name, cast to
                        // ushort. That cast of an enum constant is itself a constant expression,
                        // checked at compile time, so a V7 value that did not fit in 16 bits would
                        // stop the build instead of wrapping. Trace with index 0 and
                        // EDevices.EGip: this label matches, type becomes the number of
                        // EDataType.EGip, break leaves the switch, and that number is returned.
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.EGip;
                        // C# does not let control fall from one non-empty case into the next, so
                        // every case here must end in break. Leaving one out is a compile error,
                        // not a silent run-on into the following mapping.
                        break;
                    case NorvaVex.Constants.EDevices.EPort:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.EPort;
                        break;
                    case NorvaVex.Constants.EDevices.EVPort:
                        // EVPort and EPort are separate members in both enums, and each maps only
                        // to its own namesake. ConvertV7ToV6DataType maps them back the same way,
                        // so both round-trip exactly.
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.EVPort;
                        break;
                    case NorvaVex.Constants.EDevices.ETcp:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ETcp;
                        break;
                    case NorvaVex.Constants.EDevices.ESerial:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ESerial;
                        break;
                    case NorvaVex.Constants.EDevices.ECen:
                        // From ECen through ECIPDAY the device names are spelled the same in both
                        // enums. The code still translates each one through a named case instead
                        // of copying the number, so the V7 number is whatever EDataType declares
                        // for that name.
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECen;
                        break;
                    case NorvaVex.Constants.EDevices.ECenERR:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECenERR;
                        break;
                    case NorvaVex.Constants.EDevices.ECenASC:
                        // EDevices.ECenASC always becomes EDataType.ECenASC, never
                        // EDataType.ECenASCLegacy, although the reverse method accepts both. A
                        // value that starts as V7 ECenASCLegacy, goes to V6 ECenASC and then comes
                        // back to V7 therefore ends as ECenASC, not as the legacy member it
                        // started from.
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECenASC;
                        break;
                    case NorvaVex.Constants.EDevices.ECenCOM:
                        // ECenCOM follows the same rule as ECenASC. Forward conversion always
                        // yields the non-legacy EDataType.ECenCOM, and neither branch of this
                        // method ever produces EDataType.ECenCOMLegacy.
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECenCOM;
                        break;
                    case NorvaVex.Constants.EDevices.ECIP:
                        // EDataType has both ECIP, produced here from the device table, and ECip,
                        // produced in the object table from EObjects.ECip. C# identifiers are
                        // case-sensitive, so these are separate members. Both also appear as
                        // labels in the one switch of ConvertV7ToV6DataType, which proves their V7
                        // numbers differ. A wrong index sends a value down the wrong table without
                        // raising any error.
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECIP;
                        break;
                    case NorvaVex.Constants.EDevices.ECIPERR:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECIPERR;
                        break;
                    case NorvaVex.Constants.EDevices.ECIPDAT:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECIPDAT;
                        break;
                    case NorvaVex.Constants.EDevices.ECIPCID:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECIPCID;
                        break;
                    case NorvaVex.Constants.EDevices.ECIPCOM:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECIPCOM;
                        break;
                    case NorvaVex.Constants.EDevices.ECIPDAY:
                        // ECIPDAY is the last of the fifteen device cases. Any other number passed
                        // with index 0 leaves this switch untouched, including every EObjects-only
                        // number.
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECIPDAY;
                        break;
                }
            } else {
                // With any non-zero index the number is read as an EObjects member. This table has
                // no case for EObjects.EDEVICE, so that member passes through with its V6 number
                // unchanged, even though ConvertV7ToV6DataType produces it from EDataType.EDEVICE.
                switch ((NorvaVex.Constants.EObjects)type) {
                    case NorvaVex.Constants.EObjects.EGetDevice:
                        // EGetDevice always maps to the plain V7 member, never to the V6-suffixed
                        // member that EDataType also declares. The same holds for ESetDevice,
                        // ECip, ECTstart, ECTupdate, ECTalive, ECalive, ECreadAll, ECread and
                        // EDtstart. This method never produces those ten suffixed members; only
                        // ConvertV7ToV6DataType reads them.
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.EGetDevice;
                        break;
                    case NorvaVex.Constants.EObjects.ESetDevice:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ESetDevice;
                        break;
                    case NorvaVex.Constants.EObjects.ECip:
                        // Trace with index 1 and EObjects.ECip: this label matches and the number
                        // of EDataType.ECip is returned. Passing that result to
                        // ConvertV7ToV6DataType hits its ECip label and restores EObjects.ECip, so
                        // the round trip is exact. Passing the same V6 number with index 0 would
                        // instead be checked against the device labels.
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECip;
                        break;
                    case NorvaVex.Constants.EObjects.ECTstart:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECTstart;
                        break;
                    case NorvaVex.Constants.EObjects.ECTupdate:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECTupdate;
                        break;
                    case NorvaVex.Constants.EObjects.ECTalive:
                        // ECTalive and ECalive are separate members, each with its own case. In
                        // the reverse method each also has a V6-suffixed twin, so four V7 numbers
                        // collapse onto these two V6 members.
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECTalive;
                        break;
                    case NorvaVex.Constants.EObjects.ECalive:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECalive;
                        break;
                    case NorvaVex.Constants.EObjects.ECreadAll:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECreadAll;
                        break;
                    case NorvaVex.Constants.EObjects.ECread:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECread;
                        break;
                    case NorvaVex.Constants.EObjects.EDtstart:
                        // EDtstart is the last object that has a V6-suffixed twin in EDataType.
                        // From EDtupdate onward every object maps one-to-one to a member of the
                        // same name, except EDeviceSettings, whose V7 name differs, and
                        // ETheOriDevice, which is given a literal number.
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.EDtstart;
                        break;
                    case NorvaVex.Constants.EObjects.EDtupdate:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.EDtupdate;
                        break;
                    case NorvaVex.Constants.EObjects.EDalive:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.EDalive;
                        break;
                    case NorvaVex.Constants.EObjects.EDilive:
                        // EDalive and EDilive differ by one letter but are separate members in
                        // both enums, each with its own case. When editing either switch, pair
                        // each one with its exact namesake. The compiler only checks that labels
                        // are distinct, not that each one is paired with the right target.
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.EDilive;
                        break;
                    case NorvaVex.Constants.EObjects.EDreadAll:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.EDreadAll;
                        break;
                    case NorvaVex.Constants.EObjects.EDread:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.EDread;
                        break;
                    case NorvaVex.Constants.EObjects.EDwriteList:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.EDwriteList;
                        break;
                    case NorvaVex.Constants.EObjects.EDwriteOne:
                        // EDwriteOne and EDwrite1 are different members, as are EDread and
                        // EDread1. Each pairs only with the V7 member of identical spelling, and
                        // the reverse switch lists all four with the same pairing.
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.EDwriteOne;
                        break;
                    case NorvaVex.Constants.EObjects.EDread1:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.EDread1;
                        break;
                    case NorvaVex.Constants.EObjects.EDwrite1:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.EDwrite1;
                        break;
                    case NorvaVex.Constants.EObjects.EDupdateString:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.EDupdateString;
                        break;
                    case NorvaVex.Constants.EObjects.EAtag:
                        // EAtag here is the plain member. ECduino_EAtag and ECduino_UDP_EAtag
                        // further down are separate members with their own cases, so the three
                        // never share a V7 number.
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.EAtag;
                        break;
                    case NorvaVex.Constants.EObjects.EActive:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.EActive;
                        break;
                    case NorvaVex.Constants.EObjects.EGversion:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.EGversion;
                        break;
                    case NorvaVex.Constants.EObjects.EGsdkVersion:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.EGsdkVersion;
                        break;
                    case NorvaVex.Constants.EObjects.EDsyncPartialStart:
                        // The two partial-sync members map name for name. They appear again with
                        // the same pairing in the reverse switch, so both round-trip exactly.
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.EDsyncPartialStart;
                        break;
                    case NorvaVex.Constants.EObjects.EDsyncPartialGet:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.EDsyncPartialGet;
                        break;
                    case NorvaVex.Constants.EObjects.EGresources:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.EGresources;
                        break;
                    case NorvaVex.Constants.EObjects.EGfiles:
                        // Label order has no effect on the result, because each label is a
                        // constant compared for equality. A new member can go anywhere in the
                        // list. It must also be added to ConvertV7ToV6DataType, or its V7 number
                        // will come back from the reverse call unchanged and then be read as a V6
                        // number.
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.EGfiles;
                        break;
                    case NorvaVex.Constants.EObjects.EGfile:
                        // EGfiles and EGfile are separate members, each paired with its V7
                        // namesake. ESfile below likewise maps only to EDataType.ESfile.
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.EGfile;
                        break;
                    case NorvaVex.Constants.EObjects.ESfile:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ESfile;
                        break;
                    case NorvaVex.Constants.EObjects.EGtimeout:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.EGtimeout;
                        break;
                    case NorvaVex.Constants.EObjects.EStimeout:
                        // EGtimeout, EStimeout and ESresetTimeout map to three distinct V7
                        // members. The switch guarantees their V6 numbers are distinct too, since
                        // each is its own label.
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.EStimeout;
                        break;
                    case NorvaVex.Constants.EObjects.ESresetTimeout:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ESresetTimeout;
                        break;
                    case NorvaVex.Constants.EObjects.ESreboot:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ESreboot;
                        break;
                    case NorvaVex.Constants.EObjects.ECduinoOttLogFile:
                        // The six ECduino log cases come in OttLog and ErrorLog forms of File,
                        // Clear and Get. Each pairs with its namesake, and the reverse method
                        // lists the same six with the same pairing.
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECduinoOttLogFile;
                        break;
                    case NorvaVex.Constants.EObjects.ECduinoErrorLogFile:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECduinoErrorLogFile;
                        break;
                    case NorvaVex.Constants.EObjects.ECduinoOttLogClear:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECduinoOttLogClear;
                        break;
                    case NorvaVex.Constants.EObjects.ECduinoErrorLogClear:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECduinoErrorLogClear;
                        break;
                    case NorvaVex.Constants.EObjects.ECduinoOttLogGet:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECduinoOttLogGet;
                        break;
                    case NorvaVex.Constants.EObjects.ECduinoErrorLogGet:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECduinoErrorLogGet;
                        break;
                    case NorvaVex.Constants.EObjects.ECduino_EAtag:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECduino_EAtag;
                        break;
                    case NorvaVex.Constants.EObjects.ECduinoGlobalsAdd:
                        // The four ECduinoGlobals members map name for name. No number from the
                        // device table can reach these labels, because the index keeps the two V6
                        // enums apart.
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECduinoGlobalsAdd;
                        break;
                    case NorvaVex.Constants.EObjects.ECduinoGlobalsRead:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECduinoGlobalsRead;
                        break;
                    case NorvaVex.Constants.EObjects.ECduinoGlobalsWrite:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECduinoGlobalsWrite;
                        break;
                    case NorvaVex.Constants.EObjects.ECduinoGlobalsRemove:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECduinoGlobalsRemove;
                        break;
                    case NorvaVex.Constants.EObjects.ECduino_UDP_EAtag:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECduino_UDP_EAtag;
                        break;
                    case NorvaVex.Constants.EObjects.EDeviceSettings:
                        // This is the one object case where the names differ between the enums:
                        // EObjects.EDeviceSettings becomes EDataType.ECDeviceSettings. The reverse
                        // switch maps ECDeviceSettings back to EDeviceSettings, so the pair still
                        // round-trips. A search for a V7 member called EDeviceSettings will not
                        // find this mapping.
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECDeviceSettings;
                        break;
                    case NorvaVex.Constants.EObjects.EVirtualPort:
                        // EObjects.EVirtualPort maps to EDataType.EVirtualPort, a different member
                        // from EDataType.EVPort, which only the device table produces. Index 0
                        // with EDevices.EVPort and a non-zero index with EObjects.EVirtualPort
                        // therefore give two different V7 numbers.
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.EVirtualPort;
                        break;
                    case NorvaVex.Constants.EObjects.ETaCommStatistics:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ETaCommStatistics;
                        break;
                    case NorvaVex.Constants.EObjects.ETaCommResetStatistics:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ETaCommResetStatistics;
                        break;
                    case NorvaVex.Constants.EObjects.ECipWsRxD:
                        // The ECipWs and ECipWsSig groups each have RxD, TxD, TxDAck, Status, Open
                        // and Close. That makes twelve cases, each mapped to the V7 member of the
                        // same name, and the reverse switch pairs them identically.
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipWsRxD;
                        break;
                    case NorvaVex.Constants.EObjects.ECipWsTxD:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipWsTxD;
                        break;
                    case NorvaVex.Constants.EObjects.ECipWsTxDAck:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipWsTxDAck;
                        break;
                    case NorvaVex.Constants.EObjects.ECipWsStatus:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipWsStatus;
                        break;
                    case NorvaVex.Constants.EObjects.ECipWsOpen:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipWsOpen;
                        break;
                    case NorvaVex.Constants.EObjects.ECipWsClose:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipWsClose;
                        break;
                    case NorvaVex.Constants.EObjects.ECipWsSigRxD:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipWsSigRxD;
                        break;
                    case NorvaVex.Constants.EObjects.ECipWsSigTxD:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipWsSigTxD;
                        break;
                    case NorvaVex.Constants.EObjects.ECipWsSigTxDAck:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipWsSigTxDAck;
                        break;
                    case NorvaVex.Constants.EObjects.ECipWsSigStatus:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipWsSigStatus;
                        break;
                    case NorvaVex.Constants.EObjects.ECipWsSigOpen:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipWsSigOpen;
                        break;
                    case NorvaVex.Constants.EObjects.ECipWsSigClose:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipWsSigClose;
                        break;
                    case NorvaVex.Constants.EObjects.ECipSocketFailure:
                        // ECipSocketFailure, ECipUmount and ECipSetDhcpStatus map one-to-one with
                        // unchanged names. Their V7 numbers come only from EDataType, never from
                        // the V6 numbers.
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipSocketFailure;
                        break;
                    case NorvaVex.Constants.EObjects.ECipUmount:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipUmount;
                        break;
                    case NorvaVex.Constants.EObjects.ECipSetDhcpStatus:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipSetDhcpStatus;
                        break;
                    case NorvaVex.Constants.EObjects.ECipDnsGet:
                        // ECipDnsGet and ECipDnsSet are separate from the ECipDnsGetDns2 and
                        // ECipDnsSetDns2 cases further down. All four have their own labels and
                        // their own V7 targets.
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipDnsGet;
                        break;
                    case NorvaVex.Constants.EObjects.ECipDnsSet:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipDnsSet;
                        break;
                    case NorvaVex.Constants.EObjects.ECipMdnsConfig:
                        // The six ECipMdns members map name for name, and so do the three ECipDate
                        // members that follow.
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipMdnsConfig;
                        break;
                    case NorvaVex.Constants.EObjects.ECipMdnsName:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipMdnsName;
                        break;
                    case NorvaVex.Constants.EObjects.ECipMdnsFqdn:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipMdnsFqdn;
                        break;
                    case NorvaVex.Constants.EObjects.ECipMdnsInstance:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipMdnsInstance;
                        break;
                    case NorvaVex.Constants.EObjects.ECipMdnsConfigStatus:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipMdnsConfigStatus;
                        break;
                    case NorvaVex.Constants.EObjects.ECipMdnsConfigError:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipMdnsConfigError;
                        break;
                    case NorvaVex.Constants.EObjects.ECipDateStatus:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipDateStatus;
                        break;
                    case NorvaVex.Constants.EObjects.ECipDateGet:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipDateGet;
                        break;
                    case NorvaVex.Constants.EObjects.ECipDateSet:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipDateSet;
                        break;
                    case NorvaVex.Constants.EObjects.ECIPCOMerr:
                        // ECIPCOMerr belongs to EObjects, while ECIPCOM belongs to EDevices. Only
                        // the index decides which of these two cases a number can reach.
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECIPCOMerr;
                        break;
                    case NorvaVex.Constants.EObjects.ECipIpTableAdd:
                        // The five ECipIpTable members map name for name. The reverse method lists
                        // the same five.
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipIpTableAdd;
                        break;
                    case NorvaVex.Constants.EObjects.ECipIpTableRemove:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipIpTableRemove;
                        break;
                    case NorvaVex.Constants.EObjects.ECipIpTableRead:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipIpTableRead;
                        break;
                    case NorvaVex.Constants.EObjects.ECipIpTableIdInquiry:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipIpTableIdInquiry;
                        break;
                    case NorvaVex.Constants.EObjects.ECipIpTableValue:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipIpTableValue;
                        break;
                    case NorvaVex.Constants.EObjects.ECipWsServerOrClient:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipWsServerOrClient;
                        break;
                    case NorvaVex.Constants.EObjects.ECipDnsGetDns2:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipDnsGetDns2;
                        break;
                    case NorvaVex.Constants.EObjects.ECipDnsSetDns2:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipDnsSetDns2;
                        break;
                    case NorvaVex.Constants.EObjects.ECipCaptivePortalSettingsGet:
                        // The eight ECipCaptivePortal cases come in pairs of a Get member and a
                        // member without Get, for Settings, Enable, Location and Action. Each
                        // pairs with its own namesake.
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipCaptivePortalSettingsGet;
                        break;
                    case NorvaVex.Constants.EObjects.ECipCaptivePortalSettings:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipCaptivePortalSettings;
                        break;
                    case NorvaVex.Constants.EObjects.ECipCaptivePortalEnableGet:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipCaptivePortalEnableGet;
                        break;
                    case NorvaVex.Constants.EObjects.ECipCaptivePortalEnable:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipCaptivePortalEnable;
                        break;
                    case NorvaVex.Constants.EObjects.ECipCaptivePortalLocationGet:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipCaptivePortalLocationGet;
                        break;
                    case NorvaVex.Constants.EObjects.ECipCaptivePortalLocation:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipCaptivePortalLocation;
                        break;
                    case NorvaVex.Constants.EObjects.ECipCaptivePortalActionGet:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipCaptivePortalActionGet;
                        break;
                    case NorvaVex.Constants.EObjects.ECipCaptivePortalAction:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipCaptivePortalAction;
                        break;
                    case NorvaVex.Constants.EObjects.ECipWsTxDStringAck:
                        // ECipWsTxDStringAck is a separate member from ECipWsTxDAck, with its own
                        // case and its own V7 target.
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipWsTxDStringAck;
                        break;
                    case NorvaVex.Constants.EObjects.ECipOttCheckIp:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipOttCheckIp;
                        break;
                    case NorvaVex.Constants.EObjects.ECipOttIpTable:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ECipOttIpTable;
                        break;
                    case NorvaVex.Constants.EObjects.ETheOriDevice:
                        // ETheOriDevice is the only case whose result is a literal rather than an
                        // EDataType member: 65535, the largest ushort value. No case in
                        // ConvertV7ToV6DataType produces ETheOriDevice, so this member does not
                        // come back from the reverse method.
                        type = 65535;
                        break;
                    case NorvaVex.Constants.EObjects.EDevPhyNameQuery:
                        // The four EDevPhyName members map name for name, and the reverse method
                        // pairs them identically.
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.EDevPhyNameQuery;
                        break;
                    case NorvaVex.Constants.EObjects.EDevPhyNameValue:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.EDevPhyNameValue;
                        break;
                    case NorvaVex.Constants.EObjects.EDevPhyNameChange:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.EDevPhyNameChange;
                        break;
                    case NorvaVex.Constants.EObjects.EDevPhyNameNotify:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.EDevPhyNameNotify;
                        break;
                    case NorvaVex.Constants.EObjects.ETpfGetTimestamp:
                        // From here to the end of the table every ETpf member maps to the V7
                        // member of the same name. The Get and Set members of each pair are
                        // separate cases.
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ETpfGetTimestamp;
                        break;
                    case NorvaVex.Constants.EObjects.ETpfSetTimestamp:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ETpfSetTimestamp;
                        break;
                    case NorvaVex.Constants.EObjects.ETpfGetWifiSettings:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ETpfGetWifiSettings;
                        break;
                    case NorvaVex.Constants.EObjects.ETpfSetWifiSettings:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ETpfSetWifiSettings;
                        break;
                    case NorvaVex.Constants.EObjects.ETpfGetWifiPowerSettings:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ETpfGetWifiPowerSettings;
                        break;
                    case NorvaVex.Constants.EObjects.ETpfSetWifiPowerSettings:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ETpfSetWifiPowerSettings;
                        break;
                    case NorvaVex.Constants.EObjects.ETpfGetWifiPowerMode:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ETpfGetWifiPowerMode;
                        break;
                    case NorvaVex.Constants.EObjects.ETpfSetWifiPowerMode:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ETpfSetWifiPowerMode;
                        break;
                    case NorvaVex.Constants.EObjects.ETpfGetWifiIndicator:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ETpfGetWifiIndicator;
                        break;
                    case NorvaVex.Constants.EObjects.ETpfSetWifiIndicator:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ETpfSetWifiIndicator;
                        break;
                    case NorvaVex.Constants.EObjects.ETpfGetVolume:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ETpfGetVolume;
                        break;
                    case NorvaVex.Constants.EObjects.ETpfSetVolume:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ETpfSetVolume;
                        break;
                    case NorvaVex.Constants.EObjects.ETpfGetScheduledEvents:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ETpfGetScheduledEvents;
                        break;
                    case NorvaVex.Constants.EObjects.ETpfSetScheduledEvents:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ETpfSetScheduledEvents;
                        break;
                    case NorvaVex.Constants.EObjects.ETpfGetOrientation:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ETpfGetOrientation;
                        break;
                    case NorvaVex.Constants.EObjects.ETpfSetOrientation:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ETpfSetOrientation;
                        break;
                    case NorvaVex.Constants.EObjects.ETpfGetScreensaverSettings:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ETpfGetScreensaverSettings;
                        break;
                    case NorvaVex.Constants.EObjects.ETpfSetScreensaverSettings:
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ETpfSetScreensaverSettings;
                        break;
                    case NorvaVex.Constants.EObjects.ETpfGetDvTiming:
                        // ETpfGetDvTiming is the last object case, and there is no default. Any
                        // EObjects number not listed above, such as EDEVICE, is returned with its
                        // V6 value.
                        type = (ushort)RmrProtocol_V7.Constants.EDataType.ETpfGetDvTiming;
                        break;
                }
            }

            // Holds either the V7 number assigned by a matching case or, when no label matched,
            // the caller's original number.
            return type;
        }
        /// <summary>
        /// Converts an EDataType number to a V6 number with one switch and no index, since
        /// EDataType places devices and objects in one numbering. The result can be an EObjects
        /// number or an EDevices number, and nothing in the return value says which. The caller
        /// must know how to read it, for example by passing index 0 again when converting a device
        /// value forward. Like the forward method, it reassigns only its own copy of type and
        /// returns the input unchanged when no label matches.
        /// </summary>
        private static ushort ConvertV7ToV6DataType(this ushort type) {
            // Every label below is an EDataType constant in the same switch, so the compiler
            // guarantees they all have distinct V7 numbers. This holds across device-like and
            // object-like members, and between each V6-suffixed or legacy member and its plain
            // counterpart.
            switch ((RmrProtocol_V7.Constants.EDataType)type) {
                case RmrProtocol_V7.Constants.EDataType.EDEVICE:
                    // EDataType.EDEVICE maps to EObjects.EDEVICE. The forward method has no
                    // EDEVICE case, so a value produced here comes back from a forward call with
                    // its V6 number, not the V7 one.
                    type = (ushort)NorvaVex.Constants.EObjects.EDEVICE;
                    break;
                // The ten V6-suffixed members map to the same V6 objects as their plain
                // counterparts. For example, EDataType.EGetDeviceV6 and EDataType.EGetDevice both
                // become EObjects.EGetDevice. Converting that result forward with a non-zero index
                // gives EDataType.EGetDevice, so a suffixed value does not survive a round trip.
                case RmrProtocol_V7.Constants.EDataType.EGetDeviceV6:
                    type = (ushort)NorvaVex.Constants.EObjects.EGetDevice;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ESetDeviceV6:
                    type = (ushort)NorvaVex.Constants.EObjects.ESetDevice;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipV6:
                    type = (ushort)NorvaVex.Constants.EObjects.ECip;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECTstartV6:
                    type = (ushort)NorvaVex.Constants.EObjects.ECTstart;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECTupdateV6:
                    type = (ushort)NorvaVex.Constants.EObjects.ECTupdate;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECTaliveV6:
                    type = (ushort)NorvaVex.Constants.EObjects.ECTalive;
                    break;
                // ECaliveV6 and ECTaliveV6 feed the same two V6 members as ECalive and ECTalive
                // listed below. Each of those two V6 members is therefore reached by two V7
                // numbers.
                case RmrProtocol_V7.Constants.EDataType.ECaliveV6:
                    type = (ushort)NorvaVex.Constants.EObjects.ECalive;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECreadAllV6:
                    type = (ushort)NorvaVex.Constants.EObjects.ECreadAll;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECreadV6:
                    type = (ushort)NorvaVex.Constants.EObjects.ECread;
                    break;
                // EDtstartV6 is the last suffixed label. The following labels are the plain
                // members that the forward method produces.
                case RmrProtocol_V7.Constants.EDataType.EDtstartV6:
                    type = (ushort)NorvaVex.Constants.EObjects.EDtstart;
                    break;
                // The suffixed and plain labels both stay in this one switch. Because they are
                // distinct labels, EGetDeviceV6 and EGetDevice must have different V7 numbers,
                // even though both decode to EObjects.EGetDevice.
                case RmrProtocol_V7.Constants.EDataType.EGetDevice:
                    type = (ushort)NorvaVex.Constants.EObjects.EGetDevice;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ESetDevice:
                    type = (ushort)NorvaVex.Constants.EObjects.ESetDevice;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECip:
                    type = (ushort)NorvaVex.Constants.EObjects.ECip;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECTstart:
                    type = (ushort)NorvaVex.Constants.EObjects.ECTstart;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECTupdate:
                    type = (ushort)NorvaVex.Constants.EObjects.ECTupdate;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECTalive:
                    type = (ushort)NorvaVex.Constants.EObjects.ECTalive;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECalive:
                    type = (ushort)NorvaVex.Constants.EObjects.ECalive;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECreadAll:
                    type = (ushort)NorvaVex.Constants.EObjects.ECreadAll;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECread:
                    type = (ushort)NorvaVex.Constants.EObjects.ECread;
                    break;
                case RmrProtocol_V7.Constants.EDataType.EDtstart:
                    type = (ushort)NorvaVex.Constants.EObjects.EDtstart;
                    break;
                // From EDtupdate through ETpfGetDvTiming each V7 member has exactly one label and
                // one V6 target. These mappings mirror the forward table and round-trip exactly,
                // when the forward call is given a non-zero index.
                case RmrProtocol_V7.Constants.EDataType.EDtupdate:
                    type = (ushort)NorvaVex.Constants.EObjects.EDtupdate;
                    break;
                case RmrProtocol_V7.Constants.EDataType.EDalive:
                    type = (ushort)NorvaVex.Constants.EObjects.EDalive;
                    break;
                case RmrProtocol_V7.Constants.EDataType.EDilive:
                    type = (ushort)NorvaVex.Constants.EObjects.EDilive;
                    break;
                case RmrProtocol_V7.Constants.EDataType.EDreadAll:
                    type = (ushort)NorvaVex.Constants.EObjects.EDreadAll;
                    break;
                case RmrProtocol_V7.Constants.EDataType.EDread:
                    type = (ushort)NorvaVex.Constants.EObjects.EDread;
                    break;
                case RmrProtocol_V7.Constants.EDataType.EDwriteList:
                    type = (ushort)NorvaVex.Constants.EObjects.EDwriteList;
                    break;
                case RmrProtocol_V7.Constants.EDataType.EDwriteOne:
                    type = (ushort)NorvaVex.Constants.EObjects.EDwriteOne;
                    break;
                case RmrProtocol_V7.Constants.EDataType.EDread1:
                    type = (ushort)NorvaVex.Constants.EObjects.EDread1;
                    break;
                case RmrProtocol_V7.Constants.EDataType.EDwrite1:
                    type = (ushort)NorvaVex.Constants.EObjects.EDwrite1;
                    break;
                case RmrProtocol_V7.Constants.EDataType.EDupdateString:
                    type = (ushort)NorvaVex.Constants.EObjects.EDupdateString;
                    break;
                case RmrProtocol_V7.Constants.EDataType.EAtag:
                    type = (ushort)NorvaVex.Constants.EObjects.EAtag;
                    break;
                case RmrProtocol_V7.Constants.EDataType.EActive:
                    type = (ushort)NorvaVex.Constants.EObjects.EActive;
                    break;
                case RmrProtocol_V7.Constants.EDataType.EGversion:
                    type = (ushort)NorvaVex.Constants.EObjects.EGversion;
                    break;
                case RmrProtocol_V7.Constants.EDataType.EGsdkVersion:
                    type = (ushort)NorvaVex.Constants.EObjects.EGsdkVersion;
                    break;
                case RmrProtocol_V7.Constants.EDataType.EDsyncPartialStart:
                    type = (ushort)NorvaVex.Constants.EObjects.EDsyncPartialStart;
                    break;
                case RmrProtocol_V7.Constants.EDataType.EDsyncPartialGet:
                    type = (ushort)NorvaVex.Constants.EObjects.EDsyncPartialGet;
                    break;
                case RmrProtocol_V7.Constants.EDataType.EGresources:
                    type = (ushort)NorvaVex.Constants.EObjects.EGresources;
                    break;
                case RmrProtocol_V7.Constants.EDataType.EGfiles:
                    type = (ushort)NorvaVex.Constants.EObjects.EGfiles;
                    break;
                case RmrProtocol_V7.Constants.EDataType.EGfile:
                    type = (ushort)NorvaVex.Constants.EObjects.EGfile;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ESfile:
                    type = (ushort)NorvaVex.Constants.EObjects.ESfile;
                    break;
                case RmrProtocol_V7.Constants.EDataType.EGtimeout:
                    type = (ushort)NorvaVex.Constants.EObjects.EGtimeout;
                    break;
                case RmrProtocol_V7.Constants.EDataType.EStimeout:
                    type = (ushort)NorvaVex.Constants.EObjects.EStimeout;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ESresetTimeout:
                    type = (ushort)NorvaVex.Constants.EObjects.ESresetTimeout;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ESreboot:
                    type = (ushort)NorvaVex.Constants.EObjects.ESreboot;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECduinoOttLogFile:
                    type = (ushort)NorvaVex.Constants.EObjects.ECduinoOttLogFile;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECduinoErrorLogFile:
                    type = (ushort)NorvaVex.Constants.EObjects.ECduinoErrorLogFile;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECduinoOttLogClear:
                    type = (ushort)NorvaVex.Constants.EObjects.ECduinoOttLogClear;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECduinoErrorLogClear:
                    type = (ushort)NorvaVex.Constants.EObjects.ECduinoErrorLogClear;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECduinoOttLogGet:
                    type = (ushort)NorvaVex.Constants.EObjects.ECduinoOttLogGet;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECduinoErrorLogGet:
                    type = (ushort)NorvaVex.Constants.EObjects.ECduinoErrorLogGet;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECduino_EAtag:
                    type = (ushort)NorvaVex.Constants.EObjects.ECduino_EAtag;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECduinoGlobalsAdd:
                    type = (ushort)NorvaVex.Constants.EObjects.ECduinoGlobalsAdd;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECduinoGlobalsRead:
                    type = (ushort)NorvaVex.Constants.EObjects.ECduinoGlobalsRead;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECduinoGlobalsWrite:
                    type = (ushort)NorvaVex.Constants.EObjects.ECduinoGlobalsWrite;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECduinoGlobalsRemove:
                    type = (ushort)NorvaVex.Constants.EObjects.ECduinoGlobalsRemove;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECduino_UDP_EAtag:
                    type = (ushort)NorvaVex.Constants.EObjects.ECduino_UDP_EAtag;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECDeviceSettings:
                    // EDataType.ECDeviceSettings maps back to EObjects.EDeviceSettings, the
                    // inverse of the renamed forward case.
                    type = (ushort)NorvaVex.Constants.EObjects.EDeviceSettings;
                    break;
                case RmrProtocol_V7.Constants.EDataType.EVirtualPort:
                    type = (ushort)NorvaVex.Constants.EObjects.EVirtualPort;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ETaCommStatistics:
                    type = (ushort)NorvaVex.Constants.EObjects.ETaCommStatistics;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ETaCommResetStatistics:
                    type = (ushort)NorvaVex.Constants.EObjects.ETaCommResetStatistics;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipWsRxD:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipWsRxD;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipWsTxD:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipWsTxD;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipWsTxDAck:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipWsTxDAck;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipWsStatus:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipWsStatus;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipWsOpen:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipWsOpen;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipWsClose:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipWsClose;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipWsSigRxD:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipWsSigRxD;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipWsSigTxD:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipWsSigTxD;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipWsSigTxDAck:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipWsSigTxDAck;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipWsSigStatus:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipWsSigStatus;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipWsSigOpen:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipWsSigOpen;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipWsSigClose:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipWsSigClose;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipSocketFailure:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipSocketFailure;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipUmount:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipUmount;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipSetDhcpStatus:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipSetDhcpStatus;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipDnsGet:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipDnsGet;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipDnsSet:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipDnsSet;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipMdnsConfig:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipMdnsConfig;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipMdnsName:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipMdnsName;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipMdnsFqdn:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipMdnsFqdn;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipMdnsInstance:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipMdnsInstance;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipMdnsConfigStatus:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipMdnsConfigStatus;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipMdnsConfigError:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipMdnsConfigError;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipDateStatus:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipDateStatus;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipDateGet:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipDateGet;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipDateSet:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipDateSet;
                    break;
                // EDataType.ECIPCOMerr becomes the EObjects member, while EDataType.ECIPCOM,
                // further down, becomes the EDevices member. The two results come from different
                // V6 enums.
                case RmrProtocol_V7.Constants.EDataType.ECIPCOMerr:
                    type = (ushort)NorvaVex.Constants.EObjects.ECIPCOMerr;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipIpTableAdd:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipIpTableAdd;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipIpTableRemove:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipIpTableRemove;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipIpTableRead:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipIpTableRead;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipIpTableIdInquiry:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipIpTableIdInquiry;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipIpTableValue:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipIpTableValue;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipWsServerOrClient:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipWsServerOrClient;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipDnsGetDns2:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipDnsGetDns2;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipDnsSetDns2:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipDnsSetDns2;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipCaptivePortalSettingsGet:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipCaptivePortalSettingsGet;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipCaptivePortalSettings:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipCaptivePortalSettings;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipCaptivePortalEnableGet:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipCaptivePortalEnableGet;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipCaptivePortalEnable:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipCaptivePortalEnable;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipCaptivePortalLocationGet:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipCaptivePortalLocationGet;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipCaptivePortalLocation:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipCaptivePortalLocation;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipCaptivePortalActionGet:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipCaptivePortalActionGet;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipCaptivePortalAction:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipCaptivePortalAction;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipWsTxDStringAck:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipWsTxDStringAck;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipOttCheckIp:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipOttCheckIp;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECipOttIpTable:
                    type = (ushort)NorvaVex.Constants.EObjects.ECipOttIpTable;
                    break;
                // The object labels end with the EDevPhyName and ETpf groups. No label anywhere in
                // this switch yields EObjects.ETheOriDevice.
                case RmrProtocol_V7.Constants.EDataType.EDevPhyNameQuery:
                    type = (ushort)NorvaVex.Constants.EObjects.EDevPhyNameQuery;
                    break;
                case RmrProtocol_V7.Constants.EDataType.EDevPhyNameValue:
                    type = (ushort)NorvaVex.Constants.EObjects.EDevPhyNameValue;
                    break;
                case RmrProtocol_V7.Constants.EDataType.EDevPhyNameChange:
                    type = (ushort)NorvaVex.Constants.EObjects.EDevPhyNameChange;
                    break;
                case RmrProtocol_V7.Constants.EDataType.EDevPhyNameNotify:
                    type = (ushort)NorvaVex.Constants.EObjects.EDevPhyNameNotify;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ETpfGetTimestamp:
                    type = (ushort)NorvaVex.Constants.EObjects.ETpfGetTimestamp;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ETpfSetTimestamp:
                    type = (ushort)NorvaVex.Constants.EObjects.ETpfSetTimestamp;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ETpfGetWifiSettings:
                    type = (ushort)NorvaVex.Constants.EObjects.ETpfGetWifiSettings;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ETpfSetWifiSettings:
                    type = (ushort)NorvaVex.Constants.EObjects.ETpfSetWifiSettings;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ETpfGetWifiPowerSettings:
                    type = (ushort)NorvaVex.Constants.EObjects.ETpfGetWifiPowerSettings;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ETpfSetWifiPowerSettings:
                    type = (ushort)NorvaVex.Constants.EObjects.ETpfSetWifiPowerSettings;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ETpfGetWifiPowerMode:
                    type = (ushort)NorvaVex.Constants.EObjects.ETpfGetWifiPowerMode;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ETpfSetWifiPowerMode:
                    type = (ushort)NorvaVex.Constants.EObjects.ETpfSetWifiPowerMode;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ETpfGetWifiIndicator:
                    type = (ushort)NorvaVex.Constants.EObjects.ETpfGetWifiIndicator;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ETpfSetWifiIndicator:
                    type = (ushort)NorvaVex.Constants.EObjects.ETpfSetWifiIndicator;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ETpfGetVolume:
                    type = (ushort)NorvaVex.Constants.EObjects.ETpfGetVolume;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ETpfSetVolume:
                    type = (ushort)NorvaVex.Constants.EObjects.ETpfSetVolume;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ETpfGetScheduledEvents:
                    type = (ushort)NorvaVex.Constants.EObjects.ETpfGetScheduledEvents;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ETpfSetScheduledEvents:
                    type = (ushort)NorvaVex.Constants.EObjects.ETpfSetScheduledEvents;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ETpfGetOrientation:
                    type = (ushort)NorvaVex.Constants.EObjects.ETpfGetOrientation;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ETpfSetOrientation:
                    type = (ushort)NorvaVex.Constants.EObjects.ETpfSetOrientation;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ETpfGetScreensaverSettings:
                    type = (ushort)NorvaVex.Constants.EObjects.ETpfGetScreensaverSettings;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ETpfSetScreensaverSettings:
                    type = (ushort)NorvaVex.Constants.EObjects.ETpfSetScreensaverSettings;
                    break;
                // ETpfGetDvTiming is the last label whose result is an EObjects number. Every
                // label after it returns an EDevices number.
                case RmrProtocol_V7.Constants.EDataType.ETpfGetDvTiming:
                    type = (ushort)NorvaVex.Constants.EObjects.ETpfGetDvTiming;
                    break;
                // From here the results are EDevices numbers. To convert one forward again, the
                // caller must pass index 0; with any other index the number is checked against the
                // object table instead.
                case RmrProtocol_V7.Constants.EDataType.EGip:
                    type = (ushort)NorvaVex.Constants.EDevices.EGip;
                    break;
                case RmrProtocol_V7.Constants.EDataType.EPort:
                    type = (ushort)NorvaVex.Constants.EDevices.EPort;
                    break;
                case RmrProtocol_V7.Constants.EDataType.EVPort:
                    type = (ushort)NorvaVex.Constants.EDevices.EVPort;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ETcp:
                    type = (ushort)NorvaVex.Constants.EDevices.ETcp;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ESerial:
                    type = (ushort)NorvaVex.Constants.EDevices.ESerial;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECen:
                    type = (ushort)NorvaVex.Constants.EDevices.ECen;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECenERR:
                    type = (ushort)NorvaVex.Constants.EDevices.ECenERR;
                    break;
                // ECenASCLegacy and ECenCOMLegacy decode to the same EDevices members as ECenASC
                // and ECenCOM. Each of those two devices is therefore reached by two V7 numbers,
                // and a forward call only ever restores the non-legacy member.
                case RmrProtocol_V7.Constants.EDataType.ECenASCLegacy:
                    type = (ushort)NorvaVex.Constants.EDevices.ECenASC;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECenCOMLegacy:
                    type = (ushort)NorvaVex.Constants.EDevices.ECenCOM;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECenASC:
                    type = (ushort)NorvaVex.Constants.EDevices.ECenASC;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECenCOM:
                    type = (ushort)NorvaVex.Constants.EDevices.ECenCOM;
                    break;
                // EDataType.ECIP, the upper-case member, becomes EDevices.ECIP, while
                // EDataType.ECip, listed earlier, becomes EObjects.ECip. The case of the letters
                // alone decides which V6 enum the result belongs to.
                case RmrProtocol_V7.Constants.EDataType.ECIP:
                    type = (ushort)NorvaVex.Constants.EDevices.ECIP;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECIPERR:
                    type = (ushort)NorvaVex.Constants.EDevices.ECIPERR;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECIPDAT:
                    type = (ushort)NorvaVex.Constants.EDevices.ECIPDAT;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECIPCID:
                    type = (ushort)NorvaVex.Constants.EDevices.ECIPCID;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECIPCOM:
                    type = (ushort)NorvaVex.Constants.EDevices.ECIPCOM;
                    break;
                case RmrProtocol_V7.Constants.EDataType.ECIPDAY:
                    type = (ushort)NorvaVex.Constants.EDevices.ECIPDAY;
                    // ECIPDAY is the last label. There is no default, so any EDataType number not
                    // listed is returned unchanged, including the literal 65535 that the forward
                    // method gives ETheOriDevice, unless an EDataType member listed here has that
                    // value.
                    break;
            }

            // Returns either the V6 number assigned by a matching label or the unchanged input.
            // The caller alone decides whether to read the result as EDevices or EObjects.
            return type;
        }
    }
}

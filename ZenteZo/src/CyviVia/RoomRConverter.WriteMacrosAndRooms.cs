/*
 * Turns encoded protocol packets into typed command objects and writes the converter's collected
 * groups, macros, master file, room divider state and room settings out as files. Each writer
 * follows the same sequence: CreateFile with a header, table start and table header, then
 * WriteToFile for each row, then FinishFile with the matching table-end marker. When CreateFile
 * returns null, the writer sets FileCreationFailed and reports false. The data comes from
 * collections on the partial class (_Groups, _Macros, _Boxdevs, _Vtabledevs, _RoomDividerState,
 * _RoomProperties) and from Kernel. The divider-state and room-settings writers only include mix
 * files that already exist in _DestinationDirectory, so they have to run after those files are
 * written.
 */
using System;
using System.Collections.Generic;
using ZenteZo;
using RmrProtocol_V10;
using Constants = RmrProtocol_V10.Constants;
using C1Packet = RmrProtocol_V10.C1Packet;
using static Common.Utahsystem;
using System.IO;

namespace CyviVia
{
    partial class RoomRConverter
    {
        /// <summary>
        /// Parses the byte array with C1Packet.ByteArrayToPacket and builds the command class that
        /// matches the payload type in the packet header. Commands that carry a LocationID have
        /// their node array trimmed by FixLocationIDs before they are returned. The result is null
        /// when construction of a MatrixCmd throws, or when the default branch's report call
        /// returns instead of throwing.
        /// </summary>
        private IRCommand GetCommandFromByteArray(byte[] cmd)
        {
            IRCommand ret = null;
            // ByteArrayToPacket needs this uint by reference. Its value is not read after the
            // call.
            uint tmp = 0;
            var tmpcmd = C1Packet.ByteArrayToPacket(cmd, ref tmp);

            // The header's PayloadType is cast to EPayloadType, and that value chooses the branch.
            // Payload types without a case fall to the default branch.
            switch ((Constants.EPayloadType)tmpcmd.Payload.Header.PayloadType)
            {
                case Constants.EPayloadType.AudioPresence:
                    ret = new CAudioPresenceCmd(tmpcmd);
                    break;
                // Every LocationID case uses the same steps: copy the property into a local, fix
                // it by ref, then assign it back. C# does not allow a property to be passed by
                // ref, so the local is needed, and skipping the assignment back would lose a
                // resized array.
                case Constants.EPayloadType.BluetoothUnpair:
                    CBluetoothUnpair bluetoothUnpair = new CBluetoothUnpair(tmpcmd);
                    CLocationID tempID = bluetoothUnpair.LocationID;
                    FixLocationIDs(ref tempID);
                    bluetoothUnpair.LocationID = tempID;
                    ret = bluetoothUnpair;
                    break;
                case Constants.EPayloadType.ClearFilter:
                    CClearFilter clearFilter = new CClearFilter(tmpcmd);
                    CLocationID tempID1 = clearFilter.LocationID;
                    FixLocationIDs(ref tempID1);
                    clearFilter.LocationID = tempID1;
                    ret = clearFilter;
                    break;
                case Constants.EPayloadType.ClearMatrix:
                    CClearMatrix clearMatrix = new CClearMatrix(tmpcmd);
                    CLocationID tempID2 = clearMatrix.LocationID;
                    FixLocationIDs(ref tempID2);
                    clearMatrix.LocationID = tempID2;
                    ret = clearMatrix;
                    break;
                case Constants.EPayloadType.CommitChangesCmd:
                    CCommitChangesCmd commitChangesCmd = new CCommitChangesCmd(tmpcmd);
                    CLocationID tempID3 = commitChangesCmd.LocationID;
                    FixLocationIDs(ref tempID3);
                    commitChangesCmd.LocationID = tempID3;
                    ret = commitChangesCmd;
                    break;
                case Constants.EPayloadType.Connect:
                    ret = new CConnect(tmpcmd);
                    break;
                case Constants.EPayloadType.CrossoverFilterCmd:
                    CCrossoverFilterCmd crossoverFilterCmd = new CCrossoverFilterCmd(tmpcmd);
                    CLocationID tempID4 = crossoverFilterCmd.LocationID;
                    FixLocationIDs(ref tempID4);
                    crossoverFilterCmd.LocationID = tempID4;
                    ret = crossoverFilterCmd;
                    break;
                case Constants.EPayloadType.DanteGlobalPortCmd:
                    ret = new CDanteGlobalPortCmd(tmpcmd);
                    break;
                case Constants.EPayloadType.DeleteFiles:
                    ret = new CDeleteFiles(tmpcmd);
                    break;
                case Constants.EPayloadType.Disconnect:
                    ret = new CDisconnect(tmpcmd);
                    break;
                case Constants.EPayloadType.Discovery:
                    ret = new CDiscovery(tmpcmd);
                    break;
                case Constants.EPayloadType.DividerStateChange:
                    ret = new CDividerStateChange(tmpcmd);
                    break;
                case Constants.EPayloadType.FeedbackControl:
                    CFeedbackControl feedbackControl = new CFeedbackControl(tmpcmd);
                    CLocationID tempID5 = feedbackControl.LocationID;
                    FixLocationIDs(ref tempID5);
                    feedbackControl.LocationID = tempID5;
                    ret = feedbackControl;
                    break;
                case Constants.EPayloadType.FileContainer:
                    ret = new CFileContainer(tmpcmd);
                    break;
                case Constants.EPayloadType.FirmwareUpgradeStatus:
                    ret = new CFirmwareUpgradeStatus(tmpcmd);
                    break;
                case Constants.EPayloadType.FirmwareUpdate:
                    ret = new CFirmwareUpdate(tmpcmd);
                    break;
                case Constants.EPayloadType.GatePresence:
                    ret = new CGatePresenceCmd(tmpcmd);
                    break;
                case Constants.EPayloadType.GatingGroupMembership:
                    CGatingGroupMembership gatingGroupMembership = new CGatingGroupMembership(tmpcmd);
                    CLocationID tempID6 = gatingGroupMembership.LocationID;
                    FixLocationIDs(ref tempID6);
                    gatingGroupMembership.LocationID = tempID6;
                    ret = gatingGroupMembership;
                    break;
                case Constants.EPayloadType.GetLiveValues:
                    ret = new CGetLiveValues(tmpcmd);
                    break;
                case Constants.EPayloadType.GetLog:
                    ret = new CGetLog(tmpcmd);
                    break;
                case Constants.EPayloadType.GetStackNetworkInfoCmd:
                    ret = new CGetStackNetworkInfo(tmpcmd);
                    break;
                case Constants.EPayloadType.GetSystemFileCmd:
                    ret = new CGetSystemFileCmd(tmpcmd);
                    break;
                case Constants.EPayloadType.GetValue:
                    CGetValue getValue = new CGetValue(tmpcmd);
                    CLocationID tempID7 = getValue.LocationID;
                    FixLocationIDs(ref tempID7);
                    getValue.LocationID = tempID7;
                    ret = getValue;
                    break;
                case Constants.EPayloadType.GpioOutputPinUpdate:
                    ret = new CGpioOutputPinUpdate(tmpcmd);
                    break;
                case Constants.EPayloadType.HeartBeat:
                    ret = new CHeartBeat(tmpcmd);
                    break;
                case Constants.EPayloadType.HornFilterCmd:
                    CHornFilterCmd hornFilterCmd = new CHornFilterCmd(tmpcmd);
                    CLocationID tempID8 = hornFilterCmd.LocationID;
                    FixLocationIDs(ref tempID8);
                    hornFilterCmd.LocationID = tempID8;
                    ret = hornFilterCmd;
                    break;
                case Constants.EPayloadType.Identify:
                    CIdentify identify = new CIdentify(tmpcmd);
                    CLocationID tempID9 = identify.LocationID;
                    FixLocationIDs(ref tempID9);
                    identify.LocationID = tempID9;
                    ret = identify;
                    break;
                case Constants.EPayloadType.IPAddressChanged:
                    ret = new CIPAddressChanged(tmpcmd);
                    break;
                case Constants.EPayloadType.MacroDelay:
                    ret = new CMacroDelay(tmpcmd);
                    break;
                case Constants.EPayloadType.MacroDelaySec:
                    ret = new CMacroDelaySec(tmpcmd);
                    break;
                // The try covers both construction and fixing. If anything throws, the catch
                // discards the exception and ret stays null, so the caller gets null instead of an
                // exception.
                case Constants.EPayloadType.MatrixCmd:
                    try
                    {
                        CMatrixCmd matrixCmd = new CMatrixCmd(tmpcmd);
                        // Two location IDs are trimmed here: the command's own ID and the ID on
                        // its Crosspoint. The same local is reused for both, copied in and
                        // assigned back each time.
                        CLocationID tempID10 = matrixCmd.LocationID;
                        FixLocationIDs(ref tempID10);
                        matrixCmd.LocationID = tempID10;
                        tempID10 = matrixCmd.Crosspoint.LocationID;
                        FixLocationIDs(ref tempID10);
                        matrixCmd.Crosspoint.LocationID = tempID10;
                        ret = matrixCmd;
                    }
                    catch { }
                    break;
                case Constants.EPayloadType.MeterCmd:
                    ret = new CMeterCmd(tmpcmd);
                    break;
                case Constants.EPayloadType.NotchFilterCmd:
                    CNotchFilterCmd notchFilterCmd = new CNotchFilterCmd(tmpcmd);
                    CLocationID tempID11 = notchFilterCmd.LocationID;
                    FixLocationIDs(ref tempID11);
                    notchFilterCmd.LocationID = tempID11;
                    ret = notchFilterCmd;
                    break;
                case Constants.EPayloadType.PartitionPresetChange:
                    ret = new CPartitionPresetChange(tmpcmd);
                    break;
                case Constants.EPayloadType.PassFilterCmd:
                    CPassFilterCmd passFilterCmd = new CPassFilterCmd(tmpcmd);
                    CLocationID tempID12 = passFilterCmd.LocationID;
                    FixLocationIDs(ref tempID12);
                    passFilterCmd.LocationID = tempID12;
                    ret = passFilterCmd;
                    break;
                case Constants.EPayloadType.PeqFilterCmd:
                    CPeqFilterCmd peqFilterCmd = new CPeqFilterCmd(tmpcmd);
                    CLocationID tempID13 = peqFilterCmd.LocationID;
                    FixLocationIDs(ref tempID13);
                    peqFilterCmd.LocationID = tempID13;
                    ret = peqFilterCmd;
                    break;
                case Constants.EPayloadType.Ramp:
                    CRamp ramp = new CRamp(tmpcmd);
                    CLocationID tempID14 = ramp.LocationID;
                    FixLocationIDs(ref tempID14);
                    ramp.LocationID = tempID14;
                    ret = ramp;
                    break;
                case Constants.EPayloadType.RFScanCmd:
                    CRFScanCmd rfScanCmd = new CRFScanCmd(tmpcmd);
                    CLocationID tempID15 = rfScanCmd.LocationID;
                    FixLocationIDs(ref tempID15);
                    rfScanCmd.LocationID = tempID15;
                    ret = rfScanCmd;
                    break;
                case Constants.EPayloadType.RunCommand:
                    ret = new CRunCommand(tmpcmd);
                    break;
                case Constants.EPayloadType.SetRelativeValue:
                    CSetRelativeValue setRelativeValue = new CSetRelativeValue(tmpcmd);
                    CLocationID tempID16 = setRelativeValue.LocationID;
                    FixLocationIDs(ref tempID16);
                    setRelativeValue.LocationID = tempID16;
                    ret = setRelativeValue;
                    break;
                case Constants.EPayloadType.SetSystemFileCmd:
                    ret = new CSetSystemFileCmd(tmpcmd);
                    break;
                case Constants.EPayloadType.SetValue:
                    CSetValue setValue = new CSetValue(tmpcmd);
                    CLocationID tempID17 = setValue.LocationID;
                    FixLocationIDs(ref tempID17);
                    setValue.LocationID = tempID17;
                    ret = setValue;
                    break;
                case Constants.EPayloadType.ShelvingFilterCmd:
                    CShelvingFilterCmd shelvingFilterCmd = new CShelvingFilterCmd(tmpcmd);
                    CLocationID tempID18 = shelvingFilterCmd.LocationID;
                    FixLocationIDs(ref tempID18);
                    shelvingFilterCmd.LocationID = tempID18;
                    ret = shelvingFilterCmd;
                    break;
                case Constants.EPayloadType.SignalGeneratorCmd:
                    CSignalGeneratorCmd signalGeneratorCmd = new CSignalGeneratorCmd(tmpcmd);
                    CLocationID tempID19 = signalGeneratorCmd.LocationID;
                    FixLocationIDs(ref tempID19);
                    signalGeneratorCmd.LocationID = tempID19;
                    ret = signalGeneratorCmd;
                    break;
                case Constants.EPayloadType.StackChanged:
                    CStackChanged stackChanged = new CStackChanged(tmpcmd);
                    CLocationID tempID20 = stackChanged.LocationID;
                    FixLocationIDs(ref tempID20);
                    stackChanged.LocationID = tempID20;
                    ret = stackChanged;
                    break;
                case Constants.EPayloadType.StackDateTimeCmd:
                    ret = new CStackDateTimeCmd(tmpcmd);
                    break;
                case Constants.EPayloadType.SystemChecks:
                    ret = new CSystemChecks(tmpcmd);
                    break;
                case Constants.EPayloadType.SystemDefault:
                    ret = new CSystemDefault(tmpcmd);
                    break;
                case Constants.EPayloadType.SystemReset:
                    ret = new CSystemReset(tmpcmd);
                    break;
                case Constants.EPayloadType.SystemShutdown:
                    ret = new CSystemShutdown(tmpcmd);
                    break;
                case Constants.EPayloadType.TransferFile:
                    ret = new CTransferFile(tmpcmd);
                    break;
                case Constants.EPayloadType.TransferVoipCerts:
                    ret = new CTransferVoipCerts(tmpcmd);
                    break;
                case Constants.EPayloadType.VersionCmd:
                    ret = new CVersionCmd(tmpcmd);
                    break;
                case Constants.EPayloadType.VTableCmd:
                    ret = new CVTableCmd(tmpcmd);
                    break;
                // Reports the unhandled payload type at Minor level. If that call returns, ret is
                // still null when the method ends.
                default:
                    E2RCommon.ThrowNotImplementedException(nameof(GetCommandFromByteArray), string.Format("{0} not implemented", (Constants.EPayloadType)tmpcmd.Payload.Header.PayloadType), Slf.LogLevel.Minor);
                    break;
            }
            return ret;
        }


        /// <summary>
        /// Removes trailing null entries from IDNode. For example, [a, b, null, null] gives a last
        /// non-null index of 1 and is resized to length 2, while [a, null, c] has its last entry
        /// set and is left as it is, inner null included. When the array is empty or has no
        /// non-null entry, it is replaced by a single default CIDNode, so callers never get back an
        /// empty node array.
        /// </summary>
        private void FixLocationIDs(ref CLocationID locId)
        {
            // -1 means no non-null node has been found yet. With a zero-length array the loop
            // never runs, so it stays -1.
            int lastGoodLocationIndex = -1;
            // The loop does not stop at the first null; it scans the whole array, so the index
            // ends up at the last non-null entry.
            for (int newSize = 0; newSize < locId.IDNode.Length; newSize++)
            {
                if (locId.IDNode[newSize] != null)
                {
                    lastGoodLocationIndex = newSize;
                }
            }
            // Resizes only when something follows the last good entry. An array whose last slot is
            // already non-null keeps its length.
            if (lastGoodLocationIndex > -1 && lastGoodLocationIndex != locId.IDNode.Length - 1)
            {
                CIDNode[] tmpIdArray = locId.IDNode;
                // Array.Resize allocates a new array of the given length and copies the leading
                // entries into it. It updates the local, which is why the result is assigned back
                // to IDNode.
                Array.Resize(ref tmpIdArray, lastGoodLocationIndex + 1);
                locId.IDNode = tmpIdArray;
            }
            // Covers an empty array and an array that is all null. Both become one default node,
            // so the ID still has a root entry.
            if (lastGoodLocationIndex == -1)
            {
                locId.IDNode = new CIDNode[1];
                locId.IDNode[0] = new CIDNode();
            }

        }

        /// <summary>
        /// Writes a one-line macro file for a logic input event. It builds the name from the file,
        /// event and event type; for example, file "Room1", eventID 3 and an event type that prints
        /// as "High" give "Room1_LogicInput3_High". The out name that comes back carries the
        /// "MCCF," prefix, the same form the master file uses to reference macro files.
        /// </summary>
        private bool CreateMacroForGpioLogicInputCommand(string file, uint eventID, EEventType eventType, string macroLine, ref EPAT2RoomR.EErrorCodes error, out string macroName)
        {
            macroName = string.Format("{0}_LogicInput{1}_{2}", file, eventID, eventType.ToString());
            // The empty second argument is the extension; the divider-state writer passes ".txt"
            // at that position. The macro header and table markers are the same ones the other
            // macro writers use.
            FileStream fs = CreateFile(macroName, "", _MacroHeader,
                                   _MacroTableStart, _MacroTableHeader);
            if (fs != null)
            {
                string temp = EPPT2RoomRCommon.MyFormat("{0}", macroLine);
                // WriteToFile is called with true for lines built without a trailing newline.
                // Callers that pass false add Environment.NewLine themselves.
                WriteToFile(fs, temp, true);
            }
            else
            {
                error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
            }
            // FinishFile runs even when fs is null. In that case error already holds
            // FileCreationFailed, and FinishFile's result becomes the return value.
            bool ret = FinishFile(fs, _MacroTableEnd, ref error);
            // Applied after the file is written, so the file on disk uses the bare name and only
            // the returned reference carries the prefix.
            macroName = string.Format("MCCF,{0}", macroName);
            return ret;
        }
        /// <summary>
        /// Looks for the first GPIO pin in Kernel whose ModelID equals the action's EventID and
        /// gets its number from GetSepnFromGpioPin. When no pin matches, it returns 0 with ept at
        /// its default of 21.
        /// </summary>
        private ushort GetSepnFromEventAction(CEventAction action, out ushort ept)
        {
            ushort sepn = 0;
            ept = 21;
            foreach (CGPIOPin pin in Kernel.GPIOPins)
            {
                if (pin.ModelID == action.EventID)
                {
                    sepn = GetSepnFromGpioPin(pin, out ept);
                    break;
                }
            }
            return sepn;
        }
        /// <summary>
        /// Works out a pin's number and ept. It first finds the DID of the device that owns the pin
        /// and passes it, with pin.ID + 1, to GetSystemNumbering, so pin 0 is numbered as 1. When
        /// no device matches, did stays 0. For a Plink channel, the number is replaced by a VTable
        /// lookup keyed on the parent's serial number, and ept becomes 31 or 32.
        /// </summary>
        private ushort GetSepnFromGpioPin(CGPIOPin pin, out ushort ept)
        {
            // 21 is the ept kept for pins that are not Plink channels.
            ept = 21;
            uint did = 0;
            decimal sepn;
            foreach (CTimpDeviceProps tdp in Kernel.TimpDevicePropObjs)
            {
                if (tdp.ID == pin.IDofDevice)
                {
                    did = (uint)tdp.DID;
                    break;
                }
            }
            sepn = EPPT2RoomRCommon.GetSystemNumbering(did, pin.ID + 1);
            // This branch discards the number computed above and uses the VTable value found
            // through the parent device's serial number.
            if (IsPlinkChannel(pin.LocationID))
            {
                string serNum = E2RCommon.GetSerialNumberFromParent(pin.LocationID, Kernel);
                sepn = E2RCommon.GetSepnFromVTable(pin.LocationID, serNum, Kernel, VTable);
                // Passes the serial number, the looked-up number and the pin name to the report
                // helper at Spam level.
                E2RCommon.ThrowNotImplementedException(nameof(GetSepnFromGpioPin), string.Format("{0}, {1}, {2}", serNum, sepn, pin.Name), Slf.LogLevel.Spam);
                // Checks the pin type as a raw int: type 4 gives ept 31, and every other type
                // gives 32.
                if ((int)pin.GPIOPinType == 4)
                {
                    ept = 31;
                }
                else
                {
                    ept = 32;
                }
            }
            // The decimal number is narrowed to ushort through MyConvert before it is returned.
            return MyConvert.ToUInt16(sepn);
        }

        /// <summary>
        /// Writes one group file for each _Groups key, skipping the empty key. Each non-null object
        /// produces one line from its GetEPAGroupConfigString. The lines are joined with newlines
        /// and written in one call. The method stops at the first file that fails, so later keys
        /// are not written and error keeps that file's code.
        /// </summary>
        private bool WriteGroupsToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            bool success = true;
            foreach (KeyValuePair<string, List<object>> mixFile in _Groups)
            {
                // An entry keyed by the empty string is skipped altogether: no file is created and
                // success is not changed.
                if (mixFile.Key != string.Empty)
                {
                    FileStream fs = CreateFile(mixFile.Key, "", _GroupHeader,
                                   _GroupTableStart, _GroupTableHeader);
                    if (fs != null)
                    {
                        string line = string.Empty;
                        foreach (var group in mixFile.Value)
                        {
                            // Null entries add nothing, not even a blank line.
                            if (group != null)
                            {
                                string temp = string.Empty;
                                // Dispatch uses the exact runtime type name, so a subclass whose
                                // name is not listed here goes to the default branch even when its
                                // base type is listed.
                                switch (group.GetType().Name)
                                {
                                    case "CTIMP013Microphone":
                                        ((CTIMP013Microphone)group).GetEPAGroupConfigString(ref temp);
                                        break;
                                    case "CHUD001Input_Line":
                                        ((CHUD001Input_Line)group).GetEPAGroupConfigString(ref temp);
                                        break;
                                    case "CTIMP013Telco_Rx":
                                        ((CTIMP013Telco_Rx)group).GetEPAGroupConfigString(ref temp);
                                        break;
                                    case "CTIMP013Telco_Tx":
                                        ((CTIMP013Telco_Tx)group).GetEPAGroupConfigString(ref temp);
                                        break;
                                    case "CTIMP014VoIP_Rx":
                                        ((CTIMP014VoIP_Rx)group).GetEPAGroupConfigString(ref temp);
                                        break;
                                    case "CTIMP014VoIP_Tx":
                                        ((CTIMP014VoIP_Tx)group).GetEPAGroupConfigString(ref temp);
                                        break;
                                    case "CTIMP013Output_Line":
                                        ((CTIMP013Output_Line)group).GetEPAGroupConfigString(ref temp);
                                        break;
                                    case "CTIMP017Speaker":
                                        ((CTIMP017Speaker)group).GetEPAGroupConfigString(ref temp);
                                        break;
                                    case "CTIMP013Processing":
                                        ((CTIMP013Processing)group).GetEPAGroupConfigString(ref temp);
                                        break;
                                    case "CTIMP013Fader":
                                        ((CTIMP013Fader)group).GetEPAGroupConfigString(ref temp);
                                        break;
                                    case "CTIMP013Beamforming_Mic":
                                        ((CTIMP013Beamforming_Mic)group).GetEPAGroupConfigString(ref temp);
                                        break;
                                    case "CTIMP013USB_Rx":
                                        ((CTIMP013USB_Rx)group).GetEPAGroupConfigString(ref temp);
                                        break;
                                    case "CTIMP013USB_Tx":
                                        ((CTIMP013USB_Tx)group).GetEPAGroupConfigString(ref temp);
                                        break;
                                    case "CTIMP013Virtual_Reference":
                                        ((CTIMP013Virtual_Reference)group).GetEPAGroupConfigString(ref temp);
                                        break;
                                    case "CTIMP013AEC_Reference":
                                        ((CTIMP013AEC_Reference)group).GetEPAGroupConfigString(ref temp);
                                        break;
                                    case "CTIMP014User_Agent":
                                        ((CTIMP014User_Agent)group).GetEPAGroupConfigString(ref temp);
                                        break;
                                    case "CTIMP018SRMicrophone":
                                        ((CTIMP018SRMicrophone)group).GetEPAGroupConfigString(ref temp);
                                        break;
                                    case "CTIMP013Dante_Rx":
                                        ((CTIMP013Dante_Rx)group).GetEPAGroupConfigString(ref temp);
                                        break;
                                    case "CTIMP013Dante_Tx":
                                        ((CTIMP013Dante_Tx)group).GetEPAGroupConfigString(ref temp);
                                        break;
                                    case "CTIMP014SFB_User_Agent":
                                        ((CTIMP014SFB_User_Agent)group).GetEPAGroupConfigString(ref temp);
                                        break;
                                    case "CTIMP013D20Microphone":
                                        ((CTIMP013D20Microphone)group).GetEPAGroupConfigString(ref temp);
                                        break;
                                    case "CTIMP013USB_Exp_Rx":
                                        ((CTIMP013USB_Exp_Rx)group).GetEPAGroupConfigString(ref temp);
                                        break;
                                    case "CTIMP013USB_Exp_Tx":
                                        ((CTIMP013USB_Exp_Tx)group).GetEPAGroupConfigString(ref temp);
                                        break;
                                    case "CTIMP013GPIO_Exp_Input":
                                        ((CTIMP013GPIO_Exp_Input)group).GetEPAGroupConfigString(ref temp);
                                        break;
                                    case "CTIMP013GPIO_Exp_Output":
                                        ((CTIMP013GPIO_Exp_Output)group).GetEPAGroupConfigString(ref temp);
                                        break;
                                    case "CTIMP013D20Microphone_Exp":
                                        ((CTIMP013D20Microphone_Exp)group).GetEPAGroupConfigString(ref temp);
                                        break;
                                    case "CTIMP013USB_Exp":
                                        ((CTIMP013USB_Exp)group).GetEPAGroupConfigString(ref temp);
                                        break;
                                    case "CTIMP013GPIO_Exp":
                                        ((CTIMP013GPIO_Exp)group).GetEPAGroupConfigString(ref temp);
                                        break;
                                    case "CHUD001Mobile_Rx":
                                        ((CHUD001Mobile_Rx)group).GetEPAGroupConfigString(ref temp);
                                        break;
                                    case "CHUD001Mobile_Tx":
                                        ((CHUD001Mobile_Tx)group).GetEPAGroupConfigString(ref temp);
                                        break;
                                    case "CHUD001HMicrophone":
                                        ((CHUD001HMicrophone)group).GetEPAGroupConfigString(ref temp);
                                        break;
                                    case "CHUD001HProcessing":
                                        ((CHUD001HProcessing)group).GetEPAGroupConfigString(ref temp);
                                        break;
                                    case "CHUD001HOutput_Line":
                                        ((CHUD001HOutput_Line)group).GetEPAGroupConfigString(ref temp);
                                        break;
                                    case "CHUD001HSpeaker":
                                        ((CHUD001HSpeaker)group).GetEPAGroupConfigString(ref temp);
                                        break;

                                    // Reports the unknown object at Minor level. If that call
                                    // returns, temp is still empty and a blank line is still added
                                    // below.
                                    default:
                                        E2RCommon.ThrowNotImplementedException(nameof(WriteGroupsToFile), EPPT2RoomRCommon.MyFormat
                                            ("Object {0} not implemented", group.ToString()), Slf.LogLevel.Minor);
                                        break;
                                }
                                // Each group string gets its own line ending here, which is why
                                // the single write below passes false.
                                temp += Environment.NewLine;
                                line += temp;
                            }
                        }
                        // Writes every line of the file in one call. FinishFile's result then
                        // decides whether the loop goes on.
                        WriteToFile(fs, line, false);
                        success = FinishFile(fs, _GroupTableEnd, ref error);
                    }
                    else
                    {
                        success = false;
                        error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
                    }

                    // Unlike the macro writer, this loop stops at the first failed file.
                    if (!success)
                    {
                        break;
                    }
                }
            }
            return success;
        }
        /// <summary>
        /// Writes one macro file per _Macros entry. Unlike the group writer it does not stop on
        /// failure, and a failed file keeps success false through the later files. The error
        /// value keeps the last code that was set.
        /// </summary>
        private bool WriteMacrosToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            bool success = true;
            foreach (KeyValuePair<string, List<string>> file in _Macros)
            {
                FileStream fs = CreateFile(file.Key, "", _MacroHeader,
                                   _MacroTableStart, _MacroTableHeader);
                if (fs != null)
                {
                    foreach (string line in file.Value)
                    {
                        // Each stored macro line is written as its own line.
                        WriteToFile(fs, line, true);
                    }
                    // FinishFile is called before the && so that it runs for every file, even
                    // after an earlier failure. With success on the left, short-circuiting would
                    // skip it.
                    success = FinishFile(fs, _MacroTableEnd, ref error) && success;
                }
                else
                {
                    success = false;
                    error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
                }
            }
            return success;
        }

        /// <summary>
        /// Writes the master macro file as a fixed sequence. It opens with STACK,1,1,1, references
        /// the site macro, timed events, baseline and per-device files, GPIO table and room
        /// settings, and closes with STACK,1,1,0. Each device also gets an EPCF line when it is a
        /// VoIP device.
        /// </summary>
        private bool WriteMasterFileToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            bool success;
            FileStream fs = CreateFile(_MasterFileFileName, "", _MacroHeader,
                                   _MacroTableStart, _MacroTableHeader);
            if (fs != null)
            {
                WriteToFile(fs, EPPT2RoomRCommon.MyFormat("STACK,1,1,1"), true);
                // Every match of _RemoveIllegalCommas is removed from the site name before the
                // name goes after the comma separator of the MCCF line.
                WriteToFile(fs, EPPT2RoomRCommon.MyFormat("MCCF,{0}", _RemoveIllegalCommas.Replace(_StackInfo.StackDevLOCATION.LOCATION_SITE_NAME, "")), true);
                WriteToFile(fs, EPPT2RoomRCommon.MyFormat(_TimedEventsPrefix), true);
                WriteToFile(fs, EPPT2RoomRCommon.MyFormat("STACK,1,3"), true);
                WriteToFile(fs, EPPT2RoomRCommon.MyFormat("EBUSSATU"), true);
                // The baseline file is named after the stack name in Kernel's stack settings, with
                // the _Baseline_EPCF suffix.
                WriteToFile(fs, EPPT2RoomRCommon.MyFormat("EPCF,{0}_Baseline_EPCF", Kernel.StackSettingsObj.StackName), true);
                bool hasVoipDevice = false;
                // Each box device gets an MCCF line named from its _Vtabledevs entry under the
                // same key. The device properties are then found by matching DID to the box's
                // UNIT_DID.
                foreach (KeyValuePair<uint, CBoxDev> bd in _Boxdevs)
                {
                    WriteToFile(fs, EPPT2RoomRCommon.MyFormat("MCCF,{0}", _Vtabledevs[bd.Key].Name), true);
                    CTimpDeviceProps tdpTemp = null;
                    foreach (CTimpDeviceProps tdp in Kernel.TimpDevicePropObjs)
                    {
                        if (tdp.DID == bd.Value.BoxDevUNIT.UNIT_DID)
                        {
                            tdpTemp = tdp;
                            break;
                        }
                    }
                    // An EPCF line is added only when properties were found and their device type
                    // is a VoIP type. A box without matching properties gets just its MCCF line.
                    if (tdpTemp != null && E2RCommon.IsVoipDevice((uint)tdpTemp.DeviceType))
                    {
                        WriteToFile(fs, EPPT2RoomRCommon.MyFormat("EPCF,{0}_EPCF", _Vtabledevs[bd.Key].Name), true);
                        hasVoipDevice = true;
                    }
                }
                // The update lines are written once, after all devices, and only when at least one
                // VoIP device was seen.
                if (hasVoipDevice)
                {
                    WriteToFile(fs, EPPT2RoomRCommon.MyFormat("VOIPUPDATE,*"), true);
                    WriteToFile(fs, EPPT2RoomRCommon.MyFormat("SFBUPDATE,*"), true);
                }
                WriteToFile(fs, EPPT2RoomRCommon.MyFormat("GPIOATU"), true);
                WriteToFile(fs, EPPT2RoomRCommon.MyFormat("EPCF,GPIOTable"), true);
                WriteToFile(fs, EPPT2RoomRCommon.MyFormat("ROOMATU"), true);
                // Refers to the file that WriteRoomSettingsToFile creates under the same
                // _RoomSettingsFileName.
                WriteToFile(fs, EPPT2RoomRCommon.MyFormat("MCCF,{0}", _RoomSettingsFileName), true);
                WriteToFile(fs, EPPT2RoomRCommon.MyFormat("STACK,1,1,0"), true);
                success = FinishFile(fs, _MacroTableEnd, ref error);
            }
            else
            {
                success = false;
                error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
            }
            return success;
        }

        /// <summary>
        /// Writes the room divider state table as a .txt file. The table header has one divider
        /// column for each value from 1 to GetMaxDividers. Each row has the form
        /// RoomNumber,SubRoomName,MixName,DividerStates, and a row is written only when its mix
        /// file already exists in the destination directory.
        /// </summary>
        private bool WriteRoomDividerStateToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            bool success;
            string temp = _RoomDividerStateTableHeader;
            int maxDivider = GetMaxDividers();
            // For example, a maximum of 2 adds the divider column format twice, for 1 and 2. A
            // maximum of 0 or less adds no columns, and only the base header and a newline remain.
            for (int i = 1; i <= maxDivider; i++)
            {
                temp += EPPT2RoomRCommon.MyFormat(_RoomDividerStateTableHeaderDivider, i);
            }
            // The built header ends with its own newline and is passed to CreateFile as the table
            // header.
            temp += Environment.NewLine;
            FileStream fs = CreateFile(_RoomDividerStateFileName, ".txt", _RoomDividerStateHeader, _RoomDividerStateTableStart, temp);
            if (fs != null)
            {
                foreach (KeyValuePair<string, SRoomDivStateTable> rds in _RoomDividerState)
                {
                    // MixName is used as the complete file name, with no extension added. Entries
                    // whose file is missing are skipped without raising an error.
                    if (File.Exists(Path.Combine(_DestinationDirectory, rds.Value.MixName)))
                    {
                        // Each row carries its own line ending, so it is written with false.
                        string line = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3}{4}", rds.Value.RoomNumber, rds.Value.SubRoomName, rds.Value.MixName, rds.Value.DividerStates, Environment.NewLine);
                        WriteToFile(fs, line, false);
                    }
                }
                success = FinishFile(fs, _RoomDividerStateTableEnd, ref error);
            }
            else
            {
                success = false;
                error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
            }
            return success;
        }

        /// <summary>
        /// Writes the room settings macro file from every ROOM command in _RoomProperties. Room 1
        /// option 2 is held back and written last. Room 1 option 7 is written only when the file
        /// named in ROOM_V2 exists in the destination directory. All other commands are written in
        /// the order they come.
        /// </summary>
        private bool WriteRoomSettingsToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            bool success;
            FileStream fs = CreateFile(_RoomSettingsFileName, "", _MacroHeader,
                                   _MacroTableStart, _MacroTableHeader);
            if (fs != null)
            {
                string roomDescAssignment = string.Empty;
                foreach (KeyValuePair<string, List<CROOMCmd>> rc in _RoomProperties)
                {
                    foreach (CROOMCmd inputCmd in rc.Value)
                    {
                        string rawString = string.Empty;
                        // Room 1 option 2 is rendered into roomDescAssignment rather than
                        // rawString, so it is written to the file only after the loops.
                        if (inputCmd.ROOM.ROOM_RN == 1 && inputCmd.ROOM.ROOM_OPT == 2)
                        {
                            //ROOM NAME
                            GetEPAMacroString(inputCmd, ref roomDescAssignment, ref error);
                        }
                        else if (inputCmd.ROOM.ROOM_RN == 1 && inputCmd.ROOM.ROOM_OPT == 7)
                        {
                            //MUSIC Mix File
                            if (File.Exists(_DestinationDirectory + "\\" + inputCmd.ROOM.ROOM_V2))
                            {
                                // GetEPAMacroString can set error through ref, but the method's
                                // return value depends only on FinishFile.
                                GetEPAMacroString(inputCmd, ref rawString, ref error);
                                WriteToFile(fs, rawString, true);
                            }
                        }
                        else
                        {
                            // Any command that is not room 1 option 2 or 7 is rendered and written
                            // straight away.
                            GetEPAMacroString(inputCmd, ref rawString, ref error);
                            WriteToFile(fs, rawString, true);
                        }


                    }
                }
                //Room Description should be at the end, because it will overwrite the current connect file with no participants connected
                WriteToFile(fs, roomDescAssignment, true);
                // The roomDescAssignment write above runs even if no room-name command was found,
                // in which case it is called with an empty string.
                success = FinishFile(fs, _MacroTableEnd, ref error);
            }
            else
            {
                success = false;
                error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
            }
            return success;
        }
    }
}

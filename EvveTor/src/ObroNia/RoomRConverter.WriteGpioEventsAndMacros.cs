/*
 * Turns stored GPIO event actions, groups and macros into table files, one file per key. Each file
 * is opened with CreateFile, filled by WriteToFile and closed by FinishFile with the matching
 * table end. For GPIO events, each stored command byte array is parsed into a packet and wrapped
 * as a typed command by GetCommandFromByteArray, which trims location IDs through FixLocationIDs.
 * GetMacroString then renders that command as text, which becomes a GPIOATU_OUT or GPIOATU_IN row.
 * The pin numbers in those rows come from GetSepnFromEventAction and GetSepnFromGpioPin, which
 * look up the pin and its device in Kernel. Each writer returns a success flag and passes the
 * shared ref error argument on to the calls it makes.
 */
using System;
using System.Linq;
using Common;
using EvveTor;
using RmrProtocol_V10;
using Constants = RmrProtocol_V10.Constants;
using C1Packet = RmrProtocol_V10.C1Packet;

namespace ObroNia
{
    public partial class RoomRConverter
    {
        #region Write method

        /// <summary>
        /// The three action dictionaries share the GPIO file key, so each file collects open
        /// controller rows, then powered logic rows, then logic input rows, in that fixed order. A
        /// failed action lowers ret but does not stop the loop over files; only a failed FinishFile
        /// does that.
        /// </summary>
        private bool WriteGpioEventsToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            // ret starts true and is only ever lowered. Each step either ANDs its result into ret
            // or sets ret to false, so one failed action marks the whole run as failed.
            var ret = true;

            // row is shared by all three sections and is reset to empty after each write, so each
            // written row is always a freshly formatted value.
            string row;
            // Every GPIO key gets a file, even a key with no actions in any dictionary; such a
            // file holds only what CreateFile and FinishFile write.
            foreach (var file in GetGpioKeys())
            {
                // CreateFile receives the key, the GPIO suffix, and the macro header, table start
                // and table header. A null result means the file could not be created.
                var fileStream = CreateFile(file, _GpioFileNameSuffix, _MacroHeader, _MacroTableStart, _MacroTableHeader);
                if (fileStream != null)
                {
                    #region GpioOpenControllerActions

                    // If a key is missing from this dictionary, the file simply has no open
                    // controller actions, and the section is skipped.
                    if (_GpioOpenControllerActions.ContainsKey(file))
                    {
                        foreach (var action in _GpioOpenControllerActions[file])
                        {
                            // Actions whose command is null or has length zero are skipped: they
                            // produce no row and leave ret unchanged.
                            if (action.EventCommand.Cmd != null && action.EventCommand.CmdLength >= 1)
                            {
                                // GetMacroString fills serialCommand through its ref argument. The
                                // call sits to the left of && ret, so it still runs after an
                                // earlier failure; with ret first, the && would short-circuit and
                                // skip it.
                                var serialCommand = string.Empty;
                                // A false result stays in ret through the later actions and
                                // FinishFile, so it reaches the caller.
                                ret = GetMacroString(
                                    GetCommandFromByteArray(action.EventCommand.Cmd), 
                                    ref serialCommand, 
                                    ref error, 
                                    false) && ret;
                                // Drops everything up to and including the first comma, so "A,B,C"
                                // becomes "B,C". With no comma, IndexOf returns -1 and
                                // Substring(0) keeps the whole string.
                                serialCommand = serialCommand.Substring(serialCommand.IndexOf(',') + 1);

                                // EventType 2 gives status 0, and every other event type gives 1.
                                // The enum is cast to int, so the test compares its numeric value.
                                byte status = (byte) ((int)action.EventType == 2 ? 0 : 1);

                                ushort sepn;
                                // The method's return value lands in the local ept and its out
                                // value lands in the local sepn. When no pin matches, ept is 0 and
                                // sepn is 21.
                                var ept = GetSepnFromEventAction(action, out sepn);

                                // Columns are the trimmed command text, then sepn (the out value),
                                // then ept (the returned value), then status. If MyFormat fills
                                // placeholders like string.Format, text "B,C" with no matching pin
                                // and status 1 gives "GPIOATU_OUT,B,C,21,0,1".
                                row = EPPT2RoomRCommon.MyFormat("GPIOATU_OUT,{0},{1},{2},{3}", 
                                    serialCommand,
                                    sepn,
                                    ept,
                                    status);

                                // write it to the file
                                WriteToFile(fileStream, row, true);
                                row = string.Empty;
                            }
                        }
                    }

                    #endregion

                    #region GpioPoweredLogicActions

                    // Powered logic actions follow the open controller path step for step: the
                    // same skip test, comma trimming, status rule, pin lookup and GPIOATU_OUT
                    // column order.
                    if (_GpioPoweredLogicActions.ContainsKey(file))
                    {
                        foreach (var action in _GpioPoweredLogicActions[file])
                        {
                            if (action.EventCommand.Cmd != null && action.EventCommand.CmdLength >= 1)
                            {
                                var serialCommand = string.Empty;
                                // The same left-hand placement keeps GetMacroString running for
                                // every powered logic action, even after a failure.
                                ret = GetMacroString(
                                    GetCommandFromByteArray(action.EventCommand.Cmd),
                                    ref serialCommand,
                                    ref error,
                                    false) && ret;
                                serialCommand = serialCommand.Substring(serialCommand.IndexOf(',') + 1);

                                // As above, EventType 2 gives status 0 and any other type gives 1.
                                byte status = (byte)((int)action.EventType == 2 ? 0 : 1);

                                ushort sepn;
                                var ept = GetSepnFromEventAction(action, out sepn);

                                row = EPPT2RoomRCommon.MyFormat("GPIOATU_OUT,{0},{1},{2},{3}",
                                    serialCommand,
                                    sepn,
                                    ept,
                                    status);

                                // write it to the file
                                WriteToFile(fileStream, row, true);
                                row = string.Empty;
                            }
                        }
                    }

                    #endregion

                    #region GpioLogicInputActions

                    // Logic input actions pass true as GetMacroString's last argument, where both
                    // output sections pass false. They produce GPIOATU_IN rows whose last column
                    // is a macro reference or the macro line itself.
                    if (_GpioLogicInputActions.ContainsKey(file))
                    {
                        foreach (var action in _GpioLogicInputActions[file])
                        {
                            if (action.EventCommand.Cmd != null && action.EventCommand.CmdLength >= 1)
                            {
                                // macroLine receives the rendered text from GetMacroString; unlike
                                // the output sections, nothing before a comma is stripped.
                                var macroLine = string.Empty;
                                ret = GetMacroString(
                                    GetCommandFromByteArray(action.EventCommand.Cmd),
                                    ref macroLine,
                                    ref error,
                                    true) && ret;
                                // Trim removes leading and trailing whitespace. This happens
                                // before the prefix test below and before the line can be written
                                // into its own macro file.
                                macroLine = macroLine.Trim();

                                var macro = macroLine;
                                // A line that already contains _MacroFilePrefix goes into the row
                                // unchanged. Any other line is stored in a macro file of its own,
                                // and the row gets back a name that starts with _MacroFilePrefix.
                                if (!macro.Contains(_MacroFilePrefix))
                                {
                                    if (!CreateMacroForGpioLogicInputCommand(file, action.EventID, (Utahsystem.EEventType)action.EventType,
                                        macroLine, ref error, out macro))
                                    {
                                        // A failed macro file stops the remaining logic input
                                        // actions of this file only. FinishFile still closes the
                                        // current file, and later GPIO keys are still processed.
                                        ret = false;
                                        break;
                                    }
                                }

                                // EventType 1 selects _GpioHighString, and every other event type
                                // selects _GpioLowString.
                                var inputStatus = (int)action.EventType == 1 ? _GpioHighString : _GpioLowString;

                                ushort logicalInput, ept;
                                // Here the returned value lands in logicalInput and the out value
                                // in ept. Because the row writes ept first, both row kinds list
                                // the out value before the returned value. With no matching pin,
                                // ept is 21 and logicalInput is 0.
                                logicalInput = GetSepnFromEventAction(action, out ept);

                                // Columns are the out value, the returned value, the high or low
                                // string, then the macro column. A macro line that is replaced by
                                // a file yields a last column of "_MacroFilePrefix,name".
                                row = EPPT2RoomRCommon.MyFormat("GPIOATU_IN,{0},{1},{2},{3}",
                                    ept,
                                    logicalInput,
                                    inputStatus,
                                    macro);

                                // write it to the file
                                WriteToFile(fileStream, row, true);
                                row = string.Empty;
                            }
                        }
                    }

                    #endregion
                }
                else
                {
                    // FinishFile still runs below with a null stream, and this false is kept
                    // whatever it returns.
                    ret = false;
                    // error is set here, but the same ref variable is passed to FinishFile just
                    // below.
                    error = EPAT2RoomR.EErrorCodes.FileCreationFailed;

                }

                // Any failure to finish a file stops the remaining GPIO files; an earlier failure
                // stays in ret.
                if (!FinishFile(fileStream, _MacroTableEnd, ref error))
                {
                    ret = false;
                    // The break ends the loop over GPIO keys, so keys after a failed FinishFile
                    // get no file at all.
                    break;
                }
            }

            return ret;
        }

        #region GetCommandFromByteArray

        /// <summary>
        /// Parses one stored command packet and wraps it in the command class for its payload type;
        /// GetMacroString then renders the result. Null is returned when a MATRIX_CMD fails to
        /// build, or when the default branch's report call returns.
        /// </summary>
        private IRCommand GetCommandFromByteArray(byte[] cmd)
        {
            IRCommand retVal = null;
            // The first case that needs a location ID assigns this variable before use, and the
            // case after it reuses the same variable.
            CLocationID locationId;

            // get the packet
            uint len = 0;
            // cmd must hold a whole packet, because the switch below reads the payload type from
            // the parsed header.
            var pkt = C1Packet.ByteArrayToPacket(cmd, ref len);

            // look at the payload type
            switch ((Constants.EPayloadType)pkt.Payload.Header.PayloadType)
            {
                case Constants.EPayloadType.AUDIO_PRESENCE_CMD:
                    retVal = new CAudioPresenceCmd(pkt);
                    break;
                case Constants.EPayloadType.BLUETOOTH_UNPAIR:
                    var bluetoothUnpair = new CBluetoothUnpair(pkt);

                    // Each case of this kind follows the same three steps: build, fix, assign
                    // back. Assigning back is what puts the trimmed node list into the command
                    // that GetMacroString renders.
                    locationId = new CLocationID(bluetoothUnpair.LocationID);
                    FixLocationIDs(ref locationId);
                    bluetoothUnpair.LocationID = locationId;

                    retVal = bluetoothUnpair;
                    break;
                case Constants.EPayloadType.CLEAR_FILTER:
                    var clearFilter = new CClearFilter(pkt);
                    
                    locationId = new CLocationID(clearFilter.LocationID);
                    FixLocationIDs(ref locationId);
                    clearFilter.LocationID = locationId;

                    retVal = clearFilter;
                    break;
                case Constants.EPayloadType.CLEAR_MATRIX:
                    var clearMatrix = new CClearMatrix(pkt);
                    
                    locationId = new CLocationID(clearMatrix.LocationID);
                    FixLocationIDs(ref locationId);
                    clearMatrix.LocationID = locationId;

                    retVal = clearMatrix;
                    break;
                case Constants.EPayloadType.COMMIT_CHANGES_CMD:
                    var commitChangesCmd = new CCommitChangesCmd(pkt);
                    
                    locationId = new CLocationID(commitChangesCmd.LocationID);
                    FixLocationIDs(ref locationId);
                    commitChangesCmd.LocationID = locationId;

                    retVal = commitChangesCmd;
                    break;
                case Constants.EPayloadType.CONNECT:
                    retVal = new CConnect(pkt);
                    break;
                case Constants.EPayloadType.CROSSOVER_FILTER:
                    var crossoverFilterCmd = new CCrossoverFilterCmd(pkt);
                    
                    locationId = new CLocationID(crossoverFilterCmd.LocationID);
                    FixLocationIDs(ref locationId);
                    crossoverFilterCmd.LocationID = locationId;

                    retVal = crossoverFilterCmd;
                    break;
                case Constants.EPayloadType.DANTE_GLOBAL_PORT_CMD:
                    retVal = new CDanteGlobalPortCmd(pkt);
                    break;
                case Constants.EPayloadType.DELETE_FILES:
                    retVal = new CDeleteFiles(pkt);
                    break;
                case Constants.EPayloadType.DISCONNECT:
                    retVal = new CDisconnect(pkt);
                    break;
                case Constants.EPayloadType.DISCOVERY:
                    retVal = new CDiscovery(pkt);
                    break;
                case Constants.EPayloadType.DIVIDER_STATE_CHANGE:
                    retVal = new CDividerStateChange(pkt);
                    break;
                case Constants.EPayloadType.FEEDBACK_CONTROL:
                    var feedbackControl = new CFeedbackControl(pkt);
                    
                    locationId = new CLocationID(feedbackControl.LocationID);
                    FixLocationIDs(ref locationId);
                    feedbackControl.LocationID = locationId;

                    retVal = feedbackControl;
                    break;
                case Constants.EPayloadType.FILE_CONTAINER:
                    retVal = new CFileContainer(pkt);
                    break;
                case Constants.EPayloadType.FIRMWARE_UPGRADE_STATUS:
                    retVal = new CFirmwareUpgradeStatus(pkt);
                    break;
                case Constants.EPayloadType.FIRMWARE_UPDATE:
                    retVal = new CFirmwareUpdate(pkt);
                    break;
                case Constants.EPayloadType.GATE_PRESENCE_CMD:
                    retVal = new CGatePresenceCmd(pkt);
                    break;
                case Constants.EPayloadType.GATING_GROUP_MEMBERSHIP:
                    var gatingGroupMembership = new CGatingGroupMembership(pkt);
                    
                    locationId = new CLocationID(gatingGroupMembership.LocationID);
                    FixLocationIDs(ref locationId);
                    gatingGroupMembership.LocationID = locationId;

                    retVal = gatingGroupMembership;
                    break;
                case Constants.EPayloadType.GET_LIVE_VALUES:
                    retVal = new CGetLiveValues(pkt);
                    break;
                case Constants.EPayloadType.GET_LOG:
                    retVal = new CGetLog(pkt);
                    break;
                case Constants.EPayloadType.GET_STACK_NETWORK_INFO:
                    retVal = new CGetStackNetworkInfo(pkt);
                    break;
                case Constants.EPayloadType.GET_SYSTEM_FILE_CMD:
                    retVal = new CGetSystemFileCmd(pkt);
                    break;
                case Constants.EPayloadType.GET_VALUE:
                    var getValue = new CGetValue(pkt);
                    
                    locationId = new CLocationID(getValue.LocationID);
                    FixLocationIDs(ref locationId);
                    getValue.LocationID = locationId;

                    retVal = getValue;
                    break;
                case Constants.EPayloadType.GPIO_OUTPUT_PIN_UPDATE:
                    retVal = new CGpioOutputPinUpdate(pkt);
                    break;
                case Constants.EPayloadType.HEART_BEAT:
                    retVal = new CHeartBeat(pkt);
                    break;
                case Constants.EPayloadType.HORN_FILTER_CMD:
                    var hornFilterCmd = new CHornFilterCmd(pkt);
                    
                    locationId = new CLocationID(hornFilterCmd.LocationID);
                    FixLocationIDs(ref locationId);
                    hornFilterCmd.LocationID = locationId;

                    retVal = hornFilterCmd;
                    break;
                case Constants.EPayloadType.IDENTIFY:
                    var identify = new CIdentify(pkt);
                    
                    locationId = new CLocationID(identify.LocationID);
                    FixLocationIDs(ref locationId);
                    identify.LocationID = locationId;

                    retVal = identify;
                    break;
                case Constants.EPayloadType.IP_ADDRESS_CHANGED:
                    retVal = new CIPAddressChanged(pkt);
                    break;
                case Constants.EPayloadType.MACRO_DELAY:
                    retVal = new CMacroDelay(pkt);
                    break;
                case Constants.EPayloadType.MACRO_DELAY_SEC:
                    retVal = new CMacroDelaySec(pkt);
                    break;
                case Constants.EPayloadType.MATRIX_CMD:
                    // A matrix command has two locations: its own LocationID and that of its
                    // Crosspoint, and both are trimmed. If either the construction or a fix
                    // throws, the exception is caught, retVal stays null, and null is returned for
                    // this packet.
                    try
                    {
                        var matrixCmd = new CMatrixCmd(pkt);

                        locationId = new CLocationID(matrixCmd.LocationID);
                        FixLocationIDs(ref locationId);
                        matrixCmd.LocationID = locationId;

                        // The crosspoint's location is fixed separately, because trimming the
                        // command's own LocationID does not touch it.
                        locationId = new CLocationID(matrixCmd.Crosspoint.LocationID);
                        FixLocationIDs(ref locationId);
                        matrixCmd.Crosspoint.LocationID = locationId;

                        retVal = matrixCmd;
                    }
                    catch
                    {
                        // ignored
                    }
                    break;
                case Constants.EPayloadType.METER_CMD:
                    retVal = new CMeterCmd(pkt);
                    break;
                case Constants.EPayloadType.NOTCH_FILTER_CMD:
                    var notchFilterCmd = new CNotchFilterCmd(pkt);
                    
                    locationId = new CLocationID(notchFilterCmd.LocationID);
                    FixLocationIDs(ref locationId);
                    notchFilterCmd.LocationID = locationId;

                    retVal = notchFilterCmd;
                    break;
                case Constants.EPayloadType.PARTITION_PRESET_CHANGE:
                    retVal = new CPartitionPresetChange(pkt);
                    break;
                case Constants.EPayloadType.PASS_FILTER_CMD:
                    var passFilterCmd = new CPassFilterCmd(pkt);
                    
                    locationId = new CLocationID(passFilterCmd.LocationID);
                    FixLocationIDs(ref locationId);
                    passFilterCmd.LocationID = locationId;

                    retVal = passFilterCmd;
                    break;
                case Constants.EPayloadType.PEQ_FILTER_CMD:
                    var peqFilterCmd = new CPeqFilterCmd(pkt);
                    
                    locationId = new CLocationID(peqFilterCmd.LocationID);
                    FixLocationIDs(ref locationId);
                    peqFilterCmd.LocationID = locationId;

                    retVal = peqFilterCmd;
                    break;
                case Constants.EPayloadType.RAMP:
                    var ramp = new CRamp(pkt);
                    
                    locationId = new CLocationID(ramp.LocationID);
                    FixLocationIDs(ref locationId);
                    ramp.LocationID = locationId;

                    retVal = ramp;
                    break;
                case Constants.EPayloadType.RF_SCAN_CMD:
                    var rfScanCmd = new CRFScanCmd(pkt);
                    
                    locationId = new CLocationID(rfScanCmd.LocationID);
                    FixLocationIDs(ref locationId);
                    rfScanCmd.LocationID = locationId;

                    retVal = rfScanCmd;
                    break;
                case Constants.EPayloadType.RUN_COMMAND:
                    retVal = new CRunCommand(pkt);
                    break;
                case Constants.EPayloadType.SET_RELATIVE_VALUE:
                    var setRelativeValue = new CSetRelativeValue(pkt);
                    
                    locationId = new CLocationID(setRelativeValue.LocationID);
                    FixLocationIDs(ref locationId);
                    setRelativeValue.LocationID = locationId;

                    retVal = setRelativeValue;
                    break;
                case Constants.EPayloadType.SET_SYSTEM_FILE_CMD:
                    retVal = new CSetSystemFileCmd(pkt);
                    break;
                case Constants.EPayloadType.SET_VALUE:
                    var setValue = new CSetValue(pkt);

                    locationId = new CLocationID(setValue.LocationID);
                    FixLocationIDs(ref locationId);
                    setValue.LocationID = locationId;

                    retVal = setValue;
                    break;
                case Constants.EPayloadType.SHELVING_FILTER_CMD:
                    var shelvingFilterCmd = new CShelvingFilterCmd(pkt);
                    
                    locationId = new CLocationID(shelvingFilterCmd.LocationID);
                    FixLocationIDs(ref locationId);
                    shelvingFilterCmd.LocationID = locationId;

                    retVal = shelvingFilterCmd;
                    break;
                case Constants.EPayloadType.SIGNAL_GENERATOR_CMD:
                    var signalGeneratorCmd = new CSignalGeneratorCmd(pkt);
                    
                    locationId = new CLocationID(signalGeneratorCmd.LocationID);
                    FixLocationIDs(ref locationId);
                    signalGeneratorCmd.LocationID = locationId;

                    retVal = signalGeneratorCmd;
                    break;
                case Constants.EPayloadType.STACK_CHANGED:
                    var stackChanged = new CStackChanged(pkt);

                    locationId = new CLocationID(stackChanged.LocationID);
                    FixLocationIDs(ref locationId);
                    stackChanged.LocationID = locationId;

                    retVal = stackChanged;
                    break;
                case Constants.EPayloadType.STACK_DATE_TIME_CMD:
                    retVal = new CStackDateTimeCmd(pkt);
                    break;
                case Constants.EPayloadType.SYSTEM_CHECKS:
                    retVal = new CSystemChecks(pkt);
                    break;
                case Constants.EPayloadType.SYSTEM_DEFAULT:
                    retVal = new CSystemDefault(pkt);
                    break;
                case Constants.EPayloadType.SYSTEM_RESET:
                    retVal = new CSystemReset(pkt);
                    break;
                case Constants.EPayloadType.SYSTEM_SHUTDOWN:
                    retVal = new CSystemShutdown(pkt);
                    break;
                case Constants.EPayloadType.TRANSFER_FILE:
                    retVal = new CTransferFile(pkt);
                    break;
                case Constants.EPayloadType.TRANSFER_VOIP_CERTS:
                    retVal = new CTransferVoipCerts(pkt);
                    break;
                case Constants.EPayloadType.VERSION_CMD:
                    retVal = new CVersionCmd(pkt);
                    break;
                case Constants.EPayloadType.VTABLE_CMD:
                    retVal = new CVTableCmd(pkt);
                    break;
                default:
                    // Unlisted payload types are reported at Fatal level with the type's enum
                    // name. If that call returns, retVal is still null.
                    E2RCommon.ThrowNotImplementedException("GetCommandFromByteArray",
                        $"{(Constants.EPayloadType)pkt.Payload.Header.PayloadType} not implemented",
                        Slf.LogLevel.Fatal);
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Trims the node array after its last non-null entry, or gives the array a single default
        /// node when it is empty or holds only nulls. Only IDNode is replaced; the CLocationID
        /// passed in is kept.
        /// </summary>
        private void FixLocationIDs(ref CLocationID locId)
        {
            // need to fix the locationIDs
            var val = -1;
            // The scan runs over the whole array, so val ends as the index of the last non-null
            // node. It stays -1 for an empty array or one that holds only nulls.
            for (int i = 0; i < locId.IDNode.Length; i++)
            {
                if (locId.IDNode[i] != null)
                {
                    val = i;
                }
            }

            // The array is resized only when a non-null node exists and at least one null follows
            // it. Array.Resize copies the first val + 1 entries into a new array, so [n0, null,
            // n2, null, null] becomes [n0, null, n2]; a null between nodes is kept.
            if (val > -1 && val != locId.IDNode.Length - 1)
            {
                var tempArray = locId.IDNode;
                Array.Resize(ref tempArray, val + 1);
                // Array.Resize replaces only the local reference it is given, so the new array
                // must be written back to IDNode.
                locId.IDNode = tempArray;
            }

            // For an empty or all-null array, val stays -1 and the array becomes a one-element
            // array holding a new CIDNode, so the fixed location always has at least one node.
            if (val == -1)
            {
                locId.IDNode = new CIDNode[1];
                locId.IDNode[0] = new CIDNode();
            }
        }

        #endregion

        #region CreateMacroForGpioLogicInputCommand

        /// <summary>
        /// Writes one logic input macro line into a macro file of its own. The name of that file
        /// goes back through macroName, in the form the GPIOATU_IN row uses as its last column.
        /// </summary>
        private bool CreateMacroForGpioLogicInputCommand(string file, uint eventID, Utahsystem.EEventType eventType,
            string macroLine, ref EPAT2RoomR.EErrorCodes error,
            out string macroName)
        {
            // Builds the name from the file key, the event ID and the enum name of the event type.
            // For example, key "Room1" and event 7 give "Room1_LogicInput7_" followed by the event
            // type's name.
            macroName = $"{file}_LogicInput{eventID}_{eventType}";
            // An empty suffix is passed, where GPIO files pass _GpioFileNameSuffix, and the macro
            // header, table start and table header are the same ones the GPIO files use.
            var fileStream = CreateFile(macroName, "", _MacroHeader, _MacroTableStart, _MacroTableHeader);
            if (fileStream != null)
            {
                // The file gets exactly one row: the trimmed macro line from the caller.
                var row = EPPT2RoomRCommon.MyFormat("{0}", macroLine);

                // write it to the file
                WriteToFile(fileStream, row, true);
            }
            else
            {
                // On a failed creation, the error code is set and FinishFile below still runs,
                // with a null stream.
                error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
            }

            // The returned value is FinishFile's result. The caller ends its logic input loop when
            // this method returns false.
            var ret = FinishFile(fileStream, _MacroTableEnd, ref error);

            // set the macro
            macroName = $"{_MacroFilePrefix},{macroName}";

            return ret;
        }

        #endregion

        #region GetSepnFromEventAction

        /// <summary>
        /// Finds the pin whose ModelID equals the action's EventID, then asks GetSepnFromGpioPin
        /// for its numbers. The method returns sepn and hands ept out through the out parameter.
        /// </summary>
        private ushort GetSepnFromEventAction(CEventAction action, out ushort ept)
        {
            // These defaults survive when no pin matches: the method returns 0 and ept is 21.
            ushort sepn = 0;
            ept = 21;

            // The search is linear over Kernel.GPIOPins. The first match wins, so a later pin with
            // the same ModelID is never used.
            foreach (var gpio in Kernel.GPIOPins)
            {
                if (gpio.ModelID == action.EventID)
                {
                    sepn = GetSepnFromGpioPin(gpio, out ept);
                    break;
                }
            }

            return sepn;
        }

        #endregion

        #region GetSepnFromGpioPin

        /// <summary>
        /// Computes a pin's number from its device's DID and the pin ID. When IsPlinkChannel
        /// accepts the pin's location, the number comes from a VTable lookup instead and ept
        /// becomes 31 or 32; otherwise ept stays 21.
        /// </summary>
        private ushort GetSepnFromGpioPin(CGPIOPin pin, out ushort ept)
        {
            ept = 21;
            // The DID stays 0 if no device in Kernel.TimpDevicePropObjs has an ID equal to
            // pin.IDofDevice; that 0 is then passed to GetSystemNumbering.
            uint did = 0;
            decimal retVal;

            // need to get the device's DID
            foreach (var device in Kernel.TimpDevicePropObjs)
            {
                if (device.ID == pin.IDofDevice)
                {
                    // The first device with a matching ID supplies the DID, cast to uint.
                    did = (uint) device.DID;
                    break;
                }
            }

            // get the node instance
            retVal = EPPT2RoomRCommon.GetSystemNumbering(did, pin.ID + 1);

            // The value GetSystemNumbering computed from the DID and pin.ID plus one is kept
            // unless this test replaces it with the VTable result.
            if (IsPlinkChannel(pin.LocationID))
            {
                // The serial number is taken from the parent of the pin's location and, together
                // with that location, selects the pin's entry in VTable.
                var serialNo = E2RCommon.GetSerialNumberFromParent(pin.LocationID, Kernel);

                // get the VTable serial number for this
                retVal = E2RCommon.GetSepnFromVTable(pin.LocationID, serialNo, Kernel, VTable);

                E2RCommon.ThrowNotImplementedException(
                    "GetSepnFromGpioPin",
                    $"{serialNo}, {retVal}, {pin.Name}",
                    Slf.LogLevel.Info);

                // Input pins get 31. Every other pin type, outputs included, gets 32.
                if (pin.GPIOPinType == CGPIOPin.EGPIOPinTypes.Input)
                {
                    ept = 31;
                }
                else
                {
                    ept = 32;
                }
            }

            // The decimal result is narrowed to ushort by MyConvert.ToUInt16 before it is
            // returned.
            return MyConvert.ToUInt16(retVal);
        }

        #endregion

        #region WriteGroupsToFile

        /// <summary>
        /// Writes one group file for each non-empty key in _Groups, with one line per non-null
        /// member. The loop stops at the first file that fails to be created or finished.
        /// </summary>
        private bool WriteGroupsToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            var ret = true;

            foreach (var keyValPair in _Groups)
            {
                // Skipping the empty key means no file is created for it, and ret is unchanged.
                if (keyValPair.Key == string.Empty) continue;
                // An empty suffix is passed, and the group header, table start and table header
                // are used instead of the macro ones.
                var fileStream = CreateFile(keyValPair.Key, "", _GroupHeader, _GroupTableStart, _GroupTableHeader);
                if (fileStream != null)
                {
                    // All member lines are collected in row and written with a single WriteToFile
                    // call, whose last argument is false here where the macro writers pass true.
                    var row = string.Empty;

                    foreach (var obj in keyValPair.Value)
                    {
                        // Null members are skipped and contribute no line.
                        if (obj != null)
                        {
                            var tempRow = string.Empty;

                            // The member's class is picked by the exact runtime type Name, which
                            // excludes the namespace. A derived class whose own name is not listed
                            // falls to the default branch, even if its base class is listed.
                            var type = obj.GetType().Name;
                            switch (type)
                            {
                                case "CTIMP013Microphone":
                                    ((CTIMP013Microphone) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CHUD001Input_Line":
                                    ((CHUD001Input_Line) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CTIMP013Telco_Rx":
                                    ((CTIMP013Telco_Rx) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CTIMP013Telco_Tx":
                                    ((CTIMP013Telco_Tx) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CTIMP014VoIP_Rx":
                                    ((CTIMP014VoIP_Rx) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CTIMP014VoIP_Tx":
                                    ((CTIMP014VoIP_Tx) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CTIMP013Output_Line":
                                    ((CTIMP013Output_Line) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CTIMP017Speaker":
                                    ((CTIMP017Speaker) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CTIMP013Processing":
                                    ((CTIMP013Processing) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CTIMP013Fader":
                                    ((CTIMP013Fader) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CTIMP013Beamforming_Mic":
                                    ((CTIMP013Beamforming_Mic) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CTIMP013USB_Rx":
                                    ((CTIMP013USB_Rx) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CTIMP013USB_Tx":
                                    ((CTIMP013USB_Tx) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CTIMP013Virtual_Reference":
                                    ((CTIMP013Virtual_Reference) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CTIMP013AEC_Reference":
                                    ((CTIMP013AEC_Reference) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CTIMP014User_Agent":
                                    ((CTIMP014User_Agent) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CTIMP018SRMicrophone":
                                    ((CTIMP018SRMicrophone) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CTIMP013Dante_Rx":
                                    ((CTIMP013Dante_Rx) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CTIMP013Dante_Tx":
                                    ((CTIMP013Dante_Tx) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CTIMP014SFB_User_Agent":
                                    ((CTIMP014SFB_User_Agent) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CTIMP013D20Microphone":
                                    ((CTIMP013D20Microphone) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CTIMP013USB_Exp_Rx":
                                    ((CTIMP013USB_Exp_Rx) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CTIMP013USB_Exp_Tx":
                                    ((CTIMP013USB_Exp_Tx) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CTIMP013GPIO_Exp_Input":
                                    ((CTIMP013GPIO_Exp_Input) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CTIMP013GPIO_Exp_Output":
                                    ((CTIMP013GPIO_Exp_Output) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CTIMP013D20Microphone_Exp":
                                    ((CTIMP013D20Microphone_Exp) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CTIMP013USB_Exp":
                                    ((CTIMP013USB_Exp) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CTIMP013GPIO_Exp":
                                    ((CTIMP013GPIO_Exp) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CHUD001Mobile_Rx":
                                    ((CHUD001Mobile_Rx) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CHUD001Mobile_Tx":
                                    ((CHUD001Mobile_Tx) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CHUD001HMicrophone":
                                    ((CHUD001HMicrophone) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CHUD001HProcessing":
                                    ((CHUD001HProcessing) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CHUD001HOutput_Line":
                                    ((CHUD001HOutput_Line) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CHUD001HSpeaker":
                                    ((CHUD001HSpeaker) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CHUD001Bluetooth_Exp_Rx":
                                    ((CHUD001Bluetooth_Exp_Rx) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CHUD001Bluetooth_Exp_Tx":
                                    ((CHUD001Bluetooth_Exp_Tx) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CHUD001Bluetooth_Exp":
                                    ((CHUD001Bluetooth_Exp) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CTIMP013CT_Beamforming_Mic":
                                    ((CTIMP013CT_Beamforming_Mic) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CTIMP013CT_Beamforming_Speaker":
                                    ((CTIMP013CT_Beamforming_Speaker) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CHUD001CTH_Beamforming_Mic":
                                    ((CHUD001CTH_Beamforming_Mic) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;
                                case "CHUD001CTH_Beamforming_Speaker":
                                    ((CHUD001CTH_Beamforming_Speaker) obj).GetEPAGroupConfigString(ref tempRow);
                                    break;

                                default:
                                    // Unlisted types are reported at Fatal level. If that call
                                    // returns, tempRow stays empty and the member still adds a
                                    // blank line.
                                    E2RCommon.ThrowNotImplementedException("WriteGroupsToFile",
                                        EPPT2RoomRCommon.MyFormat("Object {0} not implemented", obj.ToString()),
                                        Slf.LogLevel.Fatal);
                                    break;
                            }
                            // Each member line ends with Environment.NewLine. Two members
                            // therefore give "line1" + NewLine + "line2" + NewLine.
                            tempRow += Environment.NewLine;

                            row += tempRow;
                        }
                    }

                    // write it to the file
                    WriteToFile(fileStream, row, false);
                    // ret takes FinishFile's result for this file. Since the loop breaks on false,
                    // a later true can never hide an earlier failure.
                    ret = FinishFile(fileStream, _GroupTableEnd, ref error);
                }
                else
                {
                    ret = false;
                    error = EPAT2RoomR.EErrorCodes.FileCreationFailed;

                }

                // The first failed group file ends the loop, so the groups after it are not
                // written.
                if (!ret)
                {
                    break;
                }
            }

            return ret;
        }

        #endregion

        #region WriteMacros

        /// <summary>
        /// This writes one macro file per macro key, with one row per stored line. A failed file
        /// does not stop later ones, and a failure of any macro file is kept in the returned value.
        /// </summary>
        private bool WriteMacrosToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            bool ret = true;

            // Each entry's value is a list of ready-made rows, written exactly as stored with no
            // formatting.
            foreach (var keyValPair in _Macros)
            {
                // A failed creation does not break the loop, so the macros after it are still
                // written.
                var fileStream = CreateFile(keyValPair.Key, "", _MacroHeader, _MacroTableStart, _MacroTableHeader);
                if (fileStream != null)
                {
                    foreach (var row in keyValPair.Value)
                    {
                        // write it to the file
                        WriteToFile(fileStream, row, true);
                    }

                    // FinishFile sits to the left of && ret, so it still closes this file after an
                    // earlier failure; with ret first, the && would short-circuit and skip it.
                    ret = FinishFile(fileStream, _MacroTableEnd, ref error) && ret;
                }
                else
                {
                    ret = false;
                    // The error code is overwritten by any later file's FinishFile call that sets
                    // it, since the same ref variable is passed on.
                    error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
                }
            }

            return ret;
        }

        #endregion

        #endregion
    }
}

/*
 * Writes the GPIO and group output files of the conversion and turns the stored GPIO event
 * commands into macro rows. WriteGPIOEndPointsToFile puts every DSP GPIO pin, then every expansion
 * input, then every expansion output into one endpoint table. WriteGpioEventsToFile builds one
 * macro file per GPIO key. For each stored event action it rebuilds the command object from its
 * packet bytes with GetCommandFromByteArray, renders it with GetMacroString, and looks up the
 * pin's system number and endpoint type through GetSepnFromEventAction and GetSepnFromGpioPin.
 * Logic-input commands that do not already name a macro file get their own file from
 * CreateMacroForGpioLogicInputCommand. WriteGroupsToFile writes one file per non-empty group.
 * Every writer opens a file with CreateFile, writes rows with WriteToFile and closes it with
 * FinishFile, and reports failure through its bool result and the ref error code.
 */
using static RenroNor.EPAT2RoomR;
using ICSharpCode.SharpZipLib.Zip;
using RmrProtocol_V10;
using Slf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;


namespace RenroNor
{
	public partial class RoomRConverter
	{
        #region Private
        /// <summary>
        /// Writes the GPIO endpoint table. If CreateFile yields null, no rows are written,
        /// FinishFile is not called and retVal keeps its initial true. Otherwise the result is
        /// whatever FinishFile returns.
        /// </summary>
        private bool WriteGPIOEndPointsToFile(ref EErrorCodes error)
        {
            bool retVal = true;
            // The header, table start and table header passed here pair with _EndPointTableEnd,
            // which FinishFile writes when the file is closed.
            FileStream streamFilePointer = CreateFile(_GpioFileName, string.Empty, _EndPointHeader, _EndPointTableStart, _EndPointTableHeader); // Write the Header
            if (streamFilePointer != null)
            {
                // Must write DSP GPIO pins first, then Expansion GPIO pins.
                foreach (DaldaVan.CTIMP013GPIO dspGpio in _GPIOs)
                {
                    string epaCommandString1 = string.Empty;
                    dspGpio.GetEPAConfigString(ref epaCommandString1);

                    // The DSP pin's config text is split into lines and empty lines are dropped.
                    // Index 0 must exist for every pin, and index 1 must also exist for every pin
                    // that is not Logic_Powered, or the array access throws.
                    string[] usableCommands = epaCommandString1.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                    WriteToFile(streamFilePointer, usableCommands[0], true);
                    // A Logic_Powered pin contributes only its first config line; every other pin
                    // mode contributes the first two lines.
                    if (dspGpio.TIMP013GPIOPIN.PIN_MODE != (int)Common.Utahsystem.EPinMode.Logic_Powered)
                    {
                        WriteToFile(streamFilePointer, usableCommands[1], true);
                    }
                }
                foreach (DaldaVan.CTIMP013GPIO_Exp_Input inGpio in _GPIOExpInputs)
                {
                    string epaCommandString2 = string.Empty;
                    inGpio.GetEPAConfigString(ref epaCommandString2);
                    // An expansion input's config text is trimmed and written as a single row, so
                    // any line breaks inside it stay as they are.
                    WriteToFile(streamFilePointer, epaCommandString2.Trim(), true);
                }
                foreach (DaldaVan.CTIMP013GPIO_Exp_Output out1Gpio in _GPIOExpOutputs)
                {
                    string epaCommandString2 = string.Empty;
                    out1Gpio.GetEPAConfigString(ref epaCommandString2);
                    WriteToFile(streamFilePointer, epaCommandString2.Trim(), true);
                }
                // Close the file.
                retVal = FinishFile(streamFilePointer, _EndPointTableEnd, ref error); // Close that file!
            }
            return retVal;
        }
        /// <summary>
        /// Builds one macro file for each key from GetGpioKeys. Each file can hold rows from three
        /// action dictionaries, written in a fixed order: open-controller outputs, then
        /// powered-logic outputs, then logic inputs. A failed macro conversion or a failed file
        /// creation makes the result false, but the loop moves on to the next key. Only a false
        /// result from FinishFile stops the remaining keys.
        /// </summary>
        private bool WriteGpioEventsToFile(ref EErrorCodes error)
        {
			bool retVal = true;

			List<string> keys = GetGpioKeys();
			foreach (string gpioKey in keys)
			{
				// The key and _GpioFileNameSuffix together name this key's file.
				FileStream streamFilePointer = CreateFile(gpioKey, _GpioFileNameSuffix, _MacroHeader, _MacroTableStart, _MacroTableHeader); // Write the Header
				if (streamFilePointer != null)
				{
					// A key may be missing from any of the three dictionaries, so each one is
					// checked on its own. A key found in none of them still gets a file with only
					// its header and table end.
					if (_GpioOpenControllerActions.ContainsKey(gpioKey))
					{
						foreach (CEventAction cea in _GpioOpenControllerActions[gpioKey])
						{
							// Actions with no command bytes, or a zero command length, produce no
							// row.
							if (cea.EventCommand.Cmd != null && cea.EventCommand.CmdLength >= 1)
							{
								string macroString = string.Empty;
								// A failed macro conversion keeps retVal false but does not by itself
								// stop the loop.
								retVal = GetMacroString(GetCommandFromByteArray(cea.EventCommand.Cmd), ref macroString, ref error, false) && retVal;
								// Keeps only the text after the first comma, so "A,B,C" becomes
								// "B,C". If there is no comma, IndexOf returns -1, the start index
								// becomes 0 and the whole string is kept.
								macroString = macroString.Substring(macroString.IndexOf(',') + 1);

								// Only a Low event maps to AtU_IsOff. High, and any other event
								// type, maps to AtU_IsOn.
								byte transition = (byte)((int)cea.EventType == (int)Common.Utahsystem.EEventType.Low ? EGpioOutputControlStates.AtU_IsOff : EGpioOutputControlStates.AtU_IsOn); // High = On, Low = Off

								ushort sepn;
								// GetSepnFromEventAction returns the system number and passes the
								// endpoint type out. Here the returned value lands in endpointType
								// and the out value in sepn, and the row fields below take those
								// variables as named.
								ushort endpointType = GetSepnFromEventAction(cea, out sepn);

								string gpioEvent;
								// An open-controller row is written only when the converted macro
								// text is non-empty.
								if (!string.IsNullOrEmpty(macroString))
								{
									gpioEvent = EPPT2RoomRCommon.MyFormat("GPIOATU_OUT,{0},{1},{2},{3}", macroString, sepn, endpointType, transition);
									WriteToFile(streamFilePointer, gpioEvent, true);
								}
								gpioEvent = string.Empty;
							}
						}
					}

					if (_GpioPoweredLogicActions.ContainsKey(gpioKey))
					{
						foreach (CEventAction cea in _GpioPoweredLogicActions[gpioKey])
						{
							if (cea.EventCommand.Cmd != null && cea.EventCommand.CmdLength >= 1)
							{
								string macroString = string.Empty;
								// Powered-logic actions go through the same conversion and comma
								// stripping as open-controller actions.
								retVal = GetMacroString(GetCommandFromByteArray(cea.EventCommand.Cmd), ref macroString, ref error, false) && retVal;
								macroString = macroString.Substring(macroString.IndexOf(',') + 1);

								byte transition = (byte)((int)cea.EventType == (int)Common.Utahsystem.EEventType.Low ? EGpioOutputControlStates.AtU_IsOff : EGpioOutputControlStates.AtU_IsOn); // High = On, Low = Off

								ushort sepn;
								ushort endpointType = GetSepnFromEventAction(cea, out sepn);

								// Unlike the open-controller case, this row is written even when
								// macroString is empty.
								string gpioEvent = EPPT2RoomRCommon.MyFormat("GPIOATU_OUT,{0},{1},{2},{3}", macroString, sepn, endpointType, transition);
								WriteToFile(streamFilePointer, gpioEvent, true);
								gpioEvent = string.Empty;
							}
						}
					}

					if (_GpioLogicInputActions.ContainsKey(gpioKey))
					{
						foreach (CEventAction cea in _GpioLogicInputActions[gpioKey])
						{
							if (cea.EventCommand.Cmd != null && cea.EventCommand.CmdLength >= 1)
							{
								string macroString = string.Empty;
								// Logic inputs pass true as the last GetMacroString argument. The
								// result is only trimmed, not cut at the first comma, because the
								// whole string is either a macro file reference or the line that
								// goes into a new macro file.
								retVal = GetMacroString(GetCommandFromByteArray(cea.EventCommand.Cmd), ref macroString, ref error, true) && retVal;
								macroString = macroString.Trim();

								string macroFileName = macroString;

								// Text that already contains _MacroFilePrefix is used directly as
								// the file reference. Any other text is written into a dedicated
								// macro file, and macroFileName then becomes that file's "MCCF,"
								// reference.
								if (!macroFileName.Contains(_MacroFilePrefix))
								{
									if (!CreateMacroForGpioLogicInputCommand(gpioKey, cea.EventID, (Common.Utahsystem.EEventType)cea.EventType, macroString, ref error, out macroFileName))
									{
										retVal = false;
										// This break leaves only the loop over this key's
										// logic-input actions. The key's file is still finished
										// below, and the outer loop continues with the next key.
										break;
									}
								}
								// Here only High selects _GpioHighString; any other type selects
								// _GpioLowString. The output rows above instead treat only Low as
								// the special case.
								string macroEventString = (int)cea.EventType == (int)Common.Utahsystem.EEventType.High ? _GpioHighString : _GpioLowString;

								ushort sepn;
								ushort endpointType = GetSepnFromEventAction(cea, out sepn);

								string gpioEvent = EPPT2RoomRCommon.MyFormat("GPIOATU_IN,{0},{1},{2},{3}", sepn, endpointType, macroEventString, macroFileName);

								WriteToFile(streamFilePointer, gpioEvent, true);
								gpioEvent = string.Empty;
							}
						}
					}

				}
				else
				{
					// FinishFile is still called below, with this null stream, so a close failure
					// can also stop the loop.
					retVal = false;
					error = EErrorCodes.FileCreationFailed;
				}
				// Close the file.
				// A failed close stops the remaining keys; an earlier failure stays in retVal.
				if (!FinishFile(streamFilePointer, _MacroTableEnd, ref error)) // Close that file!
				{
					retVal = false;
					break;
				}
			}
			return retVal;
		}
		/// <summary>
		/// Rebuilds a typed command from raw packet bytes. The packet's payload type picks the
		/// command class. For classes that carry a LocationID, the location is wrapped in a new
		/// CLocationID, trimmed by FixLocationIDs and assigned back, so the rendered macro sees
		/// only the used nodes. An unlisted payload type goes to ThrowNotImplementedException; if
		/// that call returns, the result is null.
		/// </summary>
		private IRCommand GetCommandFromByteArray(byte[] cmd)
		{
			IRCommand retVal = null;
			uint index = 0;
			// Parsing starts at index 0. The index advanced by ByteArrayToPacket is not read
			// afterwards, so any bytes after the first packet are ignored.
			C1Packet.SPacket sPacket = C1Packet.ByteArrayToPacket(cmd, ref index);
			switch ((Constants.EPayloadType)sPacket.Payload.Header.PayloadType)
			{
				case Constants.EPayloadType.AudioPresence_Cmd:
					retVal = new CAudioPresenceCmd(sPacket);
					break;
				case Constants.EPayloadType.BluetoothUnpair:
					CBluetoothUnpair bluetoothUnpair = new CBluetoothUnpair(sPacket);
					// Same pattern for every location-bearing command: wrap the location,
					// normalise its node array, and write it back before returning the command.
					CLocationID bluetoothUnpairLocationID = new CLocationID(bluetoothUnpair.LocationID);
					FixLocationIDs(ref bluetoothUnpairLocationID);
					bluetoothUnpair.LocationID = bluetoothUnpairLocationID;
					retVal = bluetoothUnpair;
					break;
				case Constants.EPayloadType.ClearFilter:
					CClearFilter clearFilter = new CClearFilter(sPacket);
					CLocationID clearFilterLocationID = new CLocationID(clearFilter.LocationID);
					FixLocationIDs(ref clearFilterLocationID);
					clearFilter.LocationID = clearFilterLocationID;
					retVal = clearFilter;
					break;
				case Constants.EPayloadType.ClearMatrix:
					CClearMatrix clearMatrix = new CClearMatrix(sPacket);
					CLocationID clearMatrixLocationID = new CLocationID(clearMatrix.LocationID);
					FixLocationIDs(ref clearMatrixLocationID);
					clearMatrix.LocationID = clearMatrixLocationID;
					retVal = clearMatrix;
					break;
				case Constants.EPayloadType.CommitChanges:
					CCommitChangesCmd commitChangesCmd = new CCommitChangesCmd(sPacket);
					CLocationID commitChangesCmdLocationID = new CLocationID(commitChangesCmd.LocationID);
					FixLocationIDs(ref commitChangesCmdLocationID);
					commitChangesCmd.LocationID = commitChangesCmdLocationID;
					retVal = commitChangesCmd;
					break;
				case Constants.EPayloadType.Connect:
					retVal = new CConnect(sPacket);
					break;
				case Constants.EPayloadType.Crossover_Cmd:
					CCrossoverFilterCmd crossoverFilterCmd = new CCrossoverFilterCmd(sPacket);
					CLocationID crossoverFilterCmdLocationID = new CLocationID(crossoverFilterCmd.LocationID);
					FixLocationIDs(ref crossoverFilterCmdLocationID);
					crossoverFilterCmd.LocationID = crossoverFilterCmdLocationID;
					retVal = crossoverFilterCmd;
					break;
				case Constants.EPayloadType.DanteGlobalPort:
					retVal = new CDanteGlobalPortCmd(sPacket);
					break;
				case Constants.EPayloadType.DeleteFile:
					retVal = new CDeleteFiles(sPacket);
					break;
				case Constants.EPayloadType.Disconnect:
					retVal = new CDisconnect(sPacket);
					break;
				case Constants.EPayloadType.Discovery:
					retVal = new CDiscovery(sPacket);
					break;
				case Constants.EPayloadType.DividerStateChange:
					retVal = new CDividerStateChange(sPacket);
					break;
				case Constants.EPayloadType.Feedback_Control:
					CFeedbackControl feedbackControl = new CFeedbackControl(sPacket);
					CLocationID feedbackControlLocationID = new CLocationID(feedbackControl.LocationID);
					FixLocationIDs(ref feedbackControlLocationID);
					feedbackControl.LocationID = feedbackControlLocationID;
					retVal = feedbackControl;
					break;
				case Constants.EPayloadType.File_Container:
					retVal = new CFileContainer(sPacket);
					break;
				case Constants.EPayloadType.FirmwareUpgradeStatus:
					retVal = new CFirmwareUpgradeStatus(sPacket);
					break;
				case Constants.EPayloadType.FirmwareUpdate:
					retVal = new CFirmwareUpdate(sPacket);
					break;
				case Constants.EPayloadType.Gate_Presence_Cmd:
					retVal = new CGatePresenceCmd(sPacket);
					break;
				case Constants.EPayloadType.GatingGroupMembership:
					CGatingGroupMembership gatingGroupMembership = new CGatingGroupMembership(sPacket);
					CLocationID gatingGroupMembershipLocationID = new CLocationID(gatingGroupMembership.LocationID);
					FixLocationIDs(ref gatingGroupMembershipLocationID);
					gatingGroupMembership.LocationID = gatingGroupMembershipLocationID;
					retVal = gatingGroupMembership;
					break;
				case Constants.EPayloadType.GetLiveValues:
					retVal = new CGetLiveValues(sPacket);
					break;
				case Constants.EPayloadType.GetLog:
					retVal = new CGetLog(sPacket);
					break;
				case Constants.EPayloadType.GetStackNetworkInfo:
					retVal = new CGetStackNetworkInfo(sPacket);
					break;
				case Constants.EPayloadType.GetSystemFile:
					retVal = new CGetSystemFileCmd(sPacket);
					break;
				case Constants.EPayloadType.GetValue:
					CGetValue getValue = new CGetValue(sPacket);
					CLocationID getValueCmdLocationID = new CLocationID(getValue.LocationID);
					FixLocationIDs(ref getValueCmdLocationID);
					getValue.LocationID = getValueCmdLocationID;
					retVal = getValue;
					break;
				case Constants.EPayloadType.GpioOutputPinUpdate:
					retVal = new CGpioOutputPinUpdate(sPacket);
					break;
				case Constants.EPayloadType.HeartBeat:
					retVal = new CHeartBeat(sPacket);
					break;
				case Constants.EPayloadType.HornFilterCmd:
					CHornFilterCmd hornFilterCmd = new CHornFilterCmd(sPacket);
					CLocationID hornFilterCmdLocationID = new CLocationID(hornFilterCmd.LocationID);
					FixLocationIDs(ref hornFilterCmdLocationID);
					hornFilterCmd.LocationID = hornFilterCmdLocationID;
					retVal = hornFilterCmd;
					break;
				case Constants.EPayloadType.Identify:
					CIdentify identify = new CIdentify(sPacket);
					CLocationID identifyLocationID = new CLocationID(identify.LocationID);
					FixLocationIDs(ref identifyLocationID);
					identify.LocationID = identifyLocationID;
					retVal = identify;
					break;
				case Constants.EPayloadType.IPAddrChanged:
					retVal = new CIPAddressChanged(sPacket);
					break;
				case Constants.EPayloadType.MacroDelay:
					retVal = new CMacroDelay(sPacket);
					break;
				case Constants.EPayloadType.MacroDelaySec:
					retVal = new CMacroDelaySec(sPacket);
					break;
				case Constants.EPayloadType.MatrixCmd:
					// A matrix command has two locations to trim: its own and its crosspoint's.
					// Any exception while building or trimming either one is swallowed, and retVal
					// stays null.
					try
					{
						CMatrixCmd matrixCmd = new CMatrixCmd(sPacket);
						CLocationID matrixCmdLocationID = new CLocationID(matrixCmd.LocationID);
						FixLocationIDs(ref matrixCmdLocationID);
						matrixCmd.LocationID = matrixCmdLocationID;
						CLocationID xpointLocationID = new CLocationID(matrixCmd.Crosspoint.LocationID);
						FixLocationIDs(ref xpointLocationID);
						matrixCmd.Crosspoint.LocationID = xpointLocationID;
						retVal = matrixCmd;
					}
					catch
					{

					}
					break;
				case Constants.EPayloadType.MeterCmd:
					retVal = new CMeterCmd(sPacket);
					break;
				case Constants.EPayloadType.NotchFilterCmd:
					CNotchFilterCmd notchFilterCmd = new CNotchFilterCmd(sPacket);
					CLocationID notchFilterCmdLocationID = new CLocationID(notchFilterCmd.LocationID);
					FixLocationIDs(ref notchFilterCmdLocationID);
					notchFilterCmd.LocationID = notchFilterCmdLocationID;
					retVal = notchFilterCmd;
					break;
				case Constants.EPayloadType.PartitionPresetChange:
					retVal = new CPartitionPresetChange(sPacket);
					break;
				case Constants.EPayloadType.PassFilterCmd:
					CPassFilterCmd passFilterCmd = new CPassFilterCmd(sPacket);
					CLocationID passFilterCmdLocationID = new CLocationID(passFilterCmd.LocationID);
					FixLocationIDs(ref passFilterCmdLocationID);
					passFilterCmd.LocationID = passFilterCmdLocationID;
					retVal = passFilterCmd;
					break;
				case Constants.EPayloadType.PeqFilterCmd:
					CPeqFilterCmd peqFilterCmd = new CPeqFilterCmd(sPacket);
					CLocationID peqFilterCmdLocationID = new CLocationID(peqFilterCmd.LocationID);
					FixLocationIDs(ref peqFilterCmdLocationID);
					peqFilterCmd.LocationID = peqFilterCmdLocationID;
					retVal = peqFilterCmd;
					break;
				case Constants.EPayloadType.Ramp:
					CRamp ramp = new CRamp(sPacket);
					CLocationID rampLocationID = new CLocationID(ramp.LocationID);
					FixLocationIDs(ref rampLocationID);
					ramp.LocationID = rampLocationID;
					retVal = ramp;
					break;
				case Constants.EPayloadType.RF_Scan_Cmd:
					CRFScanCmd rFScanCmd = new CRFScanCmd(sPacket);
					CLocationID rFScanCmdLocationID = new CLocationID(rFScanCmd.LocationID);
					FixLocationIDs(ref rFScanCmdLocationID);
					rFScanCmd.LocationID = rFScanCmdLocationID;
					retVal = rFScanCmd;
					break;
				case Constants.EPayloadType.RunCommand:
					retVal = new CRunCommand(sPacket);
					break;
				case Constants.EPayloadType.SetRelativeValue:
					CSetRelativeValue setRelativeValue = new CSetRelativeValue(sPacket);
					CLocationID setRelativeValueLocationID = new CLocationID(setRelativeValue.LocationID);
					FixLocationIDs(ref setRelativeValueLocationID);
					setRelativeValue.LocationID = setRelativeValueLocationID;
					retVal = setRelativeValue;
					break;
				case Constants.EPayloadType.SetSystemFile:
					retVal = new CSetSystemFileCmd(sPacket);
					break;
				case Constants.EPayloadType.SetValue:
					CSetValue setValue = new CSetValue(sPacket);
					CLocationID setValueLocationID = new CLocationID(setValue.LocationID);
					FixLocationIDs(ref setValueLocationID);
					setValue.LocationID = setValueLocationID;
					retVal = setValue;
					break;
				case Constants.EPayloadType.ShelvingFilterCmd:
					CShelvingFilterCmd shelvingFilterCmd = new CShelvingFilterCmd(sPacket);
					CLocationID shelvingFilterCmdLocationID = new CLocationID(shelvingFilterCmd.LocationID);
					FixLocationIDs(ref shelvingFilterCmdLocationID);
					shelvingFilterCmd.LocationID = shelvingFilterCmdLocationID;
					retVal = shelvingFilterCmd;
					break;
				case Constants.EPayloadType.SignalGeneratorCmd:
					CSignalGeneratorCmd signalGeneratorCmd = new CSignalGeneratorCmd(sPacket);
					CLocationID signalGeneratorCmdLocationID = new CLocationID(signalGeneratorCmd.LocationID);
					FixLocationIDs(ref signalGeneratorCmdLocationID);
					signalGeneratorCmd.LocationID = signalGeneratorCmdLocationID;
					retVal = signalGeneratorCmd;
					break;
				case Constants.EPayloadType.StackChanged:
					CStackChanged stackChanged = new CStackChanged(sPacket);
					CLocationID stackChangedLocationID = new CLocationID(stackChanged.LocationID);
					FixLocationIDs(ref stackChangedLocationID);
					stackChanged.LocationID = stackChangedLocationID;
					retVal = stackChanged;
					break;
				case Constants.EPayloadType.StackDateTimeCmd:
					retVal = new CStackDateTimeCmd(sPacket);
					break;
				case Constants.EPayloadType.System_Checks:
					retVal = new CSystemChecks(sPacket);
					break;
				case Constants.EPayloadType.SystemDefault:
					retVal = new CSystemDefault(sPacket);
					break;
				case Constants.EPayloadType.SystemReset:
					retVal = new CSystemReset(sPacket);
					break;
				case Constants.EPayloadType.SystemShutdownPrep:
					retVal = new CSystemShutdownPrep(sPacket);
					break;
				case Constants.EPayloadType.SystemShutdown:
					retVal = new CSystemShutdown(sPacket);
					break;
				case Constants.EPayloadType.XferFileBuffer:
					retVal = new CTransferFile(sPacket);
					break;
				case Constants.EPayloadType.TransferVoipCerts:
					retVal = new CTransferVoipCerts(sPacket);
					break;
				case Constants.EPayloadType.Version:
					retVal = new CVersionCmd(sPacket);
					break;
				case Constants.EPayloadType.VTableCmd:
					retVal = new CVTableCmd(sPacket);
					break;
				case Constants.EPayloadType.ManualCamCmd:
					retVal = new CManualCameraCmd(sPacket);
					break;
				// Because no case handles this payload type, retVal stays null if
				// ThrowNotImplementedException returns.
				default: E2RCommon.ThrowNotImplementedException("GetCommandFromByteArray", string.Format("{0} not implemented", (Constants.EPayloadType)sPacket.Payload.Header.PayloadType)); break;
			}
			return retVal;
		}
		/// <summary>
		/// Normalises the node array of a location. If the last non-null node is not in the final
		/// slot, the array is cut to a length of that node's index plus one. Example: [a, b, null,
		/// null] has last index 1, so it becomes [a, b]. An array whose final slot is non-null is left
		/// as is. An all-null or empty array becomes one default node.
		/// </summary>
		private void FixLocationIDs(ref CLocationID locId)
		{
			// -1 means no non-null node has been seen. The loop leaves it at the highest index of
			// a non-null node, even when null slots come before that node.
			int lastIndex = -1;
			for (int i = 0; i < locId.IDNode.Length; i++)
			{
				if (locId.IDNode[i] != null)
				{
					lastIndex = i;
				}
			}
			if (lastIndex > -1)
			{
				if (lastIndex != locId.IDNode.Length - 1)
				{
					// The resize is done on a local array and the result is then assigned back to
					// IDNode.
					CIDNode[] tempLocIds = locId.IDNode;
					Array.Resize<CIDNode>(ref tempLocIds, lastIndex + 1);
					locId.IDNode = tempLocIds;
				}
			}
			if (lastIndex == -1)
			{
				locId.IDNode = new CIDNode[1];
				locId.IDNode[0] = new CIDNode();
			}
		}
		/// <summary>
		/// Writes one macro line into its own file and returns through macroName the reference that
		/// a GPIO input row uses. For file "Gpio1", event ID 5 and High, the file is
		/// "Gpio1_LogicInput5_High" and macroName ends as "MCCF,Gpio1_LogicInput5_High". The bool
		/// result is FinishFile's result alone; a creation failure sets error but does not decide
		/// the return value by itself.
		/// </summary>
		private bool CreateMacroForGpioLogicInputCommand(string file, uint eventID, Common.Utahsystem.EEventType eventType, string macroLine, ref EErrorCodes error, out string macroName)
        {
            macroName = string.Format("{0}_LogicInput{1}_{2}", file, eventID, eventType.ToString());
            FileStream streamFilePointer = CreateFile(macroName, string.Empty, _MacroHeader, _MacroTableStart, _MacroTableHeader);
            if (streamFilePointer != null)
            {
                string ephMacroCommand = EPPT2RoomRCommon.MyFormat("{0}", macroLine);
                WriteToFile(streamFilePointer, ephMacroCommand, true);
            }
            else
            {
                error = EErrorCodes.FileCreationFailed;
            }
            // Close the file.
            bool retVal = FinishFile(streamFilePointer, _MacroTableEnd, ref error); // Close that file!
            // The "MCCF," prefix is added after the file is closed, whether or not creation or
            // closing succeeded.
            macroName = string.Format("MCCF,{0}", macroName);
            return retVal;
        }
		/// <summary>
		/// Finds the first pin in Kernel.GPIOPins whose ModelID equals the action's EventID and
		/// returns that pin's system number. If no pin matches, the result is 0 and ept is
		/// GPIO_Pin.
		/// </summary>
		private ushort GetSepnFromEventAction(CEventAction action, out ushort ept)
		{
			ushort sepn = 0;
			ept = (ushort)Constants.EEndpoints.GPIO_Pin;

			foreach (CGPIOPin gpioPin in Kernel.GPIOPins)
			{
				if (gpioPin.ModelID == action.EventID)
				{
					sepn = GetSepnFromGpioPin(gpioPin, out ept);
					break;
				}
			}
			return sepn;
		}
		/// <summary>
		/// Computes a pin's system number from its device's DID and its pin index. The DID comes
		/// from the first device property whose ID equals the pin's IDofDevice; if none matches, 0
		/// is used. For example, pin ID 0 is numbered as pin 1. For a channel that IsPlinkChannel
		/// accepts, the number is replaced by the VTable lookup for the parent's serial number, and
		/// ept changes as well.
		/// </summary>
		private ushort GetSepnFromGpioPin(CGPIOPin pin, out ushort ept)
		{
			ept = (ushort)Constants.EEndpoints.GPIO_Pin;

			uint tpdDid4 = 0;
			foreach (CTimpDeviceProps tpdProp in Kernel.TimpDevicePropObjs)
			{
				if (tpdProp.ID == pin.IDofDevice)
				{
					tpdDid4 = (uint)tpdProp.DID;
					break;
				}
			}
			decimal sepn = EPPT2RoomRCommon.GetSystemNumbering(tpdDid4, pin.ID + 1); // For GPIO, offset by +1; EPPT4.3 defines the NOP and PIN[0:7] from a 10-pin Escutcheon.
			if (IsPlinkChannel(pin.LocationID))
			{
				string SN = E2RCommon.GetSerialNumberFromParent(pin.LocationID, Kernel);
				sepn = E2RCommon.GetSepnFromVTable(pin.LocationID, SN, Kernel, VTable);
				// This call passes LogLevel.Warning and reports the serial number, the VTable
				// number and the pin name for this channel kind.
				E2RCommon.ThrowNotImplementedException("GetSepnFromGpioPin", string.Format("{0}, {1}, {2}", SN, sepn, pin.Name), LogLevel.Warning);
				// On this path, a Horn_Usage pin gets Plink_GPIO_Pin. Every other pin type gets
				// GPU_Device.
				ept = (int)pin.GPIOPinType == (int)Common.Utahsystem.EGPIOPinType.Horn_Usage ? (ushort)Constants.EEndpoints.Plink_GPIO_Pin : (ushort)Constants.EEndpoints.GPU_Device;
			}
			// The decimal number is narrowed to ushort by MyConvert, which is also the number
			// written into the GPIO rows.
			return MyConvert.ToUInt16(sepn);
		}
		/// <summary>
		/// Writes one file per group in _Groups. A group with an empty key, or with no members, is
		/// skipped without creating a file. Each non-null member's group config string, followed by
		/// a newline, is added to one block, and the block is written with a single WriteToFile
		/// call. The first group whose file cannot be created or finished stops the loop and makes
		/// the result false.
		/// </summary>
		private bool WriteGroupsToFile(ref EErrorCodes error)
		{
			bool retVal = true;
			foreach (KeyValuePair<string, List<object>> _group in _Groups)
			{
				if (_group.Key == string.Empty || _group.Value.Count == 0)
				{
					continue;
				}
				FileStream streamFilePointer = CreateFile(_group.Key, string.Empty, _GroupHeader, _GroupTableStart, _GroupTableHeader); // Write the Header
				if (streamFilePointer != null)
				{
					string _groupObjects = string.Empty;
					foreach (object obj in _group.Value)
					{
						if (obj != null)
						{
							string defGenericConfigString = string.Empty;
							// The dispatch uses the simple runtime type name. A subclass therefore
							// does not match its base class's case and falls to default, and types
							// with the same name in different namespaces would match the same
							// case.
							switch (obj.GetType().Name)
							{
								case "CTIMP013Microphone": ((DaldaVan.CTIMP013Microphone)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CHUD001Input_Line": ((DaldaVan.CHUD001Input_Line)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CTIMP013Telco_Rx": ((DaldaVan.CTIMP013Telco_Rx)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CTIMP013Telco_Tx": ((DaldaVan.CTIMP013Telco_Tx)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CTIMP014VoIP_Rx": ((DaldaVan.CTIMP014VoIP_Rx)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CTIMP014VoIP_Tx": ((DaldaVan.CTIMP014VoIP_Tx)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CTIMP013Output_Line": ((DaldaVan.CTIMP013Output_Line)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CTIMP017Speaker": ((DaldaVan.CTIMP017Speaker)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CTIMP013Processing": ((DaldaVan.CTIMP013Processing)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CTIMP013Fader": ((DaldaVan.CTIMP013Fader)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CTIMP013Beamforming_Mic": ((DaldaVan.CTIMP013Beamforming_Mic)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CTIMP013USB_Rx": ((DaldaVan.CTIMP013USB_Rx)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CTIMP013USB_Tx": ((DaldaVan.CTIMP013USB_Tx)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CTIMP013Virtual_Reference": ((DaldaVan.CTIMP013Virtual_Reference)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CTIMP013AEC_Reference": ((DaldaVan.CTIMP013AEC_Reference)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CTIMP014User_Agent": ((DaldaVan.CTIMP014User_Agent)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CTIMP018SRMicrophone": ((DaldaVan.CTIMP018SRMicrophone)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CTIMP013Dante_Rx": ((DaldaVan.CTIMP013Dante_Rx)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CTIMP013Dante_Tx": ((DaldaVan.CTIMP013Dante_Tx)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CTIMP014SFB_User_Agent": ((DaldaVan.CTIMP014SFB_User_Agent)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CTIMP013D20Microphone": ((DaldaVan.CTIMP013D20Microphone)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CTIMP013USB_Exp_Rx": ((DaldaVan.CTIMP013USB_Exp_Rx)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CTIMP013USB_Exp_Tx": ((DaldaVan.CTIMP013USB_Exp_Tx)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CTIMP013GPIO_Exp_Input": ((DaldaVan.CTIMP013GPIO_Exp_Input)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CTIMP013GPIO_Exp_Output": ((DaldaVan.CTIMP013GPIO_Exp_Output)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CTIMP013D20Microphone_Exp": ((DaldaVan.CTIMP013D20Microphone_Exp)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CTIMP013USB_Exp": ((DaldaVan.CTIMP013USB_Exp)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CTIMP013GPIO_Exp": ((DaldaVan.CTIMP013GPIO_Exp)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CHUD001Mobile_Rx": ((DaldaVan.CHUD001Mobile_Rx)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CHUD001Mobile_Tx": ((DaldaVan.CHUD001Mobile_Tx)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CHUD001HMicrophone": ((DaldaVan.CHUD001HMicrophone)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CHUD001HProcessing": ((DaldaVan.CHUD001HProcessing)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CHUD001HOutput_Line": ((DaldaVan.CHUD001HOutput_Line)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CHUD001HSpeaker": ((DaldaVan.CHUD001HSpeaker)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CHUD001Bluetooth_Exp_Rx": ((DaldaVan.CHUD001Bluetooth_Exp_Rx)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CHUD001Bluetooth_Exp_Tx": ((DaldaVan.CHUD001Bluetooth_Exp_Tx)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CHUD001Bluetooth_Exp": ((DaldaVan.CHUD001Bluetooth_Exp)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CTIMP013CT_Beamforming_Mic": ((DaldaVan.CTIMP013CT_Beamforming_Mic)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CTIMP013CT_Beamforming_Speaker": ((DaldaVan.CTIMP013CT_Beamforming_Speaker)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CTIMP013Bma360_Mic": ((DaldaVan.CTIMP013Bma360_Mic)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CTIMP013Bma360_Speaker": ((DaldaVan.CTIMP013Bma360_Speaker)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CHUD001CTH_Beamforming_Mic": ((DaldaVan.CHUD001CTH_Beamforming_Mic)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CHUD001CTH_Beamforming_Speaker": ((DaldaVan.CHUD001CTH_Beamforming_Speaker)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CTIMP013Bma360_Voice_Lift": ((DaldaVan.CTIMP013Bma360_Voice_Lift)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CHUD002Dialog360_Bma": ((DaldaVan.CHUD002Dialog360_Bma)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								case "CHUD002Dialog360_Speaker": ((DaldaVan.CHUD002Dialog360_Speaker)obj).GetEPAGroupConfigString(ref defGenericConfigString); break;
								default:
									// An unlisted member type is reported here. If that call
									// returns, the still-empty config string is kept and adds a
									// blank line to the block.
									E2RCommon.ThrowNotImplementedException("WriteGroupsToFile", EPPT2RoomRCommon.MyFormat("Object {0} not implemented", (obj.ToString()))); break;
							}
							// The newline is added for every non-null member, even when its config
							// string is empty.
							defGenericConfigString += Environment.NewLine;
							_groupObjects += defGenericConfigString;
						}
					}
					// This is the only place in this code that calls WriteToFile with false; the
					// rows elsewhere are written with true.
					WriteToFile(streamFilePointer, _groupObjects, false);
					// Close the file.
					retVal = FinishFile(streamFilePointer, _GroupTableEnd, ref error); // Close that file!
				}
				else
				{
					retVal = false;
					error = EErrorCodes.FileCreationFailed;
				}
				// retVal reflects only the current group, because each pass overwrites it.
				// Stopping here on the first failure keeps that failure as the method's result.
				if (!retVal)
				{
					break;
				}
			}
			return retVal;
		}
		#endregion
	}
}

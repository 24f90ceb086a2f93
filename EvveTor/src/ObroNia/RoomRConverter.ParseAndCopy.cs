/*
 * Converts arrays of RoomR configuration items into TIMP013/HUD001 channel objects, matrix and
 * room commands, and files the results in shared collections keyed by configuration or room name.
 * Each Parse method converts items one at a time inside a try, so a failing item only sets the
 * error code to PartialConversionFailed while the rest of the loop continues. Along the way the
 * methods hand out channel numbers through the PLink up/down maps with per-fwDid counters, and
 * GLink indices from one running counter. They also register each object in _Groups under its
 * name. The Dialog 20 device pass reads E2RCommon._DialogMicrophones, so dialog microphones must
 * be parsed first for receivers and transmitter settings to be attached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Compression;
using ICSharpCode.SharpZipLib.Zip;
using EvveTor;
using RmrProtocol_V10;
using static Common.Utahsystem;
using Slf;
using static ObroNia.EPAT2RoomR;
using Common.Helpers;

namespace ObroNia
{
	public partial class RoomRConverter
	{
		/// <summary>
		/// Builds one CHUD001CTH_Beamforming_Mic per input and stores the list under configName,
		/// replacing any earlier list for that name. The return value is always true; failures are
		/// reported only through error.
		/// </summary>
		private bool ParseCTHBeamFormingMicrophones(String configName, CCTHBeamFormingMicrophone[] bfmMicrophones, ref EErrorCodes error)
		{
			var result = true;

			var cthBeamFormingMicrophoneList = new List<CHUD001CTH_Beamforming_Mic>();
			foreach (var bfmMicrophone in bfmMicrophones)
			{
				try
				{
					// fwDid comes from the first IDNode of the location and picks which per-device
					// PLink counters are used below.
					var fwDid = EPPT2RoomRCommon.GetFwDidFromModelID(bfmMicrophone.LocationID.IDNode[0].ObjectID, Kernel);
					var serialNumber = E2RCommon.GetSerialNumberFromParent(bfmMicrophone.LocationID, this.Kernel);
					var sepn = E2RCommon.GetSepnFromVTable(bfmMicrophone.LocationID, serialNumber, Kernel, VTable);

					// The up and down keys share the same values (fwDid, 50, sepn) but live in
					// separate maps, so each direction gets its own channel number from its own
					// counter.
					var plinkUp = new Tuple<UInt32, UInt16, UInt16>(fwDid, (UInt16) 50, sepn);
					var plinkDown = new Tuple<UInt32, UInt16, UInt16>(fwDid, (UInt16) 50, sepn);

				    // A key seen before reuses its stored number; a new key takes the current
				    // counter value and advances it. For example, if _PlinkUpIndex[fwDid] is 3,
				    // this microphone gets up channel 3 and the counter becomes 4.
				    if (!_PLinkUpMapping.ContainsKey(plinkUp))
				    {
				        E2RCommon.ThrowNotImplementedException("ParseCTHBeamFormingMicrophones",
				            String.Format("adding plink up {0} with value {1} for {2}", plinkUp, _PlinkUpIndex[fwDid],
				                bfmMicrophone.ChannelName), LogLevel.Info);
				        // This assignment persists even if a later step in this iteration throws,
				        // so the counter is not rolled back for a failed item.
				        _PLinkUpMapping.Add(plinkUp, _PlinkUpIndex[fwDid]++);
				    }
				    if (!_PLinkDownMapping.ContainsKey(plinkDown))
				    {
				        E2RCommon.ThrowNotImplementedException("ParseCTHBeamFormingMicrophones",
				            String.Format("adding plink down {0} with value {1} for {2}", plinkDown, _PlinkDownIndex[fwDid],
				                bfmMicrophone.ChannelName), LogLevel.Info);
				        _PLinkDownMapping.Add(plinkDown, _PlinkDownIndex[fwDid]++);
				    }

				    var timp013CthBeamFormingMicrophone = new CHUD001CTH_Beamforming_Mic
					{ ID = sepn };

					timp013CthBeamFormingMicrophone.HUD001CTH_Beamforming_MicEXP.HUD001CTH_Beamforming_MicEXP_EXP_SN = serialNumber;
					// The mapped channel numbers are narrowed to bytes for the input and output
					// channel fields.
					timp013CthBeamFormingMicrophone.HUD001CTH_Beamforming_MicINPUT_CHANNEL.HUD001CTH_Beamforming_MicINPUT_CHANNEL_INPUT_CHANNEL_NUMBER = MyConvert.ToByte(_PLinkUpMapping[plinkUp]);
					timp013CthBeamFormingMicrophone.HUD001CTH_Beamforming_MicOUTPUT_CHANNEL.HUD001CTH_Beamforming_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER = MyConvert.ToByte(_PLinkDownMapping[plinkDown]);

                    CopyRoomRToEPA(bfmMicrophone, ref timp013CthBeamFormingMicrophone, false, serialNumber, this.GetLocateTimeoutFromParent(bfmMicrophone, serialNumber));

					cthBeamFormingMicrophoneList.Add(timp013CthBeamFormingMicrophone);

                    // The GLink key pairs type 19 with the system numbering of fwDid and the down
                    // channel. Speakers use the same type 19, so a microphone and a speaker on the
                    // same device and down channel share one GLink entry.
                    var glink = new Tuple<UInt16, UInt32>((UInt16) 19,
                        MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(fwDid, _PLinkDownMapping[plinkDown])));
                    if (!_GLinkAssignmentMapping.ContainsKey(glink))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseCTHBeamFormingMicrophones", String.Format("adding glink {0} for {1}", this._GLinkIndex, bfmMicrophone.ChannelName), LogLevel.Info);
                        _GLinkAssignmentMapping.Add(glink, _GLinkIndex++);
                    }

				    // Only the first object registered under a channel name is kept in _Groups;
				    // later objects with the same name are not added to that group.
				    var groupList = new List<Object> { timp013CthBeamFormingMicrophone };
				    if (!_Groups.ContainsKey(bfmMicrophone.ChannelName))
				    {
				        _Groups.Add(bfmMicrophone.ChannelName, groupList);
				    }
                }
                catch(Exception e) {
					error = EErrorCodes.PartialConversionFailed;
				}
			}

			// An empty result leaves any existing list for configName untouched rather than
			// clearing it.
			if ( cthBeamFormingMicrophoneList.Count > 0 ) {
				if ( E2RCommon._CTHBeamFormingMicrophones.ContainsKey(configName) ) {
                    E2RCommon._CTHBeamFormingMicrophones.Remove(configName);
				}
                E2RCommon._CTHBeamFormingMicrophones.Add(configName, cthBeamFormingMicrophoneList);
			}

			return result;
		}

		/// <summary>
		/// Mirrors the beamforming microphone pass for speakers, but only assigns a down channel,
		/// using type code 51 in the PLink key. The label is set from the channel name before the
		/// copy.
		/// </summary>
		private bool ParseCTHSpeakers(String configName, CCTHSpeakerOutput[] speakers, ref EErrorCodes error)
		{
			var result = true;

            var cthSpeakerList = new List<CHUD001CTH_Beamforming_Speaker>();
			foreach (var speaker in speakers)
			{
				try
				{
                    var fwDid = EPPT2RoomRCommon.GetFwDidFromModelID(speaker.LocationID.IDNode[0].ObjectID, Kernel);
					var serialNumber = E2RCommon.GetSerialNumberFromParent(speaker.LocationID, this.Kernel);
					var sepn = E2RCommon.GetSepnFromVTable(speaker.LocationID, serialNumber, Kernel, VTable);

					// Code 51 keeps speaker keys distinct from the beamforming microphone's code
					// 50 even when fwDid and sepn match.
					var plinkDown = new Tuple<UInt32, UInt16, UInt16>(fwDid, (UInt16) 51, sepn);

				    if (!_PLinkDownMapping.ContainsKey(plinkDown))
				    {
				        E2RCommon.ThrowNotImplementedException("ParseCTSpeakers",
				            String.Format("adding plink down {0} with value {1} for {2}", plinkDown, _PlinkDownIndex[fwDid],
				                speaker.ChannelName), LogLevel.Info);
				        _PLinkDownMapping.Add(plinkDown, _PlinkDownIndex[fwDid]++);
				    }

				    var timp013CthSpeaker = new CHUD001CTH_Beamforming_Speaker
					{ ID = sepn, RmrLabel = speaker.ChannelName };
					timp013CthSpeaker.HUD001CTH_Beamforming_SpeakerEXP.HUD001CTH_Beamforming_SpeakerEXP_EXP_SN = serialNumber;
					timp013CthSpeaker.HUD001CTH_Beamforming_SpeakerOUTPUT_CHANNEL.HUD001CTH_Beamforming_SpeakerOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER = MyConvert.ToByte(_PLinkDownMapping[plinkDown]);

	                CopyRoomRToEPA(speaker, ref timp013CthSpeaker, serialNumber);
                    
                    cthSpeakerList.Add(timp013CthSpeaker);

                    // The GLink key is built from the down channel just assigned, so the GLink
                    // entry follows the PLink numbering.
                    var glink = new Tuple<UInt16, UInt32>((UInt16) 19,
                        MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(fwDid, _PLinkDownMapping[plinkDown])));
                    if (!_GLinkAssignmentMapping.ContainsKey(glink))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseCTHSpeakers", String.Format("adding glink {0} for {1}", this._GLinkIndex, speaker.ChannelName), LogLevel.Info);
                        _GLinkAssignmentMapping.Add(glink, _GLinkIndex++);
                    }

				    var groupList = new List<Object> { timp013CthSpeaker };
				    if (!_Groups.ContainsKey(speaker.ChannelName))
				    {
				        _Groups.Add(speaker.ChannelName, groupList);
				    }
                }
                catch(Exception e) {
					error = EErrorCodes.PartialConversionFailed;
				}
			}

			if ( cthSpeakerList.Count > 0 ) {
				if ( E2RCommon._CTHSpeakers.ContainsKey(configName) ) {
                    E2RCommon._CTHSpeakers.Remove(configName);
				}
                E2RCommon._CTHSpeakers.Add(configName, cthSpeakerList);
			}

			return result;
		}

		/// <summary>
		/// Converts each crosspoint into a CMTX using the room for context, then replaces the
		/// configuration's crosspoint list when at least one conversion succeeded.
		/// </summary>
		private bool ParseCrosspoints(CPhysicalRoom room, String configName, CCrosspoint[] crosspoints, ref EErrorCodes error)
		{
			var result = true;

			var mtxList = new List<CMTX>();
			foreach (var crosspoint in crosspoints) {
				try {
					var mtx = new CMTX();
					CopyRoomRToEPA(crosspoint, ref mtx, room);
					mtxList.Add(mtx);
				}
				catch(Exception e) {
					error = EErrorCodes.PartialConversionFailed;
				}
			}

			if ( mtxList.Count > 0 ) {
				if ( E2RCommon._Crosspoints.ContainsKey(configName) ) {
                    E2RCommon._Crosspoints.Remove(configName);
				}
                E2RCommon._Crosspoints.Add(configName, mtxList);
			}

			return result;
		}

		/// <summary>
		/// Turns every command of every matrix event into comma-separated text lines prefixed with
		/// the event ID and suffixed with the target device, then sorts all collected event
		/// strings.
		/// </summary>
		private bool ParseCustomEvents(CConvergeMatrixEvent[] customEvents, ref EErrorCodes error)
		{
			bool result = true;
			foreach ( var eventData in customEvents) {
				foreach ( var command in eventData.ConvMatrixEvtCommands) {
					try {
						// A command with no byte payload is taken from its text form instead of
						// being decoded as a macro.
						if ( command.Command.Cmd == null || command.Command.Cmd.Length == 0 ) {
							var cmd = command.TextCommand;
							// Spaces become commas first, then keywords are renamed. For example,
							// TextCommand "call 5" becomes "call,5" and then "MACRO,5"; with event
							// ID 7 and target T the stored line is "007,MACRO,5,T" plus a newline.
							cmd = cmd.Replace(' ', ',');
							cmd = cmd.Replace("call", "MACRO");
							cmd = cmd.Replace("execute", "PRESET");
							var val = EPPT2RoomRCommon.MyFormat("{0,3:D3},{1},{2}{3}", eventData.EventID, cmd, command.TargetDevice, Environment.NewLine);
							this._CustomEvents.Add(val);
						}
						else {
							var macroString = String.Empty;
							// result is overwritten by each macro-based command, so the returned
							// value reflects only the last such command processed.
							result = GetMacroString(GetCommandFromByteArray(command.Command.Cmd), ref macroString, ref error, false);
                            macroString = macroString.Trim();

							if ( result ) {
								// The decoded macro may hold several lines; empty lines are
								// dropped so that each remaining line gets its own event prefix
								// and target suffix.
								var macroArray = macroString.Split(new [] {'\r', '\n'}, StringSplitOptions.RemoveEmptyEntries);
								var tempMacroString = String.Empty;

								for ( var i = 0 ; i < macroArray.Length ; i++ ) {
									// The "{0,3:D3}" format pads the event ID to three digits,
									// such as 42 to "042". This keeps the later string sort in
									// event-ID order for IDs up to 999.
									macroArray[i] = macroArray[i].Insert(0, EPPT2RoomRCommon.MyFormat("{0,3:D3},", eventData.EventID));
									macroArray[i] = macroArray[i] + EPPT2RoomRCommon.MyFormat(",{0}{1}", command.TargetDevice, Environment.NewLine);
									tempMacroString += macroArray[i];
								}

								// All lines of one command are added as a single string, so they
								// stay together after sorting.
								this._CustomEvents.Add(tempMacroString);
							}
							else {
								// A false result from macro decoding adds nothing for this command
								// and records a translation failure, not a partial conversion.
								error = EErrorCodes.CustomEventTranslationFailed;
							}
						}
					}
					catch(Exception e) {
						error = EErrorCodes.PartialConversionFailed;
					}
				}
			}

			// The sort covers everything in _CustomEvents, including entries added before this
			// call.
			this._CustomEvents.Sort();
			return result;
		}


		/// <summary>
		/// Converts Dante receive channels and merges them into the configuration's list instead of
		/// replacing it, so repeated calls for the same configName accumulate channels.
		/// </summary>
		private bool ParseDanteInput(String configName, CDanteInput[] inputs, ref EErrorCodes error)
		{
			var result = true;

			var timp013DanteInputList = new List<CTIMP013Dante_Rx>();
			foreach (var input in inputs) {
				try {
					var timp013DanteInput = new CTIMP013Dante_Rx();
					CopyRoomRToEPA(input, ref timp013DanteInput);
					timp013DanteInputList.Add(timp013DanteInput);

				    var groupList = new List<Object> {timp013DanteInput};
				    // The group name prefers the secondary channel name and falls back to the
				    // primary one only when the secondary name is exactly empty.
				    var groupName = input.ChannelSecondaryName != String.Empty ? input.ChannelSecondaryName : input.ChannelName;
				    if (!_Groups.ContainsKey(groupName))
					{
				        _Groups.Add(groupName, groupList);
				    }
				}
				catch (Exception e)
				{
					error = EErrorCodes.PartialConversionFailed;
				}
			}

			if (timp013DanteInputList.Count > 0)
			{
			    var index = configName;
                if (E2RCommon._DanteRxs.ContainsKey(index))
				{
					foreach (var timp013DanteInput in timp013DanteInputList)
					{
                        // Items already in the stored list, as judged by Contains, are skipped, so
                        // merging the same input twice does not duplicate entries.
                        if (!E2RCommon._DanteRxs[index].Contains(timp013DanteInput)) E2RCommon._DanteRxs[index].Add(timp013DanteInput);
					}
				}
				else {
                    E2RCommon._DanteRxs.Add(index, timp013DanteInputList);
				}
            }

			return result;
		}

		/// <summary>
		/// Converts Dante transmit channels, gives each a GLink index keyed by type 26 and the
		/// converted ID, and merges them into the configuration's list like the receive side.
		/// </summary>
		private bool ParseDanteOutput(String configName, CDanteOutput[] outputs, ref EErrorCodes error)
		{
			var result = true;

			var timp013DanteOutputList = new List<CTIMP013Dante_Tx>();
			foreach (var output in outputs)
			{
				try
				{
					var timp013DanteOutput = new CTIMP013Dante_Tx();
					CopyRoomRToEPA(output, ref timp013DanteOutput);
					timp013DanteOutputList.Add(timp013DanteOutput);

                    // The key uses the ID set during the copy, so two outputs that end up with the
                    // same ID share one GLink index.
                    var glink = new Tuple<UInt16, UInt32>((UInt16) 26, timp013DanteOutput.ID);
                    if (!_GLinkAssignmentMapping.ContainsKey(glink))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseDanteOutput", String.Format("adding glink {0} for {1}", this._GLinkIndex, output.ChannelName), LogLevel.Info);
                        _GLinkAssignmentMapping.Add(glink, _GLinkIndex++);
                    }

				    var groupList = new List<Object> { timp013DanteOutput };
				    var groupName = output.ChannelSecondaryName != String.Empty ? output.ChannelSecondaryName : output.ChannelName;
				    if (!_Groups.ContainsKey(groupName))
				    {
				        _Groups.Add(groupName, groupList);
				    }
				}
				catch (Exception e)
				{
					error = EErrorCodes.PartialConversionFailed;
				}
			}

			if (timp013DanteOutputList.Count > 0)
            {
                var index = configName;
                if (E2RCommon._DanteTxs.ContainsKey(index))
                {
                    foreach (var timp013DanteOutput in timp013DanteOutputList)
                    {
                        if (!E2RCommon._DanteTxs[index].Contains(timp013DanteOutput)) E2RCommon._DanteTxs[index].Add(timp013DanteOutput);
                    }
                }
                else
                {
                    E2RCommon._DanteTxs.Add(index, timp013DanteOutputList);
                }
            }


			return result;
		}
        
        /// <summary>
        /// Does no parsing and reports success.
        /// </summary>
        private bool ParseDeviceResources()
        {
            return true;
        }

		/// <summary>
		/// Builds a Dialog 20 receiver object for each device, pushes transmitter settings into
		/// matching dialog microphones, then links the receivers to the configurations whose
		/// microphones sit on that device.
		/// </summary>
		private bool ParseDialog20DevicePropsArray(CDialog20DeviceProps[] dialog20DevicePropsArray, ref EErrorCodes error)
		{
			var result = true;

			var timp013Dialog20MicrophoneExpList = new List<CTIMP013D20Microphone_Exp>();
			foreach ( var dialog20DeviceProps in dialog20DevicePropsArray ) {
				try {
					// The serial number is read directly from the device props, unlike the other
					// passes, which derive it from the parent of the location.
					var serialNumber = dialog20DeviceProps.SerialNumber;
					var sepn = E2RCommon.GetSepnFromVTable(dialog20DeviceProps.LocationID, serialNumber, Kernel, VTable);

					var timp013Dialog20MicrophoneExp = new CTIMP013D20Microphone_Exp
					{ ID = sepn };

					timp013Dialog20MicrophoneExp.TIMP013D20Microphone_ExpEXP.TIMP013D20Microphone_ExpEXP_EXP_SN = serialNumber;

                    CopyRoomRToEPA(dialog20DeviceProps, ref timp013Dialog20MicrophoneExp, serialNumber);
					// Runs inside the try, so a failure while copying transmitter settings drops
					// this device's receiver from the list as well.
					CopyTransmittersToD20Mics(dialog20DeviceProps.Dialog20Transmitter);
                    timp013Dialog20MicrophoneExpList.Add(timp013Dialog20MicrophoneExp);

				    var groupList = new List<Object> { timp013Dialog20MicrophoneExp };
				    if (!_Groups.ContainsKey(dialog20DeviceProps.Name)) {
				        _Groups.Add(dialog20DeviceProps.Name, groupList);
                    }
				}
				catch(Exception e) {
					error = EErrorCodes.PartialConversionFailed;
				}
			}

            // This second pass matches by location and label rather than by config name, because
            // device props are not tied to one configuration.
            if (timp013Dialog20MicrophoneExpList.Count > 0)
            {
                foreach (var deviceProps in dialog20DevicePropsArray)
                {
                    foreach (var room in Kernel.PhysicalRooms )
                    {
                        foreach (var subroom in room.Subrooms)
                        {
                            foreach (var config in subroom.AudioConfigurations )
                            {
                                foreach (var dialogMicrophone in config.DialogMicrophones)
                                {
                                    // A dialog microphone belongs to this device when the first
                                    // two nodes of both locations are equal.
                                    if (dialogMicrophone.LocationID.IDNode[0].Equals(deviceProps.LocationID.IDNode[0]) &&
                                        dialogMicrophone.LocationID.IDNode[1].Equals(deviceProps.LocationID.IDNode[1]))
                                    {
                                        foreach (var d20MicrosKVPList in E2RCommon._DialogMicrophones)
                                        {
                                            foreach (var d20Mic in d20MicrosKVPList.Value)
                                            {
                                                // Microphone objects are found again by label across
                                                // every configuration in _DialogMicrophones, so only
                                                // configurations already parsed can receive the
                                                // device.
                                                if (d20Mic.RmrLabel == dialogMicrophone.ChannelName)
                                                {
                                                    foreach (var t013teltaExp in timp013Dialog20MicrophoneExpList)
                                                    {
                                                        // The receiver is attached only if its RmrLabel
                                                        // equals the device name. That label is not set in
                                                        // this method, so it depends on what the copy step
                                                        // wrote.
                                                        if (t013teltaExp.RmrLabel == deviceProps.Name)
                                                        {
                                                            // Receivers are stored under the same key as the
                                                            // microphone list that matched, and Contains
                                                            // prevents adding the same receiver twice.
                                                            if (!E2RCommon._D20Receivers.ContainsKey(d20MicrosKVPList.Key)) {
                                                            E2RCommon._D20Receivers.Add(d20MicrosKVPList.Key,
                                                                new List<CTIMP013D20Microphone_Exp>());
                                                            }
                                                            if (!E2RCommon._D20Receivers[d20MicrosKVPList.Key].Contains(t013teltaExp))
                                                            {
                                                                E2RCommon._D20Receivers[d20MicrosKVPList.Key].Add(t013teltaExp);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

			return result;
		}

        /// <summary>
        /// Copies each transmitter's settings onto every parsed Dialog 20 microphone whose location
        /// matches the transmitter, across all rooms, subrooms and configurations.
        /// </summary>
        private void CopyTransmittersToD20Mics(CDialog20Transmitter[] dialog20Transmitter)
        {
            foreach (var transmitter in dialog20Transmitter )
            {
                foreach ( var room in Kernel.PhysicalRooms )
                {
                    foreach (var subroom in room.Subrooms)
                    {
                        foreach (var config in subroom.AudioConfigurations)
                        {
                            foreach (var dialogMic in config.DialogMicrophones )
                            {
                                // Besides the first two location nodes, the third node must share
                                // the ObjectID, which ties the transmitter to one specific
                                // microphone slot.
                                if (dialogMic.LocationID.IDNode[0].Equals(transmitter.LocationID.IDNode[0]) &&
                                    dialogMic.LocationID.IDNode[1].Equals(transmitter.LocationID.IDNode[1]) &&
                                    dialogMic.LocationID.IDNode[2].ObjectID == transmitter.LocationID.IDNode[2].ObjectID)
                                {
                                    foreach (var d20MicKVPList in E2RCommon._DialogMicrophones)
                                    {
                                        foreach (var d20Mic in d20MicKVPList.Value )
                                        {
                                            // The microphone object is found by label, so every
                                            // configuration that holds a microphone with this
                                            // channel name gets the same settings.
                                            if ( d20Mic.RmrLabel == dialogMic.ChannelName )
                                            {
                                                d20Mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_TYPE = transmitter.TransmitterType;
                                                d20Mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_CTRL_LOCK_BODYPACK = transmitter.BodyPackTXControlsLock;
                                                d20Mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_CTRL_LOCK_HANDHELD = transmitter.HandheldTXControlsLock;
                                                d20Mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_BUTTON_MODE_BOUNDARY = transmitter.BoundaryButtonMode;
                                                d20Mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_BUTTON_MODE_PODIUM = transmitter.PodiumButtonMode;
                                                d20Mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_POWER_SWITCH_MODE = transmitter.PowerSwitchMode;
                                                d20Mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_POWER = transmitter.TransmitRFPower;
                                                d20Mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_RF_STANDBY_MODE = transmitter.RFStandbyMode;
                                                d20Mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_MUTE_MODE = transmitter.MuteMode;
                                                d20Mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_LED_MODE = transmitter.LEDMode;
                                                // Auto scan is always written as 0, whatever the
                                                // transmitter data holds.
                                                d20Mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_AUTO_SCAN = (byte)0;
                                                d20Mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_LOW_CUT = transmitter.LowCut;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

        }

		/// <summary>
		/// Builds Dialog 20 microphone objects with an up channel keyed by (fwDid, 28, sepn) and
		/// replaces the configuration's list. Later device-props and transmitter passes look these
		/// objects up by label.
		/// </summary>
		private bool ParseDialogMicrophones(String configName, CDialogMicrophone[] microphones, ref EErrorCodes error)
		{
			var result = true;

			 var dialogMicrophoneList = new List<CTIMP013D20Microphone> ();
			foreach (var microphone in microphones) {
				try {
				    var fwDid = EPPT2RoomRCommon.GetFwDidFromModelID(microphone.LocationID.IDNode[0].ObjectID, Kernel);
					var serialNumber = E2RCommon.GetSerialNumberFromParent(microphone.LocationID, this.Kernel);
				    var sepn = E2RCommon.GetSepnFromVTable(microphone.LocationID, serialNumber, Kernel, VTable);

					// Code 28 keeps dialog microphone keys distinct from the beamforming codes 50
					// and 51 on the same device.
					var plinkUp = new Tuple<UInt32, UInt16, UInt16>(fwDid, (UInt16) 28, sepn);

				    if (!_PLinkUpMapping.ContainsKey(plinkUp))
				    {
				        E2RCommon.ThrowNotImplementedException("ParseDialogMicrophones",
				            String.Format("adding plink up {0} with value {1} for {2}", plinkUp, _PlinkUpIndex[fwDid],
				                microphone.ChannelName), LogLevel.Info);
				        _PLinkUpMapping.Add(plinkUp, _PlinkUpIndex[fwDid]++);
				    }

					var timp013DialogMicrophone = new CTIMP013D20Microphone
					{ ID = sepn };
					timp013DialogMicrophone.TIMP013D20MicrophoneEXP.TIMP013D20MicrophoneEXP_EXP_SN = serialNumber;
                    timp013DialogMicrophone.TIMP013D20MicrophoneINPUT_CHANNEL.TIMP013D20MicrophoneINPUT_CHANNEL_INPUT_CHANNEL_NUMBER = MyConvert.ToByte(_PLinkUpMapping[plinkUp]);

					CopyRoomRToEPA(microphone, ref timp013DialogMicrophone, false, serialNumber);
					dialogMicrophoneList.Add(timp013DialogMicrophone);

				    var groupList = new List<Object> { timp013DialogMicrophone };
				    if (!_Groups.ContainsKey(microphone.ChannelName))
				    {
				        _Groups.Add(microphone.ChannelName, groupList);
				    }
                }
                catch (Exception e) {
					error = EErrorCodes.PartialConversionFailed;
				}
			}

			if ( dialogMicrophoneList.Count > 0 ) {
				if ( E2RCommon._DialogMicrophones.ContainsKey(configName) ) {
                    E2RCommon._DialogMicrophones.Remove(configName);
				}
                E2RCommon._DialogMicrophones.Add(configName, dialogMicrophoneList);
			}

			return result;
		}

		/// <summary>
		/// Emits ROOM commands for a room's dividers: one option 12 command per newly assigned
		/// divider with its GPIO pin, plus one option 2 command carrying a bitmask of the dividers
		/// closed by default.
		/// </summary>
		private bool ParseDividers(CDivider[] dividers, UInt32 roomNumber, String roomName)
		{
			CROOMCmd roomCommand;
			var croomList = new List<CROOMCmd>();

			var closedValue = 0;
			foreach ( var divider in dividers ) {
				// The divider position is scaled into a slot number, for example Left 150 gives
				// 150/100/0.5 - 1 = 2, and Left 100 gives 1.
				var index = MyConvert.ToInt32(divider.Left / 100m / 0.5m - 1);
				// A divider ID already in _DividerGPIOAssignment gets no new assignment or option
				// 12 command, but its default-closed bit is still counted below.
				if ( !_DividerGPIOAssignment.ContainsKey(divider.ID) ) {
					foreach ( var pin in Kernel.GPIOPins ) {
						// Only the first GPIO pin whose ModelID matches is used; the break stops
						// the search there.
						if ( pin.ModelID == divider.GPIOPinID ) {
							UInt16 gpioCardType;
							var gpPortNumber = GetSepnFromGpioPin(pin, out gpioCardType);
							var itemValue = new SDivGPIOTable(roomNumber, (UInt32) index, gpioCardType, gpPortNumber);
							_DividerGPIOAssignment.Add(divider.ID, itemValue);
					
							roomCommand = new CROOMCmd();
							roomCommand.ROOM.ROOM_RN = roomNumber;
							roomCommand.ROOM.ROOM_OPT = 12;
							roomCommand.ROOM.ROOM_V1 = String.Format("{0}", index);
							roomCommand.ROOM.ROOM_V1L = roomCommand.ROOM.ROOM_V1.Length;
							// The second value records whether the divider opens on a high GPIO
							// level, "1" or "0".
							roomCommand.ROOM.ROOM_V2 = divider.DividerOpenOnHigh ? "1" : "0";
							roomCommand.ROOM.ROOM_V2L = roomCommand.ROOM.ROOM_V2.Length;
							croomList.Add(roomCommand);
							break;
						}
					}
				}

				if ( divider.DefaultClosed ) {
					// Each default-closed divider sets bit index-1. For example, closed dividers
					// at slots 1 and 2 give 1 + 2 = 3, and slots 4 and 5 give 8 + 16 = 24.
					closedValue += 1 << (index - 1);
				}
			}
			
			roomCommand = new CROOMCmd();
			roomCommand.ROOM.ROOM_RN = roomNumber;
			roomCommand.ROOM.ROOM_OPT = 2;
			// The mask is written in hex, so 24 is sent as "18". With no closed dividers the value
			// is "0".
			roomCommand.ROOM.ROOM_V1 = EPPT2RoomRCommon.MyFormat("{0:X}", closedValue);
			roomCommand.ROOM.ROOM_V1L = roomCommand.ROOM.ROOM_V1.Length;
			croomList.Add(roomCommand);

			if ( croomList.Count > 0 ) {
				// Commands are appended to an existing room entry, so calling this twice for one
				// room name keeps both sets.
				if ( _RoomProperties.ContainsKey(roomName) ) {
					foreach ( var property in croomList ) {
						_RoomProperties[roomName].Add(property);
					}
				}
				else {
					_RoomProperties.Add(roomName, croomList);
				}
			}

			return true;
		}

		/// <summary>
		/// Sorts event actions by type into GPIO and timer lists and stores each non-empty list
		/// under configName.
		/// </summary>
		private bool ParseEventActions(String configName, CEventAction[] eventActions, ref EErrorCodes error)
		{
			var result = true;

			var gpioLogicInputActions = new List<CEventAction>();
			var gpioOpenControllerActions = new List<CEventAction>();
			var gpioPoweredLogicActions = new List<CEventAction>();
			var timerActions = new List<CEventAction>();

			foreach ( var eventAction in eventActions ) {
				try {
					switch ( (EEventType) eventAction.EventType ) {
						case EEventType.Contact:
						case EEventType.ControlCommand:
							// Contact and control-command actions are routed by which GPIO maps
							// contain their EventID; one action can land in several lists, or in
							// none.
							if ( this._GpioLogicInput.ContainsKey(eventAction.EventID) ) {
								gpioLogicInputActions.Add(eventAction);
							}
					
							if ( this._GpioOpenCollectorOutput.ContainsKey(eventAction.EventID) ) {
								gpioOpenControllerActions.Add(eventAction);
							}

							if ( this._GpioPoweredLogicOutput.ContainsKey(eventAction.EventID)) {
								gpioPoweredLogicActions.Add(eventAction);
							}
							break;
						// Conditional triggers, programmer-defined actions and any type not listed
						// here are not stored.
						case EEventType.Trigger:
							timerActions.Add(eventAction);
							break;
						case EEventType.TriggerConditional:
							break;
						case EEventType.ProgrammerDefined:
							break;
					}
				}
				catch ( Exception e ) {
					error = EErrorCodes.PartialConversionFailed;
				}
			}

			if ( gpioLogicInputActions.Count > 0 ) {
				_GpioLogicInputActions.Add(configName, gpioLogicInputActions);
			}
			
			if ( gpioOpenControllerActions.Count > 0 ) {
				_GpioOpenControllerActions.Add(configName, gpioOpenControllerActions);
			}
			
			if ( gpioPoweredLogicActions.Count > 0 ) {
				_GpioPoweredLogicActions.Add(configName, gpioPoweredLogicActions);
			}

			if ( timerActions.Count > 0 ) {
				_TimerActions.Add(configName, timerActions);
			}

			return result;
		}



		/// <summary>
		/// Converts faders, gives each a GLink index keyed by type 10 and its converted ID, and
		/// replaces the configuration's fader list.
		/// </summary>
		private bool ParseFaders(String configName, CFader[] faders, ref EErrorCodes error)
		{
			var result = true;

			var timp013FaderList = new List<CTIMP013Fader>();
			foreach ( var fader in faders ) {
				try {
					var timp013Fader = new CTIMP013Fader();
					CopyRoomRToEPA(fader, ref timp013Fader);
					timp013FaderList.Add(timp013Fader);

					// The GLink key is built from the ID set during the copy, so it must come
					// after the copy call.
					var glink = new Tuple<UInt16, UInt32>((UInt16) 10, timp013Fader.ID);
				    if (!_GLinkAssignmentMapping.ContainsKey(glink))
				    {
				        E2RCommon.ThrowNotImplementedException("ParseFaders",
				            String.Format("adding glink {0} for {1}", this._GLinkIndex, fader.ChannelName), LogLevel.Info);
				        _GLinkAssignmentMapping.Add(glink, _GLinkIndex++);
				    }

				    var groupList = new List<Object> { timp013Fader };
				    if (!_Groups.ContainsKey(fader.ChannelName))
				    {
				        _Groups.Add(fader.ChannelName, groupList);
				    }
                }
                catch(Exception e) {
					error = EErrorCodes.PartialConversionFailed;
				}
			}

			if ( timp013FaderList.Count > 0 ) {
                if (E2RCommon._Faders.ContainsKey(configName)) E2RCommon._Faders.Remove(configName);
                E2RCommon._Faders.Add(configName, timp013FaderList);
			}

			return result;
		}
	}
}

/*
 * Builds one sorted, comma-separated table of channel and device allocations and writes it to a
 * text file. It walks many keyed collections on E2RCommon and three lists held by this instance.
 * For each element it makes a six-field row: numeric type code, element ID, RmrLabel, a serial
 * number or empty string, room number and partition name. Keyed groups whose key is absent from
 * the preset/partition map are skipped, except user agents; the three instance-held GPIO lists
 * have no key at all. The rows are sorted, then written through CreateFile, WriteToFile and
 * FinishFile, and success or failure comes back as a bool plus the ref error code.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace RenroNor
{
	public partial class RoomRConverter
	{
		/// <summary>
		/// Returns the result of FinishFile when CreateFile yields a stream, or false with error
		/// set to FileCreationFailed when it yields null. On the success path this method never
		/// assigns error itself; any value it ends with there comes from FinishFile. All rows are
		/// gathered and sorted before the file is created, so nothing is written until every
		/// collection has been read.
		/// </summary>
		private bool WriteGlobalAllocationTableToFile(ref EPAT2RoomR.EErrorCodes error)
		{
			// Holds the return value; it is assigned on both branches of the file check at the
			// end, so it is always set before the return.
			bool flag;
			// Scratch tuples shared by every loop below. Each element first fills typeAndId and
			// labelAndRoom, and then both are flattened into one six-field row. After the loops
			// they hold only the last element's values and are not read again.
			Tuple<ushort, uint> typeAndId;
			Tuple<string, string, uint, string> labelAndRoom;
			// One row per element: type code, ID, label, serial number or empty string, room
			// number, partition name. This field order is also the sort order and the column order
			// of the written file.
			List<Tuple<ushort, uint, string, string, uint, string>> tuples = new List<Tuple<ushort, uint, string, string, uint, string>>();
			// Map keyed by the same strings that key the E2RCommon collections. A keyed group is
			// written only when its key is present here, and Item2 of the matching entry supplies
			// the partition name for every row of that group.
			Dictionary<string, Tuple<uint, string>> presetsAndPartitions = this.GetPresetsAndPartitions();

			// Microphones, type code 1. Each keyed block below follows the same steps: skip a
			// group whose key is missing from the map, then add one row per element of its list.
			// The order of these blocks does not set the output order, because the rows are sorted
			// before writing.
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013Microphone>> entry in E2RCommon._Microphones)
			{
				// A key absent from the map drops its whole list without a row or an error. With
				// an empty map every keyed group except the user agents is dropped, and the table
				// then holds only user agent and GPIO rows.
				if (!presetsAndPartitions.ContainsKey(entry.Key))
				{
					continue;
				}

				// An empty list adds no rows, even when its key is in the map.
				foreach (DaldaVan.CTIMP013Microphone channel in entry.Value)
				{
					// The room number comes from GetRoomNumber, which is given only the map and
					// the group key and nothing from the channel. It is fetched again for each
					// element of the same group.
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, entry.Key);
					// The ContainsKey check above ensures the key exists, so this indexer does not
					// throw KeyNotFoundException.
					string partitionName = presetsAndPartitions[entry.Key].Item2;
					// The literal type code is cast to ushort to match the first tuple field. It
					// becomes the first column and the primary sort key.
					typeAndId = new Tuple<ushort, uint>((ushort)1, channel.ID);
					// Microphone rows put an empty string in the serial column, unlike the device
					// types further down that read a unit or expander serial.
					labelAndRoom = new Tuple<string, string, uint, string>(channel.RmrLabel, string.Empty, roomNumber, partitionName);
					// Flattens the two scratch tuples into one row. Example: ID 5, label "Mic A",
					// room 2 and partition "P1" give (1, 5, "Mic A", "", 2, "P1").
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// Huddle inputs, type code 2. These follow the same keyed pattern and leave the serial
			// column empty.
			foreach (KeyValuePair<string, List<DaldaVan.CHUD001Input_Line>> huddleInput in E2RCommon._HuddleInputs)
			{
				if (!presetsAndPartitions.ContainsKey(huddleInput.Key))
				{
					continue;
				}
				foreach (DaldaVan.CHUD001Input_Line channel in huddleInput.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, huddleInput.Key);
					string partitionName = presetsAndPartitions[huddleInput.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)2, channel.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(channel.RmrLabel, string.Empty, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// Telco receive channels, type code 3, with an empty serial column.
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013Telco_Rx>> telcoRx in E2RCommon._TelcoRxs)
			{
				if (!presetsAndPartitions.ContainsKey(telcoRx.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013Telco_Rx channel in telcoRx.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, telcoRx.Key);
					string partitionName = presetsAndPartitions[telcoRx.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)3, channel.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(channel.RmrLabel, string.Empty, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// Telco transmit channels, type code 4, with an empty serial column.
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013Telco_Tx>> telcoTx in E2RCommon._TelcoTxs)
			{
				if (!presetsAndPartitions.ContainsKey(telcoTx.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013Telco_Tx channel in telcoTx.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, telcoTx.Key);
					string partitionName = presetsAndPartitions[telcoTx.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)4, channel.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(channel.RmrLabel, string.Empty, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// VoIP receive channels, type code 5, with an empty serial column.
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP014VoIP_Rx>> voipRx in E2RCommon._VoipRxs)
			{
				if (!presetsAndPartitions.ContainsKey(voipRx.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP014VoIP_Rx channel in voipRx.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, voipRx.Key);
					string partitionName = presetsAndPartitions[voipRx.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)5, channel.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(channel.RmrLabel, string.Empty, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// VoIP transmit channels, type code 6, with an empty serial column.
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP014VoIP_Tx>> voipTx in E2RCommon._VoipTxs)
			{
				if (!presetsAndPartitions.ContainsKey(voipTx.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP014VoIP_Tx channel in voipTx.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, voipTx.Key);
					string partitionName = presetsAndPartitions[voipTx.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)6, channel.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(channel.RmrLabel, string.Empty, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// Output lines, type code 7, with an empty serial column.
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013Output_Line>> output in E2RCommon._Outputs)
			{
				if (!presetsAndPartitions.ContainsKey(output.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013Output_Line channel in output.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, output.Key);
					string partitionName = presetsAndPartitions[output.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)7, channel.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(channel.RmrLabel, string.Empty, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// Speakers, type code 8. The loop variable is named after the element type, but the
			// steps are the same as in the other keyed blocks.
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP017Speaker>> speaker in E2RCommon._Speakers)
			{
				if (!presetsAndPartitions.ContainsKey(speaker.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP017Speaker cTIMP017Speaker in speaker.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, speaker.Key);
					string partitionName = presetsAndPartitions[speaker.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)8, cTIMP017Speaker.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(cTIMP017Speaker.RmrLabel, string.Empty, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// Processing blocks, type code 9, with an empty serial column.
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013Processing>> procBlock in E2RCommon._ProcBlocks)
			{
				if (!presetsAndPartitions.ContainsKey(procBlock.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013Processing channel in procBlock.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, procBlock.Key);
					string partitionName = presetsAndPartitions[procBlock.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)9, channel.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(channel.RmrLabel, string.Empty, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// Faders, type code 10. Codes 11 and 12 are not produced anywhere in this method, so
			// the next block jumps to 13.
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013Fader>> fader in E2RCommon._Faders)
			{
				if (!presetsAndPartitions.ContainsKey(fader.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013Fader channel in fader.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, fader.Key);
					string partitionName = presetsAndPartitions[fader.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)10, channel.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(channel.RmrLabel, string.Empty, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// Beamforming microphones, type code 13. This is the first block that fills the serial
			// column.
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013Beamforming_Mic>> beamFormingMicrophone in E2RCommon._BeamFormingMicrophones)
			{
				if (!presetsAndPartitions.ContainsKey(beamFormingMicrophone.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013Beamforming_Mic channel in beamFormingMicrophone.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, beamFormingMicrophone.Key);
					string partitionName = presetsAndPartitions[beamFormingMicrophone.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)13, channel.ID);
					// The serial comes from UNIT_SN on the element's TIMP013Beamforming_MicUNIT,
					// which is read directly. Every element in these lists must therefore have
					// that object set, or a NullReferenceException stops the whole table before
					// the file is created.
					labelAndRoom = new Tuple<string, string, uint, string>(channel.RmrLabel, channel.TIMP013Beamforming_MicUNIT.UNIT_SN, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// USB receive channels, type code 14, with an empty serial column.
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013USB_Rx>> usbRx in E2RCommon._UsbRxs)
			{
				if (!presetsAndPartitions.ContainsKey(usbRx.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013USB_Rx channel in usbRx.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, usbRx.Key);
					string partitionName = presetsAndPartitions[usbRx.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)14, channel.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(channel.RmrLabel, string.Empty, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// USB transmit channels, type code 15, with an empty serial column.
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013USB_Tx>> usbTx in E2RCommon._UsbTxs)
			{
				if (!presetsAndPartitions.ContainsKey(usbTx.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013USB_Tx channel in usbTx.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, usbTx.Key);
					string partitionName = presetsAndPartitions[usbTx.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)15, channel.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(channel.RmrLabel, string.Empty, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// Virtual references, type code 16. Codes 17 to 19 are not produced here.
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013Virtual_Reference>> virtualRef in E2RCommon._VirtualRefs)
			{
				if (!presetsAndPartitions.ContainsKey(virtualRef.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013Virtual_Reference channel in virtualRef.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, virtualRef.Key);
					string partitionName = presetsAndPartitions[virtualRef.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)16, channel.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(channel.RmrLabel, string.Empty, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// User agents, type code 20, differ from the other keyed groups because there is no
			// ContainsKey check. Every group is included whatever the map holds, and the room
			// number for a key missing from the map is decided entirely by GetRoomNumber.
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP014User_Agent>> userAgent in E2RCommon._UserAgents)
			{
				foreach (DaldaVan.CTIMP014User_Agent cTIMP014UserAgent in userAgent.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, userAgent.Key);
					// The partition column is always empty for user agents; the map's partition
					// name is never read for them, even when the key is present.
					string empty = string.Empty;
					typeAndId = new Tuple<ushort, uint>((ushort)20, cTIMP014UserAgent.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(cTIMP014UserAgent.RmrLabel, string.Empty, roomNumber, empty);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// GPIOs, type code 21, come from this instance's _GPIOs list rather than a keyed
			// E2RCommon collection. There is no group key, no map lookup and no skipping, so every
			// entry gets a row.
			foreach (DaldaVan.CTIMP013GPIO gPIO in this._GPIOs)
			{
				typeAndId = new Tuple<ushort, uint>((ushort)21, gPIO.ID);
				// The room is fixed at 0 and both the serial and partition are empty. GPIO rows
				// therefore differ only by ID and label, and they sort by ID.
				labelAndRoom = new Tuple<string, string, uint, string>(gPIO.RmrLabel, string.Empty, 0, string.Empty);
				tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
			}
			// SR microphones, type code 24. Codes 22 and 23 are not produced here.
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP018SRMicrophone>> sRMicrophone in E2RCommon._SRMicrophones)
			{
				if (!presetsAndPartitions.ContainsKey(sRMicrophone.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP018SRMicrophone channel in sRMicrophone.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, sRMicrophone.Key);
					string partitionName = presetsAndPartitions[sRMicrophone.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)24, channel.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(channel.RmrLabel, string.Empty, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// Dante receive channels, type code 25, with an empty serial column.
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013Dante_Rx>> danteRx in E2RCommon._DanteRxs)
			{
				if (!presetsAndPartitions.ContainsKey(danteRx.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013Dante_Rx channel in danteRx.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, danteRx.Key);
					string partitionName = presetsAndPartitions[danteRx.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)25, channel.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(channel.RmrLabel, string.Empty, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// Dante transmit channels, type code 26, with an empty serial column.
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013Dante_Tx>> danteTx in E2RCommon._DanteTxs)
			{
				if (!presetsAndPartitions.ContainsKey(danteTx.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013Dante_Tx channel in danteTx.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, danteTx.Key);
					string partitionName = presetsAndPartitions[danteTx.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)26, channel.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(channel.RmrLabel, string.Empty, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// D20 microphones, type code 28. Code 27 is not produced here.
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013D20Microphone>> dialogMicrophone in E2RCommon._DialogMicrophones)
			{
				if (!presetsAndPartitions.ContainsKey(dialogMicrophone.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013D20Microphone channel in dialogMicrophone.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, dialogMicrophone.Key);
					string partitionName = presetsAndPartitions[dialogMicrophone.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)28, channel.ID);
					// The serial comes from TIMP013D20MicrophoneUNIT_UNIT_SN on the element's UNIT
					// object, which must be set for every element.
					labelAndRoom = new Tuple<string, string, uint, string>(channel.RmrLabel, channel.TIMP013D20MicrophoneUNIT.TIMP013D20MicrophoneUNIT_UNIT_SN, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// USB expander receive channels, type code 29. The serial is read from the expander
			// object attached to each element.
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013USB_Exp_Rx>> usbExpRx in E2RCommon._UsbExpRxs)
			{
				if (!presetsAndPartitions.ContainsKey(usbExpRx.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013USB_Exp_Rx channel in usbExpRx.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, usbExpRx.Key);
					string partitionName = presetsAndPartitions[usbExpRx.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)29, channel.ID);
					// These rows carry the expander's EXP_SN, not a unit serial, so channels on
					// the same expander share one serial value.
					labelAndRoom = new Tuple<string, string, uint, string>(channel.RmrLabel, channel.TIMP013USB_Exp_RxEXP.TIMP013USB_Exp_RxEXP_EXP_SN, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// USB expander transmit channels, type code 30, with the serial read from the attached
			// expander object in the same way as code 29.
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013USB_Exp_Tx>> usbExpTx in E2RCommon._UsbExpTxs)
			{
				if (!presetsAndPartitions.ContainsKey(usbExpTx.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013USB_Exp_Tx channel in usbExpTx.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, usbExpTx.Key);
					string partitionName = presetsAndPartitions[usbExpTx.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)30, channel.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(channel.RmrLabel, channel.TIMP013USB_Exp_TxEXP.TIMP013USB_Exp_TxEXP_EXP_SN, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// GPIO expander inputs, type code 31, come from an instance list like the plain GPIOs.
			// The room is 0 and the partition is empty, but unlike code 21 the serial column is
			// filled from the expander object.
			foreach (DaldaVan.CTIMP013GPIO_Exp_Input _GPIOExpInput in this._GPIOExpInputs)
			{
				typeAndId = new Tuple<ushort, uint>((ushort)31, _GPIOExpInput.ID);
				labelAndRoom = new Tuple<string, string, uint, string>(_GPIOExpInput.RmrLabel, _GPIOExpInput.TIMP013GPIO_Exp_InputEXP.TIMP013GPIO_Exp_InputEXP_EXP_SN, 0, string.Empty);
				tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
			}
			// GPIO expander outputs, type code 32, handled exactly like the inputs: instance list,
			// room 0, empty partition, expander serial.
			foreach (DaldaVan.CTIMP013GPIO_Exp_Output _GPIOExpOutput in this._GPIOExpOutputs)
			{
				typeAndId = new Tuple<ushort, uint>((ushort)32, _GPIOExpOutput.ID);
				labelAndRoom = new Tuple<string, string, uint, string>(_GPIOExpOutput.RmrLabel, _GPIOExpOutput.TIMP013GPIO_Exp_OutputEXP.TIMP013GPIO_Exp_OutputEXP_EXP_SN, 0, string.Empty);
				tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
			}
			// D20 receivers, type code 33. The list elements are CTIMP013D20Microphone_Exp, and
			// the serial comes from their UNIT object.
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013D20Microphone_Exp>> d20Receiver in E2RCommon._D20Receivers)
			{
				if (!presetsAndPartitions.ContainsKey(d20Receiver.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013D20Microphone_Exp cTIMP013D20MicrophoneExp in d20Receiver.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, d20Receiver.Key);
					string partitionName = presetsAndPartitions[d20Receiver.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)33, cTIMP013D20MicrophoneExp.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(cTIMP013D20MicrophoneExp.RmrLabel, cTIMP013D20MicrophoneExp.TIMP013D20Microphone_ExpUNIT.TIMP013D20Microphone_ExpUNIT_UNIT_SN, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// USB devices, type code 34. The serial comes from the element's UNIT object.
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013USB_Exp>> usbDevice in E2RCommon._USBDevices)
			{
				if (!presetsAndPartitions.ContainsKey(usbDevice.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013USB_Exp cTIMP013UsbExp in usbDevice.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, usbDevice.Key);
					string partitionName = presetsAndPartitions[usbDevice.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)34, cTIMP013UsbExp.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(cTIMP013UsbExp.RmrLabel, cTIMP013UsbExp.TIMP013USB_ExpUNIT.TIMP013USB_ExpUNIT_UNIT_SN, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// GPIO devices, type code 35. Unlike the instance-held GPIO lists, these are keyed, so
			// they are filtered by the map and get a real room number and partition.
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013GPIO_Exp>> gPIODevice in E2RCommon._GPIODevices)
			{
				if (!presetsAndPartitions.ContainsKey(gPIODevice.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013GPIO_Exp cTIMP013GPIOExp in gPIODevice.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, gPIODevice.Key);
					string partitionName = presetsAndPartitions[gPIODevice.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)35, cTIMP013GPIOExp.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(cTIMP013GPIOExp.RmrLabel, cTIMP013GPIOExp.TIMP013GPIO_ExpUNIT.TIMP013GPIO_ExpUNIT_UNIT_SN, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// Huddle aux receive, type code 36. The elements are CHUD001Mobile_Rx, and the serial
			// column is empty.
			foreach (KeyValuePair<string, List<DaldaVan.CHUD001Mobile_Rx>> huddleAuxRx in E2RCommon._HuddleAuxRxs)
			{
				if (!presetsAndPartitions.ContainsKey(huddleAuxRx.Key))
				{
					continue;
				}
				foreach (DaldaVan.CHUD001Mobile_Rx channel in huddleAuxRx.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, huddleAuxRx.Key);
					string partitionName = presetsAndPartitions[huddleAuxRx.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)36, channel.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(channel.RmrLabel, string.Empty, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// Huddle aux transmit, type code 37. The elements are CHUD001Mobile_Tx, and the serial
			// column is empty.
			foreach (KeyValuePair<string, List<DaldaVan.CHUD001Mobile_Tx>> huddleAuxTx in E2RCommon._HuddleAuxTxs)
			{
				if (!presetsAndPartitions.ContainsKey(huddleAuxTx.Key))
				{
					continue;
				}
				foreach (DaldaVan.CHUD001Mobile_Tx channel in huddleAuxTx.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, huddleAuxTx.Key);
					string partitionName = presetsAndPartitions[huddleAuxTx.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)37, channel.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(channel.RmrLabel, string.Empty, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// Huddle microphones, type code 38, with an empty serial column.
			foreach (KeyValuePair<string, List<DaldaVan.CHUD001HMicrophone>> huddleMic in E2RCommon._HuddleMics)
			{
				if (!presetsAndPartitions.ContainsKey(huddleMic.Key))
				{
					continue;
				}
				foreach (DaldaVan.CHUD001HMicrophone cHUD001HMicrophone in huddleMic.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, huddleMic.Key);
					string partitionName = presetsAndPartitions[huddleMic.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)38, cHUD001HMicrophone.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(cHUD001HMicrophone.RmrLabel, string.Empty, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// Huddle processing blocks, type code 39, with an empty serial column.
			foreach (KeyValuePair<string, List<DaldaVan.CHUD001HProcessing>> huddleProc in E2RCommon._HuddleProcs)
			{
				if (!presetsAndPartitions.ContainsKey(huddleProc.Key))
				{
					continue;
				}
				foreach (DaldaVan.CHUD001HProcessing huddleProcessing in huddleProc.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, huddleProc.Key);
					string partitionName = presetsAndPartitions[huddleProc.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)39, huddleProcessing.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(huddleProcessing.RmrLabel, string.Empty, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// Huddle output lines, type code 40, with an empty serial column.
			foreach (KeyValuePair<string, List<DaldaVan.CHUD001HOutput_Line>> huddleOuts in E2RCommon._HuddleOuts)
			{
				if (!presetsAndPartitions.ContainsKey(huddleOuts.Key))
				{
					continue;
				}
				foreach (DaldaVan.CHUD001HOutput_Line huddleOut in huddleOuts.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, huddleOuts.Key);
					string partitionName = presetsAndPartitions[huddleOuts.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)40, huddleOut.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(huddleOut.RmrLabel, string.Empty, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// Huddle speakers, type code 41, with an empty serial column.
			foreach (KeyValuePair<string, List<DaldaVan.CHUD001HSpeaker>> huddleSpeaker in E2RCommon._HuddleSpeakers)
			{
				if (!presetsAndPartitions.ContainsKey(huddleSpeaker.Key))
				{
					continue;
				}
				foreach (DaldaVan.CHUD001HSpeaker cHUD001HSpeaker in huddleSpeaker.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, huddleSpeaker.Key);
					string partitionName = presetsAndPartitions[huddleSpeaker.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)41, cHUD001HSpeaker.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(cHUD001HSpeaker.RmrLabel, string.Empty, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// Bluetooth expander receive channels, type code 42. The serial is read from the
			// element's EXP object.
			foreach (KeyValuePair<string, List<DaldaVan.CHUD001Bluetooth_Exp_Rx>> bluetoothRx in E2RCommon._BluetoothRxs)
			{
				if (!presetsAndPartitions.ContainsKey(bluetoothRx.Key))
				{
					continue;
				}
				foreach (DaldaVan.CHUD001Bluetooth_Exp_Rx channel in bluetoothRx.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, bluetoothRx.Key);
					string partitionName = presetsAndPartitions[bluetoothRx.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)42, channel.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(channel.RmrLabel, channel.HUD001Bluetooth_Exp_RxEXP.HUD001Bluetooth_Exp_RxEXP_EXP_SN, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// Bluetooth expander transmit channels, type code 43. The serial is read from the
			// element's EXP object.
			foreach (KeyValuePair<string, List<DaldaVan.CHUD001Bluetooth_Exp_Tx>> bluetoothTx in E2RCommon._BluetoothTxs)
			{
				if (!presetsAndPartitions.ContainsKey(bluetoothTx.Key))
				{
					continue;
				}
				foreach (DaldaVan.CHUD001Bluetooth_Exp_Tx channel in bluetoothTx.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, bluetoothTx.Key);
					string partitionName = presetsAndPartitions[bluetoothTx.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)43, channel.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(channel.RmrLabel, channel.HUD001Bluetooth_Exp_TxEXP.HUD001Bluetooth_Exp_TxEXP_EXP_SN, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// Bluetooth expanders themselves, type code 44. The serial comes from their EXP
			// object.
			foreach (KeyValuePair<string, List<DaldaVan.CHUD001Bluetooth_Exp>> bluetoothExp in E2RCommon._BluetoothExps)
			{
				if (!presetsAndPartitions.ContainsKey(bluetoothExp.Key))
				{
					continue;
				}
				foreach (DaldaVan.CHUD001Bluetooth_Exp cHUD001BluetoothExp in bluetoothExp.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, bluetoothExp.Key);
					string partitionName = presetsAndPartitions[bluetoothExp.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)44, cHUD001BluetoothExp.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(cHUD001BluetoothExp.RmrLabel, cHUD001BluetoothExp.HUD001Bluetooth_ExpEXP.HUD001Bluetooth_ExpEXP_EXP_SN, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// CT beamforming microphones, type code 45. The serial comes from the element's UNIT
			// object.
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013CT_Beamforming_Mic>> cTBeamFormingMicrophone in E2RCommon._CTBeamFormingMicrophones)
			{
				if (!presetsAndPartitions.ContainsKey(cTBeamFormingMicrophone.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013CT_Beamforming_Mic channel in cTBeamFormingMicrophone.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, cTBeamFormingMicrophone.Key);
					string partitionName = presetsAndPartitions[cTBeamFormingMicrophone.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)45, channel.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(channel.RmrLabel, channel.TIMP013CT_Beamforming_MicUNIT.TIMP013CT_Beamforming_MicUNIT_UNIT_SN, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// CT beamforming speakers, type code 47. Code 46 is not produced here, and the serial
			// is taken from an EXP object rather than a UNIT object.
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013CT_Beamforming_Speaker>> cTSpeaker in E2RCommon._CTSpeakers)
			{
				if (!presetsAndPartitions.ContainsKey(cTSpeaker.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013CT_Beamforming_Speaker cTIMP013CTBeamformingSpeaker in cTSpeaker.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, cTSpeaker.Key);
					string partitionName = presetsAndPartitions[cTSpeaker.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)47, cTIMP013CTBeamformingSpeaker.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(cTIMP013CTBeamformingSpeaker.RmrLabel, cTIMP013CTBeamformingSpeaker.TIMP013CT_Beamforming_SpeakerEXP.TIMP013CT_Beamforming_SpeakerEXP_EXP_SN, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// Bma360 microphones, type code 48. The serial comes from the UNIT object.
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013Bma360_Mic>> cT2BeamFormingMicrophone in E2RCommon._CT2BeamFormingMicrophones)
			{
				if (!presetsAndPartitions.ContainsKey(cT2BeamFormingMicrophone.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013Bma360_Mic channel in cT2BeamFormingMicrophone.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, cT2BeamFormingMicrophone.Key);
					string partitionName = presetsAndPartitions[cT2BeamFormingMicrophone.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)48, channel.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(channel.RmrLabel, channel.TIMP013Bma360_MicUNIT.TIMP013Bma360_MicUNIT_UNIT_SN, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// Bma360 speakers, type code 49. The serial comes from the EXP object.
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013Bma360_Speaker>> cT2Speaker in E2RCommon._CT2Speakers)
			{
				if (!presetsAndPartitions.ContainsKey(cT2Speaker.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013Bma360_Speaker cTIMP013Bma360Speaker in cT2Speaker.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, cT2Speaker.Key);
					string partitionName = presetsAndPartitions[cT2Speaker.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)49, cTIMP013Bma360Speaker.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(cTIMP013Bma360Speaker.RmrLabel, cTIMP013Bma360Speaker.TIMP013Bma360_SpeakerEXP.TIMP013Bma360_SpeakerEXP_EXP_SN, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// CTH beamforming microphones, type code 50. The serial comes from the UNIT object.
			foreach (KeyValuePair<string, List<DaldaVan.CHUD001CTH_Beamforming_Mic>> cTHBeamFormingMicrophone in E2RCommon._CTHBeamFormingMicrophones)
			{
				if (!presetsAndPartitions.ContainsKey(cTHBeamFormingMicrophone.Key))
				{
					continue;
				}
				foreach (DaldaVan.CHUD001CTH_Beamforming_Mic channel in cTHBeamFormingMicrophone.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, cTHBeamFormingMicrophone.Key);
					string partitionName = presetsAndPartitions[cTHBeamFormingMicrophone.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)50, channel.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(channel.RmrLabel, channel.HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_SN, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// CTH beamforming speakers, type code 51. The serial comes from the EXP object.
			foreach (KeyValuePair<string, List<DaldaVan.CHUD001CTH_Beamforming_Speaker>> cTHSpeaker in E2RCommon._CTHSpeakers)
			{
				if (!presetsAndPartitions.ContainsKey(cTHSpeaker.Key))
				{
					continue;
				}
				foreach (DaldaVan.CHUD001CTH_Beamforming_Speaker cHUD001CTHBeamformingSpeaker in cTHSpeaker.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, cTHSpeaker.Key);
					string partitionName = presetsAndPartitions[cTHSpeaker.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)51, cHUD001CTHBeamformingSpeaker.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(cHUD001CTHBeamformingSpeaker.RmrLabel, cHUD001CTHBeamformingSpeaker.HUD001CTH_Beamforming_SpeakerEXP.HUD001CTH_Beamforming_SpeakerEXP_EXP_SN, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// Bma360 voice lift, type code 52. This is the last collection read, and the serial
			// comes from its EXP object.
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013Bma360_Voice_Lift>> cT2SoundReinforcement in E2RCommon._CT2SoundReinforcements)
			{
				if (!presetsAndPartitions.ContainsKey(cT2SoundReinforcement.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013Bma360_Voice_Lift channel in cT2SoundReinforcement.Value)
				{
					uint roomNumber = this.GetRoomNumber(presetsAndPartitions, cT2SoundReinforcement.Key);
					string partitionName = presetsAndPartitions[cT2SoundReinforcement.Key].Item2;
					typeAndId = new Tuple<ushort, uint>((ushort)52, channel.ID);
					labelAndRoom = new Tuple<string, string, uint, string>(channel.RmrLabel, channel.TIMP013Bma360_Voice_LiftEXP.TIMP013Bma360_Voice_LiftEXP_EXP_SN, roomNumber, partitionName);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(typeAndId.Item1, typeAndId.Item2, labelAndRoom.Item1, labelAndRoom.Item2, labelAndRoom.Item3, labelAndRoom.Item4));
				}
			}
			// The default Tuple comparison orders rows field by field: type code, then ID, then
			// label, serial, room and partition. For example, (1, 7, ...) precedes (2, 3, ...),
			// and (1, 3, ...) precedes (1, 7, ...). Rows with equal fields stay in the list, so
			// duplicates are written once each.
			tuples.Sort();
			// Opens the output file with the .txt extension, passing the header, table start and
			// table header values. A null return is treated as failure below.
			FileStream streamWriter = this.CreateFile(_GlobalAllocationFileName, ".txt", _GlobalAllocationHeader, _GlobalAllocationTableStart, _GlobalAllocationTableHeader);
			// Only a non-null stream leads to writing rows. Otherwise no rows are written and
			// FinishFile is not called.
			if (streamWriter != null)
			{
				// Rows go out in sorted order, one line each.
				foreach (Tuple<ushort, uint, string, string, uint, string> row in tuples)
				{
					// Six comma-joined fields and a newline. Example: (1, 5, "Mic A", "", 2, "P1")
					// becomes "1,5,Mic A,,2,P1", where the empty serial shows as two adjacent
					// commas.
					string str = string.Format("{0},{1},{2},{3},{4},{5}{6}", new object[] { row.Item1, row.Item2, row.Item3, row.Item4, row.Item5, row.Item6, Environment.NewLine });
					// Each row is written on its own, with the same false argument every time.
					this.WriteToFile(streamWriter, str, false);
				}
				// FinishFile receives the end value and the ref error, and its result becomes this
				// method's return value.
				flag = this.FinishFile(streamWriter, _GlovalAllocationTableEnd, ref error);
			}
			else
			{
				// The CreateFile failure path returns false and sets FileCreationFailed, so
				// callers can tell this case apart from a FinishFile failure.
				flag = false;
				error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
			}
			// Returns true only when a stream was created and FinishFile reported success.
			return flag;
		}
	}

}

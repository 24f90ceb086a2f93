using System;
using System.Collections.Generic;
using System.IO;

namespace RenroNor
{
	public partial class RoomRConverter
	{
		/// <summary>
		/// Collects one row per device channel or expansion unit, sorts the rows and writes them as
		/// comma-separated lines between the header and the end marker of the global allocation
		/// table file. Returns false and sets error to FileCreationFailed when the file cannot be
		/// created; otherwise returns the result of FinishFile.
		/// </summary>
		private bool WriteGlobalAllocationTableToFile(ref EPAT2RoomR.EErrorCodes error)
		{
			bool flag;
			// Scratch pairs reused for every row: the first holds the type code and ID, the second
			// holds the label, serial, room number and partition. Both are copied into a six-field
			// row.
			Tuple<ushort, uint> tuple;
			Tuple<string, string, uint, string> tuple1;
			// Row layout is (type code, ID, label, serial number, room number, partition name).
			// The serial number is empty for types without a unit or expansion serial.
			List<Tuple<ushort, uint, string, string, uint, string>> tuples = new List<Tuple<ushort, uint, string, string, uint, string>>();
			// Only keys present in this map are written for most device kinds. Each ContainsKey
			// check also keeps the indexer lookups below from throwing.
			Dictionary<string, Tuple<uint, string>> presetsAndPartitions = this.GetPresetsAndPartitions();

			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013Microphone>> entry in E2RCommon._Microphones)
			{
				// Skipping unknown keys before the inner loop means a key with no preset or
				// partition contributes no rows at all.
				if (!presetsAndPartitions.ContainsKey(entry.Key))
				{
					continue;
				}

				foreach (DaldaVan.CTIMP013Microphone entry1 in entry.Value)
				{
					// Room number and partition depend only on the key, yet they are read again
					// for each item. Each row of the same key gets the same values.
					uint iD = this.GetRoomNumber(presetsAndPartitions, entry.Key);
					string item2 = presetsAndPartitions[entry.Key].Item2;
					// Type code 1 marks microphones. Every block below uses its own fixed code,
					// and the sort later groups the rows by this code.
					tuple = new Tuple<ushort, uint>((ushort)1, entry1.ID);
					tuple1 = new Tuple<string, string, uint, string>(entry1.RmrLabel, string.Empty, iD, item2);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CHUD001Input_Line>> huddleInput in E2RCommon._HuddleInputs)
			{
				if (!presetsAndPartitions.ContainsKey(huddleInput.Key))
				{
					continue;
				}
				foreach (DaldaVan.CHUD001Input_Line entry2 in huddleInput.Value)
				{
					uint num = this.GetRoomNumber(presetsAndPartitions, huddleInput.Key);
					string item21 = presetsAndPartitions[huddleInput.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)2, entry2.ID);
					tuple1 = new Tuple<string, string, uint, string>(entry2.RmrLabel, string.Empty, num, item21);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013Telco_Rx>> telcoRx in E2RCommon._TelcoRxs)
			{
				if (!presetsAndPartitions.ContainsKey(telcoRx.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013Telco_Rx entry3 in telcoRx.Value)
				{
					uint num1 = this.GetRoomNumber(presetsAndPartitions, telcoRx.Key);
					string item22 = presetsAndPartitions[telcoRx.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)3, entry3.ID);
					tuple1 = new Tuple<string, string, uint, string>(entry3.RmrLabel, string.Empty, num1, item22);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013Telco_Tx>> telcoTx in E2RCommon._TelcoTxs)
			{
				if (!presetsAndPartitions.ContainsKey(telcoTx.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013Telco_Tx entry4 in telcoTx.Value)
				{
					uint num2 = this.GetRoomNumber(presetsAndPartitions, telcoTx.Key);
					string item23 = presetsAndPartitions[telcoTx.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)4, entry4.ID);
					tuple1 = new Tuple<string, string, uint, string>(entry4.RmrLabel, string.Empty, num2, item23);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP014VoIP_Rx>> voipRx in E2RCommon._VoipRxs)
			{
				if (!presetsAndPartitions.ContainsKey(voipRx.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP014VoIP_Rx entry5 in voipRx.Value)
				{
					uint num3 = this.GetRoomNumber(presetsAndPartitions, voipRx.Key);
					string item24 = presetsAndPartitions[voipRx.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)5, entry5.ID);
					tuple1 = new Tuple<string, string, uint, string>(entry5.RmrLabel, string.Empty, num3, item24);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP014VoIP_Tx>> voipTx in E2RCommon._VoipTxs)
			{
				if (!presetsAndPartitions.ContainsKey(voipTx.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP014VoIP_Tx entry6 in voipTx.Value)
				{
					uint num4 = this.GetRoomNumber(presetsAndPartitions, voipTx.Key);
					string item25 = presetsAndPartitions[voipTx.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)6, entry6.ID);
					tuple1 = new Tuple<string, string, uint, string>(entry6.RmrLabel, string.Empty, num4, item25);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013Output_Line>> output in E2RCommon._Outputs)
			{
				if (!presetsAndPartitions.ContainsKey(output.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013Output_Line entry7 in output.Value)
				{
					uint num5 = this.GetRoomNumber(presetsAndPartitions, output.Key);
					string item26 = presetsAndPartitions[output.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)7, entry7.ID);
					tuple1 = new Tuple<string, string, uint, string>(entry7.RmrLabel, string.Empty, num5, item26);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP017Speaker>> speaker in E2RCommon._Speakers)
			{
				if (!presetsAndPartitions.ContainsKey(speaker.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP017Speaker cTIMP017Speaker in speaker.Value)
				{
					uint num6 = this.GetRoomNumber(presetsAndPartitions, speaker.Key);
					string item27 = presetsAndPartitions[speaker.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)8, cTIMP017Speaker.ID);
					tuple1 = new Tuple<string, string, uint, string>(cTIMP017Speaker.RmrLabel, string.Empty, num6, item27);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013Processing>> procBlock in E2RCommon._ProcBlocks)
			{
				if (!presetsAndPartitions.ContainsKey(procBlock.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013Processing entry9 in procBlock.Value)
				{
					uint num7 = this.GetRoomNumber(presetsAndPartitions, procBlock.Key);
					string item28 = presetsAndPartitions[procBlock.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)9, entry9.ID);
					tuple1 = new Tuple<string, string, uint, string>(entry9.RmrLabel, string.Empty, num7, item28);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013Fader>> fader in E2RCommon._Faders)
			{
				if (!presetsAndPartitions.ContainsKey(fader.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013Fader entry11 in fader.Value)
				{
					uint num8 = this.GetRoomNumber(presetsAndPartitions, fader.Key);
					string item29 = presetsAndPartitions[fader.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)10, entry11.ID);
					tuple1 = new Tuple<string, string, uint, string>(entry11.RmrLabel, string.Empty, num8, item29);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013Beamforming_Mic>> beamFormingMicrophone in E2RCommon._BeamFormingMicrophones)
			{
				if (!presetsAndPartitions.ContainsKey(beamFormingMicrophone.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013Beamforming_Mic entry13 in beamFormingMicrophone.Value)
				{
					uint num9 = this.GetRoomNumber(presetsAndPartitions, beamFormingMicrophone.Key);
					string item30 = presetsAndPartitions[beamFormingMicrophone.Key].Item2;
					// Beamforming microphones and the later expansion and unit kinds fill the
					// serial column from their unit or expansion serial, not with an empty string.
					tuple = new Tuple<ushort, uint>((ushort)13, entry13.ID);
					tuple1 = new Tuple<string, string, uint, string>(entry13.RmrLabel, entry13.TIMP013Beamforming_MicUNIT.UNIT_SN, num9, item30);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013USB_Rx>> usbRx in E2RCommon._UsbRxs)
			{
				if (!presetsAndPartitions.ContainsKey(usbRx.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013USB_Rx entry14 in usbRx.Value)
				{
					uint num10 = this.GetRoomNumber(presetsAndPartitions, usbRx.Key);
					string item31 = presetsAndPartitions[usbRx.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)14, entry14.ID);
					tuple1 = new Tuple<string, string, uint, string>(entry14.RmrLabel, string.Empty, num10, item31);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013USB_Tx>> usbTx in E2RCommon._UsbTxs)
			{
				if (!presetsAndPartitions.ContainsKey(usbTx.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013USB_Tx entry16 in usbTx.Value)
				{
					uint num11 = this.GetRoomNumber(presetsAndPartitions, usbTx.Key);
					string item32 = presetsAndPartitions[usbTx.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)15, entry16.ID);
					tuple1 = new Tuple<string, string, uint, string>(entry16.RmrLabel, string.Empty, num11, item32);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013Virtual_Reference>> virtualRef in E2RCommon._VirtualRefs)
			{
				if (!presetsAndPartitions.ContainsKey(virtualRef.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013Virtual_Reference entry18 in virtualRef.Value)
				{
					uint num12 = this.GetRoomNumber(presetsAndPartitions, virtualRef.Key);
					string item33 = presetsAndPartitions[virtualRef.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)16, entry18.ID);
					tuple1 = new Tuple<string, string, uint, string>(entry18.RmrLabel, string.Empty, num12, item33);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			// Unlike the other device kinds, user agents are not filtered by the preset map. Every
			// user agent is written, and its partition column is always empty.
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP014User_Agent>> userAgent in E2RCommon._UserAgents)
			{
				foreach (DaldaVan.CTIMP014User_Agent cTIMP014UserAgent in userAgent.Value)
				{
					uint num13 = this.GetRoomNumber(presetsAndPartitions, userAgent.Key);
					string empty = string.Empty;
					tuple = new Tuple<ushort, uint>((ushort)20, cTIMP014UserAgent.ID);
					tuple1 = new Tuple<string, string, uint, string>(cTIMP014UserAgent.RmrLabel, string.Empty, num13, empty);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			// GPIOs come from this converter's own list rather than a keyed collection. They are
			// written with room 0 and empty serial and partition fields.
			foreach (DaldaVan.CTIMP013GPIO gPIO in this._GPIOs)
			{
				tuple = new Tuple<ushort, uint>((ushort)21, gPIO.ID);
				tuple1 = new Tuple<string, string, uint, string>(gPIO.RmrLabel, string.Empty, 0, string.Empty);
				tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
			}
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP018SRMicrophone>> sRMicrophone in E2RCommon._SRMicrophones)
			{
				if (!presetsAndPartitions.ContainsKey(sRMicrophone.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP018SRMicrophone entry20 in sRMicrophone.Value)
				{
					uint num14 = this.GetRoomNumber(presetsAndPartitions, sRMicrophone.Key);
					string item34 = presetsAndPartitions[sRMicrophone.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)24, entry20.ID);
					tuple1 = new Tuple<string, string, uint, string>(entry20.RmrLabel, string.Empty, num14, item34);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013Dante_Rx>> danteRx in E2RCommon._DanteRxs)
			{
				if (!presetsAndPartitions.ContainsKey(danteRx.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013Dante_Rx entry22 in danteRx.Value)
				{
					uint num15 = this.GetRoomNumber(presetsAndPartitions, danteRx.Key);
					string item35 = presetsAndPartitions[danteRx.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)25, entry22.ID);
					tuple1 = new Tuple<string, string, uint, string>(entry22.RmrLabel, string.Empty, num15, item35);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013Dante_Tx>> danteTx in E2RCommon._DanteTxs)
			{
				if (!presetsAndPartitions.ContainsKey(danteTx.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013Dante_Tx entry24 in danteTx.Value)
				{
					uint num16 = this.GetRoomNumber(presetsAndPartitions, danteTx.Key);
					string item36 = presetsAndPartitions[danteTx.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)26, entry24.ID);
					tuple1 = new Tuple<string, string, uint, string>(entry24.RmrLabel, string.Empty, num16, item36);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013D20Microphone>> dialogMicrophone in E2RCommon._DialogMicrophones)
			{
				if (!presetsAndPartitions.ContainsKey(dialogMicrophone.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013D20Microphone entry26 in dialogMicrophone.Value)
				{
					uint num17 = this.GetRoomNumber(presetsAndPartitions, dialogMicrophone.Key);
					string item37 = presetsAndPartitions[dialogMicrophone.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)28, entry26.ID);
					tuple1 = new Tuple<string, string, uint, string>(entry26.RmrLabel, entry26.TIMP013D20MicrophoneUNIT.TIMP013D20MicrophoneUNIT_UNIT_SN, num17, item37);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013USB_Exp_Rx>> usbExpRx in E2RCommon._UsbExpRxs)
			{
				if (!presetsAndPartitions.ContainsKey(usbExpRx.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013USB_Exp_Rx entry28 in usbExpRx.Value)
				{
					uint num18 = this.GetRoomNumber(presetsAndPartitions, usbExpRx.Key);
					string item38 = presetsAndPartitions[usbExpRx.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)29, entry28.ID);
					tuple1 = new Tuple<string, string, uint, string>(entry28.RmrLabel, entry28.TIMP013USB_Exp_RxEXP.TIMP013USB_Exp_RxEXP_EXP_SN, num18, item38);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013USB_Exp_Tx>> usbExpTx in E2RCommon._UsbExpTxs)
			{
				if (!presetsAndPartitions.ContainsKey(usbExpTx.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013USB_Exp_Tx entry30 in usbExpTx.Value)
				{
					uint num19 = this.GetRoomNumber(presetsAndPartitions, usbExpTx.Key);
					string item39 = presetsAndPartitions[usbExpTx.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)30, entry30.ID);
					tuple1 = new Tuple<string, string, uint, string>(entry30.RmrLabel, entry30.TIMP013USB_Exp_TxEXP.TIMP013USB_Exp_TxEXP_EXP_SN, num19, item39);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			// GPIO expansion inputs and outputs also use room 0 and an empty partition, but they
			// carry their expansion serial number.
			foreach (DaldaVan.CTIMP013GPIO_Exp_Input _GPIOExpInput in this._GPIOExpInputs)
			{
				tuple = new Tuple<ushort, uint>((ushort)31, _GPIOExpInput.ID);
				tuple1 = new Tuple<string, string, uint, string>(_GPIOExpInput.RmrLabel, _GPIOExpInput.TIMP013GPIO_Exp_InputEXP.TIMP013GPIO_Exp_InputEXP_EXP_SN, 0, string.Empty);
				tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
			}
			foreach (DaldaVan.CTIMP013GPIO_Exp_Output _GPIOExpOutput in this._GPIOExpOutputs)
			{
				tuple = new Tuple<ushort, uint>((ushort)32, _GPIOExpOutput.ID);
				tuple1 = new Tuple<string, string, uint, string>(_GPIOExpOutput.RmrLabel, _GPIOExpOutput.TIMP013GPIO_Exp_OutputEXP.TIMP013GPIO_Exp_OutputEXP_EXP_SN, 0, string.Empty);
				tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
			}
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013D20Microphone_Exp>> d20Receiver in E2RCommon._D20Receivers)
			{
				if (!presetsAndPartitions.ContainsKey(d20Receiver.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013D20Microphone_Exp cTIMP013D20MicrophoneExp in d20Receiver.Value)
				{
					uint num20 = this.GetRoomNumber(presetsAndPartitions, d20Receiver.Key);
					string item40 = presetsAndPartitions[d20Receiver.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)33, cTIMP013D20MicrophoneExp.ID);
					tuple1 = new Tuple<string, string, uint, string>(cTIMP013D20MicrophoneExp.RmrLabel, cTIMP013D20MicrophoneExp.TIMP013D20Microphone_ExpUNIT.TIMP013D20Microphone_ExpUNIT_UNIT_SN, num20, item40);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013USB_Exp>> usbDevice in E2RCommon._USBDevices)
			{
				if (!presetsAndPartitions.ContainsKey(usbDevice.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013USB_Exp cTIMP013UsbExp in usbDevice.Value)
				{
					uint num21 = this.GetRoomNumber(presetsAndPartitions, usbDevice.Key);
					string item41 = presetsAndPartitions[usbDevice.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)34, cTIMP013UsbExp.ID);
					tuple1 = new Tuple<string, string, uint, string>(cTIMP013UsbExp.RmrLabel, cTIMP013UsbExp.TIMP013USB_ExpUNIT.TIMP013USB_ExpUNIT_UNIT_SN, num21, item41);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013GPIO_Exp>> gPIODevice in E2RCommon._GPIODevices)
			{
				if (!presetsAndPartitions.ContainsKey(gPIODevice.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013GPIO_Exp cTIMP013GPIOExp in gPIODevice.Value)
				{
					uint num22 = this.GetRoomNumber(presetsAndPartitions, gPIODevice.Key);
					string item42 = presetsAndPartitions[gPIODevice.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)35, cTIMP013GPIOExp.ID);
					tuple1 = new Tuple<string, string, uint, string>(cTIMP013GPIOExp.RmrLabel, cTIMP013GPIOExp.TIMP013GPIO_ExpUNIT.TIMP013GPIO_ExpUNIT_UNIT_SN, num22, item42);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CHUD001Mobile_Rx>> huddleAuxRx in E2RCommon._HuddleAuxRxs)
			{
				if (!presetsAndPartitions.ContainsKey(huddleAuxRx.Key))
				{
					continue;
				}
				foreach (DaldaVan.CHUD001Mobile_Rx entry43 in huddleAuxRx.Value)
				{
					uint num23 = this.GetRoomNumber(presetsAndPartitions, huddleAuxRx.Key);
					string item43 = presetsAndPartitions[huddleAuxRx.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)36, entry43.ID);
					tuple1 = new Tuple<string, string, uint, string>(entry43.RmrLabel, string.Empty, num23, item43);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CHUD001Mobile_Tx>> huddleAuxTx in E2RCommon._HuddleAuxTxs)
			{
				if (!presetsAndPartitions.ContainsKey(huddleAuxTx.Key))
				{
					continue;
				}
				foreach (DaldaVan.CHUD001Mobile_Tx entry45 in huddleAuxTx.Value)
				{
					uint num24 = this.GetRoomNumber(presetsAndPartitions, huddleAuxTx.Key);
					string item44 = presetsAndPartitions[huddleAuxTx.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)37, entry45.ID);
					tuple1 = new Tuple<string, string, uint, string>(entry45.RmrLabel, string.Empty, num24, item44);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CHUD001HMicrophone>> huddleMic in E2RCommon._HuddleMics)
			{
				if (!presetsAndPartitions.ContainsKey(huddleMic.Key))
				{
					continue;
				}
				foreach (DaldaVan.CHUD001HMicrophone cHUD001HMicrophone in huddleMic.Value)
				{
					uint num25 = this.GetRoomNumber(presetsAndPartitions, huddleMic.Key);
					string item45 = presetsAndPartitions[huddleMic.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)38, cHUD001HMicrophone.ID);
					tuple1 = new Tuple<string, string, uint, string>(cHUD001HMicrophone.RmrLabel, string.Empty, num25, item45);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CHUD001HProcessing>> huddleProc in E2RCommon._HuddleProcs)
			{
				if (!presetsAndPartitions.ContainsKey(huddleProc.Key))
				{
					continue;
				}
				foreach (DaldaVan.CHUD001HProcessing huddleProcessing in huddleProc.Value)
				{
					uint num26 = this.GetRoomNumber(presetsAndPartitions, huddleProc.Key);
					string item46 = presetsAndPartitions[huddleProc.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)39, huddleProcessing.ID);
					tuple1 = new Tuple<string, string, uint, string>(huddleProcessing.RmrLabel, string.Empty, num26, item46);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CHUD001HOutput_Line>> huddleOuts in E2RCommon._HuddleOuts)
			{
				if (!presetsAndPartitions.ContainsKey(huddleOuts.Key))
				{
					continue;
				}
				foreach (DaldaVan.CHUD001HOutput_Line huddleOut in huddleOuts.Value)
				{
					uint num27 = this.GetRoomNumber(presetsAndPartitions, huddleOuts.Key);
					string item47 = presetsAndPartitions[huddleOuts.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)40, huddleOut.ID);
					tuple1 = new Tuple<string, string, uint, string>(huddleOut.RmrLabel, string.Empty, num27, item47);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CHUD001HSpeaker>> huddleSpeaker in E2RCommon._HuddleSpeakers)
			{
				if (!presetsAndPartitions.ContainsKey(huddleSpeaker.Key))
				{
					continue;
				}
				foreach (DaldaVan.CHUD001HSpeaker cHUD001HSpeaker in huddleSpeaker.Value)
				{
					uint num28 = this.GetRoomNumber(presetsAndPartitions, huddleSpeaker.Key);
					string item48 = presetsAndPartitions[huddleSpeaker.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)41, cHUD001HSpeaker.ID);
					tuple1 = new Tuple<string, string, uint, string>(cHUD001HSpeaker.RmrLabel, string.Empty, num28, item48);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CHUD001Bluetooth_Exp_Rx>> bluetoothRx in E2RCommon._BluetoothRxs)
			{
				if (!presetsAndPartitions.ContainsKey(bluetoothRx.Key))
				{
					continue;
				}
				foreach (DaldaVan.CHUD001Bluetooth_Exp_Rx entry52 in bluetoothRx.Value)
				{
					uint num29 = this.GetRoomNumber(presetsAndPartitions, bluetoothRx.Key);
					string item49 = presetsAndPartitions[bluetoothRx.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)42, entry52.ID);
					tuple1 = new Tuple<string, string, uint, string>(entry52.RmrLabel, entry52.HUD001Bluetooth_Exp_RxEXP.HUD001Bluetooth_Exp_RxEXP_EXP_SN, num29, item49);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CHUD001Bluetooth_Exp_Tx>> bluetoothTx in E2RCommon._BluetoothTxs)
			{
				if (!presetsAndPartitions.ContainsKey(bluetoothTx.Key))
				{
					continue;
				}
				foreach (DaldaVan.CHUD001Bluetooth_Exp_Tx entry54 in bluetoothTx.Value)
				{
					uint num30 = this.GetRoomNumber(presetsAndPartitions, bluetoothTx.Key);
					string item50 = presetsAndPartitions[bluetoothTx.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)43, entry54.ID);
					tuple1 = new Tuple<string, string, uint, string>(entry54.RmrLabel, entry54.HUD001Bluetooth_Exp_TxEXP.HUD001Bluetooth_Exp_TxEXP_EXP_SN, num30, item50);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CHUD001Bluetooth_Exp>> bluetoothExp in E2RCommon._BluetoothExps)
			{
				if (!presetsAndPartitions.ContainsKey(bluetoothExp.Key))
				{
					continue;
				}
				foreach (DaldaVan.CHUD001Bluetooth_Exp cHUD001BluetoothExp in bluetoothExp.Value)
				{
					uint num31 = this.GetRoomNumber(presetsAndPartitions, bluetoothExp.Key);
					string item51 = presetsAndPartitions[bluetoothExp.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)44, cHUD001BluetoothExp.ID);
					tuple1 = new Tuple<string, string, uint, string>(cHUD001BluetoothExp.RmrLabel, cHUD001BluetoothExp.HUD001Bluetooth_ExpEXP.HUD001Bluetooth_ExpEXP_EXP_SN, num31, item51);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013CT_Beamforming_Mic>> cTBeamFormingMicrophone in E2RCommon._CTBeamFormingMicrophones)
			{
				if (!presetsAndPartitions.ContainsKey(cTBeamFormingMicrophone.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013CT_Beamforming_Mic entry57 in cTBeamFormingMicrophone.Value)
				{
					uint num32 = this.GetRoomNumber(presetsAndPartitions, cTBeamFormingMicrophone.Key);
					string item52 = presetsAndPartitions[cTBeamFormingMicrophone.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)45, entry57.ID);
					tuple1 = new Tuple<string, string, uint, string>(entry57.RmrLabel, entry57.TIMP013CT_Beamforming_MicUNIT.TIMP013CT_Beamforming_MicUNIT_UNIT_SN, num32, item52);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013CT_Beamforming_Speaker>> cTSpeaker in E2RCommon._CTSpeakers)
			{
				if (!presetsAndPartitions.ContainsKey(cTSpeaker.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013CT_Beamforming_Speaker cTIMP013CTBeamformingSpeaker in cTSpeaker.Value)
				{
					uint num33 = this.GetRoomNumber(presetsAndPartitions, cTSpeaker.Key);
					string item53 = presetsAndPartitions[cTSpeaker.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)47, cTIMP013CTBeamformingSpeaker.ID);
					tuple1 = new Tuple<string, string, uint, string>(cTIMP013CTBeamformingSpeaker.RmrLabel, cTIMP013CTBeamformingSpeaker.TIMP013CT_Beamforming_SpeakerEXP.TIMP013CT_Beamforming_SpeakerEXP_EXP_SN, num33, item53);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013Bma360_Mic>> cT2BeamFormingMicrophone in E2RCommon._CT2BeamFormingMicrophones)
			{
				if (!presetsAndPartitions.ContainsKey(cT2BeamFormingMicrophone.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013Bma360_Mic entry60 in cT2BeamFormingMicrophone.Value)
				{
					uint num34 = this.GetRoomNumber(presetsAndPartitions, cT2BeamFormingMicrophone.Key);
					string item54 = presetsAndPartitions[cT2BeamFormingMicrophone.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)48, entry60.ID);
					tuple1 = new Tuple<string, string, uint, string>(entry60.RmrLabel, entry60.TIMP013Bma360_MicUNIT.TIMP013Bma360_MicUNIT_UNIT_SN, num34, item54);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013Bma360_Speaker>> cT2Speaker in E2RCommon._CT2Speakers)
			{
				if (!presetsAndPartitions.ContainsKey(cT2Speaker.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013Bma360_Speaker cTIMP013Bma360Speaker in cT2Speaker.Value)
				{
					uint num35 = this.GetRoomNumber(presetsAndPartitions, cT2Speaker.Key);
					string item55 = presetsAndPartitions[cT2Speaker.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)49, cTIMP013Bma360Speaker.ID);
					tuple1 = new Tuple<string, string, uint, string>(cTIMP013Bma360Speaker.RmrLabel, cTIMP013Bma360Speaker.TIMP013Bma360_SpeakerEXP.TIMP013Bma360_SpeakerEXP_EXP_SN, num35, item55);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CHUD001CTH_Beamforming_Mic>> cTHBeamFormingMicrophone in E2RCommon._CTHBeamFormingMicrophones)
			{
				if (!presetsAndPartitions.ContainsKey(cTHBeamFormingMicrophone.Key))
				{
					continue;
				}
				foreach (DaldaVan.CHUD001CTH_Beamforming_Mic entry63 in cTHBeamFormingMicrophone.Value)
				{
					uint num36 = this.GetRoomNumber(presetsAndPartitions, cTHBeamFormingMicrophone.Key);
					string item56 = presetsAndPartitions[cTHBeamFormingMicrophone.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)50, entry63.ID);
					tuple1 = new Tuple<string, string, uint, string>(entry63.RmrLabel, entry63.HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_SN, num36, item56);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CHUD001CTH_Beamforming_Speaker>> cTHSpeaker in E2RCommon._CTHSpeakers)
			{
				if (!presetsAndPartitions.ContainsKey(cTHSpeaker.Key))
				{
					continue;
				}
				foreach (DaldaVan.CHUD001CTH_Beamforming_Speaker cHUD001CTHBeamformingSpeaker in cTHSpeaker.Value)
				{
					uint num37 = this.GetRoomNumber(presetsAndPartitions, cTHSpeaker.Key);
					string item57 = presetsAndPartitions[cTHSpeaker.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)51, cHUD001CTHBeamformingSpeaker.ID);
					tuple1 = new Tuple<string, string, uint, string>(cHUD001CTHBeamformingSpeaker.RmrLabel, cHUD001CTHBeamformingSpeaker.HUD001CTH_Beamforming_SpeakerEXP.HUD001CTH_Beamforming_SpeakerEXP_EXP_SN, num37, item57);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			foreach (KeyValuePair<string, List<DaldaVan.CTIMP013Bma360_Voice_Lift>> cT2SoundReinforcement in E2RCommon._CT2SoundReinforcements)
			{
				if (!presetsAndPartitions.ContainsKey(cT2SoundReinforcement.Key))
				{
					continue;
				}
				foreach (DaldaVan.CTIMP013Bma360_Voice_Lift entry66 in cT2SoundReinforcement.Value)
				{
					uint num38 = this.GetRoomNumber(presetsAndPartitions, cT2SoundReinforcement.Key);
					string item58 = presetsAndPartitions[cT2SoundReinforcement.Key].Item2;
					tuple = new Tuple<ushort, uint>((ushort)52, entry66.ID);
					tuple1 = new Tuple<string, string, uint, string>(entry66.RmrLabel, entry66.TIMP013Bma360_Voice_LiftEXP.TIMP013Bma360_Voice_LiftEXP_EXP_SN, num38, item58);
					tuples.Add(new Tuple<ushort, uint, string, string, uint, string>(tuple.Item1, tuple.Item2, tuple1.Item1, tuple1.Item2, tuple1.Item3, tuple1.Item4));
				}
			}
			// The default Tuple comparison orders rows by type code, then ID, then label, serial,
			// room and partition. As a result the file lists rows grouped by ascending type code,
			// with IDs ascending within each group. Adding a new device kind only needs a distinct
			// code; its position in the file follows from that code, not from where its loop
			// appears above.
			tuples.Sort();
			// Header, table start and table header are passed to CreateFile, so the data rows
			// written below follow them directly.
			FileStream streamWriter = this.CreateFile(_GlobalAllocationFileName, ".txt", _GlobalAllocationHeader, _GlobalAllocationTableStart, _GlobalAllocationTableHeader);
			if (streamWriter != null)
			{
				foreach (Tuple<ushort, uint, string, string, uint, string> tuple2 in tuples)
				{
					// Example: microphone ID 5 labelled "Mic A" in room 2, partition "P1", with no
					// serial gives "1,5,Mic A,,2,P1" followed by a newline.
					string str = string.Format("{0},{1},{2},{3},{4},{5}{6}", new object[] { tuple2.Item1, tuple2.Item2, tuple2.Item3, tuple2.Item4, tuple2.Item5, tuple2.Item6, Environment.NewLine });
					this.WriteToFile(streamWriter, str, false);
				}
				// The table end marker is written only by FinishFile. Its result becomes the
				// return value, and it may set error.
				flag = this.FinishFile(streamWriter, _GlovalAllocationTableEnd, ref error);
			}
			else
			{
				flag = false;
				error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
			}
			return flag;
		}
	}

}

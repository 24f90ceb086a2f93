/*
 * Looks up a group name in the audio configurations of a set of subrooms and returns its endpoint
 * type code, endpoint number and location ID. Subrooms are visited in array order. Within each
 * one, the channel collections of its first audio configuration are checked one after another in a
 * fixed order, and after most categories a match stops the whole scan. The endpoint number comes
 * from one of two places: GetSystemNumbering, fed by GetFwDidFromModelID and the entry's location
 * path, or the ID of a plink with the same name in the vTable. Results go out through ref
 * parameters, which keep their incoming values when nothing matches, and the boolean return says
 * whether a match was found.
 */
using RmrProtocol_V10;
using ICSharpCode.SharpZipLib.Zip;

namespace RenroNor
{
	public partial class EPPT2RoomRCommon
	{
		/// <summary>
		/// On a match, ept gets a category code, epn gets a number, gotLocId becomes true and locId
		/// is replaced. When no entry matches, including when subrooms is empty, all four ref
		/// arguments come back as they went in and the method returns false. kernel is used only by
		/// GetFwDidFromModelID, and vTable only by the plink lookups.
		/// </summary>
		private bool LookThroughSubrooms(CSubroom[] subrooms, string groupname, ref ushort ept, ref decimal epn, CKernel kernel, CVTable vTable, ref bool gotLocId, ref CLocationID locId)
		{
			// This flag is both the return value and the signal that stops the outer loop, because
			// each inner break only leaves the category loop it sits in.
			bool foundSubroom = false;
			foreach (var sR in subrooms)
			{
				var subroom = sR;
				// Only the first audio configuration of each subroom is searched, so entries in
				// any later configurations are never matched. An empty AudioConfigurations would
				// fail here rather than skip the subroom.
				CAudioConfiguration conf = subroom.AudioConfigurations[0];

				// AEC references are the first category tried, so in a given subroom an AEC
				// reference wins over any later category entry with the same name. Like
				// OutputRefCustomPropsArray, they are matched on Name rather than ChannelName.
				foreach (var oR in conf.AECRefs)
				{
					// The comparison is an exact equality, so names that differ only in case or in
					// trailing spaces do not match.
					if (oR.Name == groupname)
					{
						ept = 17;
						// Two values from the location path feed the numbering: the first IDNode's
						// ObjectID goes through GetFwDidFromModelID, and the last IDNode's
						// ObjectID is shifted by one. For example, a path whose first node has
						// ObjectID 3 and last node ObjectID 0 calls
						// GetSystemNumbering(GetFwDidFromModelID(3, kernel), 1). With a
						// single-node path, both values come from the same node.
						epn = GetSystemNumbering(GetFwDidFromModelID(oR.LocationID.IDNode[0].ObjectID, kernel), oR.LocationID.IDNode[oR.LocationID.IDNode.Length - 1].ObjectID + 1);
						gotLocId = true;
						// A new CLocationID is built from the entry's LocationID, and the caller's
						// locId is pointed at it instead of the caller's existing object being
						// changed.
						locId = new CLocationID(oR.LocationID);
						foundSubroom = true;
						break;
					}
				}
				// This check follows almost every category loop. Without it, the scan would go on
				// to later categories and later subrooms and could overwrite the outputs with a
				// different match.
				if (foundSubroom)
				{
					break;
				}
				// Basic microphones report code 1, the same code used later for Microphones, so
				// ept alone does not show which collection matched; locId does.
				foreach (var mic in conf.BasicMicrophones)
				{
					if (mic.ChannelName == groupname)
					{
						ept = 1;
						epn = GetSystemNumbering(GetFwDidFromModelID(mic.LocationID.IDNode[0].ObjectID, kernel), mic.LocationID.IDNode[mic.LocationID.IDNode.Length - 1].ObjectID + 1);
						gotLocId = true;
						locId = new CLocationID(mic.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				// For beamforming microphones, epn comes from the vTable by name instead of being
				// derived from the location path.
				foreach (var bfmic in conf.BeamFormingMicrophones)
				{
					if (bfmic.ChannelName == groupname)
					{
						ept = 13;
						// Every device is scanned. The break below leaves only the plink loop, so
						// if several devices carry a plink with this name, the one found in the
						// last such device sets epn. If no plink matches, epn keeps its incoming
						// value, yet ept, gotLocId and locId are still set and the method returns
						// true.
						foreach (var device in vTable.VTableDevice)
						{
							foreach (var plink in device.VTablePlink)
							{
								// Here the vTable plink is matched on the group name itself, not
								// on anything taken from the beamforming entry.
								if (plink.Name == groupname)
								{
									epn = plink.ID;
									break;
								}
							}
						}
						gotLocId = true;
						locId = new CLocationID(bfmic.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				// This category and the next two use the same vTable lookup, with codes 45, 48 and
				// 50.
				foreach (var ctbf in conf.CTBeamformingMicrophones)
				{
					if (ctbf.ChannelName == groupname)
					{
						ept = 45;
						foreach (var device in vTable.VTableDevice)
						{
							foreach (var plink in device.VTablePlink)
							{
								if (plink.Name == groupname)
								{
									epn = plink.ID;
									break;
								}
							}
						}
						gotLocId = true;
						locId = new CLocationID(ctbf.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				// This collection is checked only when no earlier category in this subroom
				// matched.
				foreach (var ctbf2 in conf.CT2BeamFormingMicrophone)
				{
					if (ctbf2.ChannelName == groupname)
					{
						ept = 48;
						foreach (var device in vTable.VTableDevice)
						{
							foreach (var plink in device.VTablePlink)
							{
								if (plink.Name == groupname)
								{
									epn = plink.ID;
									break;
								}
							}
						}
						gotLocId = true;
						locId = new CLocationID(ctbf2.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				foreach (var cthbf in conf.CTHBeamformingMicrophones)
				{
					if (cthbf.ChannelName == groupname)
					{
						ept = 50;
						foreach (var device in vTable.VTableDevice)
						{
							foreach (var plink in device.VTablePlink)
							{
								if (plink.Name == groupname)
								{
									epn = plink.ID;
									break;
								}
							}
						}
						gotLocId = true;
						locId = new CLocationID(cthbf.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				// The three speaker-output collections that follow report codes 47, 49 and 51, and
				// each takes its epn from the vTable plink ID.
				foreach (var ctspkrout in conf.CTSpeakerOutput)
				{
					if (ctspkrout.ChannelName == groupname)
					{
						ept = 47;
						foreach (var device in vTable.VTableDevice)
						{
							foreach (var plink in device.VTablePlink)
							{
								if (plink.Name == groupname)
								{
									epn = plink.ID;
									break;
								}
							}
						}
						gotLocId = true;
						locId = new CLocationID(ctspkrout.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				foreach (var ctspkrout in conf.CT2SpeakerOutput)
				{
					if (ctspkrout.ChannelName == groupname)
					{
						ept = 49;
						foreach (var device in vTable.VTableDevice)
						{
							foreach (var plink in device.VTablePlink)
							{
								if (plink.Name == groupname)
								{
									epn = plink.ID;
									break;
								}
							}
						}
						gotLocId = true;
						locId = new CLocationID(ctspkrout.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				foreach (var ctspkrout in conf.CTHSpeakerOutput)
				{
					if (ctspkrout.ChannelName == groupname)
					{
						ept = 51;
						foreach (var device in vTable.VTableDevice)
						{
							foreach (var plink in device.VTablePlink)
							{
								if (plink.Name == groupname)
								{
									epn = plink.ID;
									break;
								}
							}
						}
						gotLocId = true;
						locId = new CLocationID(ctspkrout.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				// Dante inputs and outputs (codes 25 and 26) go back to numbering from the
				// location path through GetSystemNumbering.
				foreach (var danteInput in conf.DanteInput)
				{
					if (danteInput.ChannelName == groupname)
					{
						ept = 25;
						epn = GetSystemNumbering(GetFwDidFromModelID(danteInput.LocationID.IDNode[0].ObjectID, kernel), danteInput.LocationID.IDNode[danteInput.LocationID.IDNode.Length - 1].ObjectID + 1);
						gotLocId = true;
						locId = new CLocationID(danteInput.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				foreach (var danteOutput in conf.DanteOutput)
				{
					if (danteOutput.ChannelName == groupname)
					{
						ept = 26;
						epn = GetSystemNumbering(GetFwDidFromModelID(danteOutput.LocationID.IDNode[0].ObjectID, kernel), danteOutput.LocationID.IDNode[danteOutput.LocationID.IDNode.Length - 1].ObjectID + 1);
						gotLocId = true;
						locId = new CLocationID(danteOutput.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				// Dialog microphones report code 28 and take their epn from the vTable plink whose
				// name equals the group name.
				foreach (var dialogMic in conf.DialogMicrophones)
				{
					if (dialogMic.ChannelName == groupname)
					{
						ept = 28;
						foreach (var device in vTable.VTableDevice)
						{
							foreach (var plink in device.VTablePlink)
							{
								if (plink.Name == groupname)
								{
									epn = plink.ID;
									break;
								}
							}
						}
						gotLocId = true;
						locId = new CLocationID(dialogMic.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				// Faders report code 10 and are numbered from their location path, the same way as
				// AEC references.
				foreach (var fader in conf.Faders)
				{
					if (fader.ChannelName == groupname)
					{
						ept = 10;
						epn = GetSystemNumbering(GetFwDidFromModelID(fader.LocationID.IDNode[0].ObjectID, kernel), fader.LocationID.IDNode[fader.LocationID.IDNode.Length - 1].ObjectID + 1);
						gotLocId = true;
						locId = new CLocationID(fader.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				// These microphones share code 1 with the basic microphones. This loop runs only
				// when no basic microphone in this subroom had the name.
				foreach (var mic in conf.Microphones)
				{
					if (mic.ChannelName == groupname)
					{
						ept = 1;
						epn = GetSystemNumbering(GetFwDidFromModelID(mic.LocationID.IDNode[0].ObjectID, kernel), mic.LocationID.IDNode[mic.LocationID.IDNode.Length - 1].ObjectID + 1);
						gotLocId = true;
						locId = new CLocationID(mic.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				// Like AEC references, these output entries are matched on Name rather than
				// ChannelName, and they report code 16.
				foreach (var output in conf.OutputRefCustomPropsArray)
				{
					if (output.Name == groupname)
					{
						ept = 16;
						epn = GetSystemNumbering(GetFwDidFromModelID(output.LocationID.IDNode[0].ObjectID, kernel), output.LocationID.IDNode[output.LocationID.IDNode.Length - 1].ObjectID + 1);
						gotLocId = true;
						locId = new CLocationID(output.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				// Outputs (7), processing blocks (9) and speaker outputs (8) all use path-based
				// numbering. Their codes do not follow their order in this sequence.
				foreach (var output in conf.Outputs)
				{
					if (output.ChannelName == groupname)
					{
						ept = 7;
						epn = GetSystemNumbering(GetFwDidFromModelID(output.LocationID.IDNode[0].ObjectID, kernel), output.LocationID.IDNode[output.LocationID.IDNode.Length - 1].ObjectID + 1);
						gotLocId = true;
						locId = new CLocationID(output.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				foreach (var procBlock in conf.ProcBlocks)
				{
					if (procBlock.ChannelName == groupname)
					{
						ept = 9;
						epn = GetSystemNumbering(GetFwDidFromModelID(procBlock.LocationID.IDNode[0].ObjectID, kernel), procBlock.LocationID.IDNode[procBlock.LocationID.IDNode.Length - 1].ObjectID + 1);
						gotLocId = true;
						locId = new CLocationID(procBlock.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				foreach (var spkrOut in conf.SpeakerOutput)
				{
					if (spkrOut.ChannelName == groupname)
					{
						ept = 8;
						epn = GetSystemNumbering(GetFwDidFromModelID(spkrOut.LocationID.IDNode[0].ObjectID, kernel), spkrOut.LocationID.IDNode[spkrOut.LocationID.IDNode.Length - 1].ObjectID + 1);
						gotLocId = true;
						locId = new CLocationID(spkrOut.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				// Standard microphones report code 24. The telco and USB categories that follow
				// use codes 3, 4, 14 and 15, each numbered from the location path.
				foreach (var stanMic in conf.StandardMicrophone)
				{
					if (stanMic.ChannelName == groupname)
					{
						ept = 24;
						epn = GetSystemNumbering(GetFwDidFromModelID(stanMic.LocationID.IDNode[0].ObjectID, kernel), stanMic.LocationID.IDNode[stanMic.LocationID.IDNode.Length - 1].ObjectID + 1);
						gotLocId = true;
						locId = new CLocationID(stanMic.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				foreach (var telcoReceive in conf.TelcoReceives)
				{
					if (telcoReceive.ChannelName == groupname)
					{
						ept = 3;
						epn = GetSystemNumbering(GetFwDidFromModelID(telcoReceive.LocationID.IDNode[0].ObjectID, kernel), telcoReceive.LocationID.IDNode[telcoReceive.LocationID.IDNode.Length - 1].ObjectID + 1);
						gotLocId = true;
						locId = new CLocationID(telcoReceive.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				foreach (var telcoTransmit in conf.TelcoTransmits)
				{
					if (telcoTransmit.ChannelName == groupname)
					{
						ept = 4;
						epn = GetSystemNumbering(GetFwDidFromModelID(telcoTransmit.LocationID.IDNode[0].ObjectID, kernel), telcoTransmit.LocationID.IDNode[telcoTransmit.LocationID.IDNode.Length - 1].ObjectID + 1);
						gotLocId = true;
						locId = new CLocationID(telcoTransmit.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				foreach (var usbRec in conf.UsbReceives)
				{
					if (usbRec.ChannelName == groupname)
					{
						ept = 14;
						epn = GetSystemNumbering(GetFwDidFromModelID(usbRec.LocationID.IDNode[0].ObjectID, kernel), usbRec.LocationID.IDNode[usbRec.LocationID.IDNode.Length - 1].ObjectID + 1);
						gotLocId = true;
						locId = new CLocationID(usbRec.LocationID);
						foundSubroom = true;
						break;
					}
				}
				// The extended USB receives report code 29 and take epn from the vTable plink ID.
				foreach (var usbRec in conf.UsbReceiveExps)
				{
					if (usbRec.ChannelName == groupname)
					{
						ept = 29;
						foreach (var device in vTable.VTableDevice)
						{
							foreach (var plink in device.VTablePlink)
							{
								if (plink.Name == groupname)
								{
									epn = plink.ID;
									break;
								}
							}
						}
						gotLocId = true;
						locId = new CLocationID(usbRec.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				foreach (var usbTrans in conf.UsbTransmits)
				{
					if (usbTrans.ChannelName == groupname)
					{
						ept = 15;
						epn = GetSystemNumbering(GetFwDidFromModelID(usbTrans.LocationID.IDNode[0].ObjectID, kernel), usbTrans.LocationID.IDNode[usbTrans.LocationID.IDNode.Length - 1].ObjectID + 1);
						gotLocId = true;
						locId = new CLocationID(usbTrans.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				// The extended USB transmits report code 30 and use the vTable lookup, while the
				// plain USB transmits above use path numbering.
				foreach (var usbTrans in conf.UsbTransmitExps)
				{
					if (usbTrans.ChannelName == groupname)
					{
						ept = 30;
						foreach (var device in vTable.VTableDevice)
						{
							foreach (var plink in device.VTablePlink)
							{
								if (plink.Name == groupname)
								{
									epn = plink.ID;
									break;
								}
							}
						}
						gotLocId = true;
						locId = new CLocationID(usbTrans.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				// VoIP receives and transmits report codes 5 and 6.
				foreach (var voipRec in conf.VoipReceives)
				{
					if (voipRec.ChannelName == groupname)
					{
						ept = 5;
						epn = GetSystemNumbering(GetFwDidFromModelID(voipRec.LocationID.IDNode[0].ObjectID, kernel), voipRec.LocationID.IDNode[voipRec.LocationID.IDNode.Length - 1].ObjectID + 1);
						gotLocId = true;
						locId = new CLocationID(voipRec.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				foreach (var voipTrans in conf.VoipTransmits)
				{
					if (voipTrans.ChannelName == groupname)
					{
						ept = 6;
						epn = GetSystemNumbering(GetFwDidFromModelID(voipTrans.LocationID.IDNode[0].ObjectID, kernel), voipTrans.LocationID.IDNode[voipTrans.LocationID.IDNode.Length - 1].ObjectID + 1);
						gotLocId = true;
						locId = new CLocationID(voipTrans.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				// Skype receives and transmits reuse codes 5 and 6 from the VoIP categories, so a
				// caller tells them apart only through locId.
				foreach (var voipRec in conf.SkypeReceives)
				{
					if (voipRec.ChannelName == groupname)
					{
						ept = 5;
						epn = GetSystemNumbering(GetFwDidFromModelID(voipRec.LocationID.IDNode[0].ObjectID, kernel), voipRec.LocationID.IDNode[voipRec.LocationID.IDNode.Length - 1].ObjectID + 1);
						gotLocId = true;
						locId = new CLocationID(voipRec.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				foreach (var voipTrans in conf.SkypeTransmits)
				{
					if (voipTrans.ChannelName == groupname)
					{
						ept = 6;
						epn = GetSystemNumbering(GetFwDidFromModelID(voipTrans.LocationID.IDNode[0].ObjectID, kernel), voipTrans.LocationID.IDNode[voipTrans.LocationID.IDNode.Length - 1].ObjectID + 1);
						gotLocId = true;
						locId = new CLocationID(voipTrans.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				// The huddle auxiliary receive and transmit categories report codes 36 and 37 and
				// use path-based numbering.
				foreach (var huddleAuxRec in conf.HuddleAuxReceives)
				{
					if (huddleAuxRec.ChannelName == groupname)
					{
						ept = 36;
						epn = GetSystemNumbering(GetFwDidFromModelID(huddleAuxRec.LocationID.IDNode[0].ObjectID, kernel), huddleAuxRec.LocationID.IDNode[huddleAuxRec.LocationID.IDNode.Length - 1].ObjectID + 1);
						gotLocId = true;
						locId = new CLocationID(huddleAuxRec.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				foreach (var huddleAuxTrans in conf.HuddleAuxTransmits)
				{
					if (huddleAuxTrans.ChannelName == groupname)
					{
						ept = 37;
						epn = GetSystemNumbering(GetFwDidFromModelID(huddleAuxTrans.LocationID.IDNode[0].ObjectID, kernel), huddleAuxTrans.LocationID.IDNode[huddleAuxTrans.LocationID.IDNode.Length - 1].ObjectID + 1);
						gotLocId = true;
						locId = new CLocationID(huddleAuxTrans.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				// Bluetooth receives and transmits report codes 42 and 43 and take epn from the
				// vTable plink with the same name.
				foreach (var huddleBTRec in conf.BluetoothReceives)
				{
					if (huddleBTRec.ChannelName == groupname)
					{
						ept = 42;
						foreach (var device in vTable.VTableDevice)
						{
							foreach (var plink in device.VTablePlink)
							{
								if (plink.Name == groupname)
								{
									epn = plink.ID;
									break;
								}
							}
						}
						gotLocId = true;
						locId = new CLocationID(huddleBTRec.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				foreach (var huddleBTTrans in conf.BluetoothTransmits)
				{
					if (huddleBTTrans.ChannelName == groupname)
					{
						ept = 43;
						foreach (var device in vTable.VTableDevice)
						{
							foreach (var plink in device.VTablePlink)
							{
								if (plink.Name == groupname)
								{
									epn = plink.ID;
									break;
								}
							}
						}
						gotLocId = true;
						locId = new CLocationID(huddleBTTrans.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				// Huddle line inputs report code 2. The huddle microphones, outputs, processing
				// blocks and speaker outputs that follow report 38, 40, 39 and 41.
				foreach (var huddleInput in conf.HuddleLineInputs)
				{
					if (huddleInput.ChannelName == groupname)
					{
						ept = 2;
						epn = GetSystemNumbering(GetFwDidFromModelID(huddleInput.LocationID.IDNode[0].ObjectID, kernel), huddleInput.LocationID.IDNode[huddleInput.LocationID.IDNode.Length - 1].ObjectID + 1);
						gotLocId = true;
						locId = new CLocationID(huddleInput.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				foreach (var huddleMic in conf.HuddleMicrophones)
				{
					if (huddleMic.ChannelName == groupname)
					{
						ept = 38;
						epn = GetSystemNumbering(GetFwDidFromModelID(huddleMic.LocationID.IDNode[0].ObjectID, kernel), huddleMic.LocationID.IDNode[huddleMic.LocationID.IDNode.Length - 1].ObjectID + 1);
						gotLocId = true;
						locId = new CLocationID(huddleMic.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				foreach (var huddleOutput in conf.HuddleOutputs)
				{
					if (huddleOutput.ChannelName == groupname)
					{
						ept = 40;
						epn = GetSystemNumbering(GetFwDidFromModelID(huddleOutput.LocationID.IDNode[0].ObjectID, kernel), huddleOutput.LocationID.IDNode[huddleOutput.LocationID.IDNode.Length - 1].ObjectID + 1);
						gotLocId = true;
						locId = new CLocationID(huddleOutput.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				foreach (var huddleProcBlock in conf.HuddleProcBlocks)
				{
					if (huddleProcBlock.ChannelName == groupname)
					{
						ept = 39;
						epn = GetSystemNumbering(GetFwDidFromModelID(huddleProcBlock.LocationID.IDNode[0].ObjectID, kernel), huddleProcBlock.LocationID.IDNode[huddleProcBlock.LocationID.IDNode.Length - 1].ObjectID + 1);
						gotLocId = true;
						locId = new CLocationID(huddleProcBlock.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				foreach (var huddleSpkrOut in conf.HuddleSpeakerOutputs)
				{
					if (huddleSpkrOut.ChannelName == groupname)
					{
						ept = 41;
						epn = GetSystemNumbering(GetFwDidFromModelID(huddleSpkrOut.LocationID.IDNode[0].ObjectID, kernel), huddleSpkrOut.LocationID.IDNode[huddleSpkrOut.LocationID.IDNode.Length - 1].ObjectID + 1);
						gotLocId = true;
						locId = new CLocationID(huddleSpkrOut.LocationID);
						foundSubroom = true;
						break;
					}
				}
				if (foundSubroom)
				{
					break;
				}
				// Voice lifts are the last category checked. They report code 52 and use the
				// vTable lookup for epn.
				foreach (var huddleSpkrOut in conf.VoiceLifts)
				{
					if (huddleSpkrOut.ChannelName == groupname)
					{
						ept = 52;
						foreach (var device in vTable.VTableDevice)
						{
							foreach (var plink in device.VTablePlink)
							{
								if (plink.Name == groupname)
								{
									epn = plink.ID;
									break;
								}
							}
						}
						gotLocId = true;
						locId = new CLocationID(huddleSpkrOut.LocationID);
						foundSubroom = true;
						break;
					}
				}
				// Breaking here stops the outer loop, so later subrooms are not scanned once this
				// subroom has produced a match.
				if (foundSubroom)
				{
					break;
				}
			}
			// True means the ref outputs were set from a matching entry. False means no subroom
			// had an entry with this name and the ref outputs are unchanged.
			return foundSubroom;
		}

	}
}

/*
 * Turns a set of EPA coordinates into one CLocationID from the RoomR kernel's audio model. The
 * coordinates are an object/sub-object type pair, a channel number epn, a block type and number, a
 * parameter number pn, and optional device props. The method first takes a parent location, object
 * ID and DID from whichever device props are given. It then walks every physical room and subroom
 * and switches on the first tuple element to scan the matching collection of the first audio
 * configuration. For beamforming, expander, dialog and speaker types, a match is also confirmed
 * against vtable PLink entries found by serial number.
 */
#region Using
using System;

using ICSharpCode.SharpZipLib.Zip;
using R = System.IO.Path;
using F = System.IO.File;
using D = System.IO.Directory;
using DI = System.IO.DirectoryInfo;

using RoomRNamespace = RmrProtocol_V10;
using RR = RmrProtocol_V10;
using RoomR2 = RmrProtocol_V10;
using Constants = RmrProtocol_V10.Constants;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using RmrProtocol_V10;
using System.IO;

#endregion

namespace RenroNor
{
#region EPATIMP2SCF
	public partial class EPPT2RoomRCommon
	{
		/// <summary>
		///  Convert a mixed set of parameters in an EPA project to a single RoomR ID
		/// </summary>
		internal CLocationID GetRoomrLocationIdFromEPA(CKernel kernel, CVTable vtable,
		bool isAGroup, ushort ept, ushort epn, decimal bn, ushort pn, CTimpDeviceProps dev,
		CHuddleDeviceProps hdev, CDialog360DeviceProps ddev,
		Tuple<Constants.EDataType, Constants.EDataType> obj, out bool handled)
		{
			// handled stays false in three cases: kernel is null, the kernel holds no subrooms, or
			// a VoIP type gets no TIMP props. Every other recognised case sets it true even when
			// nothing matches, so a null result with handled true means a known type with no
			// matching object.
			handled = false;
			// locationId is only assigned where a match is made, so it reaches the return still
			// null if no object qualified.
			CLocationID locationId = null;
			// found is the signal that a case has settled on a result; after the switch it ends
			// both the subroom loop and the physical-room loop.
			bool found = false;

			// PDevLocationId, ObjectID and DID describe the parent device; ObjectID and DID stay 0
			// when no device props are supplied.
			CLocationID PDevLocationId = null; ;
			uint ObjectID = 0;
			uint DID = 0;
			// Props are taken in a fixed priority: TIMP first, then huddle, then Dialog360. If
			// more than one is passed, the later ones are ignored.
			if (dev != null)
			{
				// The parent location is rebuilt from the props' LocationID; its
				// IDNode[0].ObjectID is the value most channel types are compared against below.
				PDevLocationId = new CLocationID(dev.LocationID);
				ObjectID = dev.ObjectID;
				DID = (uint)dev.DID;
			}
			else if (hdev != null)
			{
				PDevLocationId = new CLocationID(hdev.LocationID);
				ObjectID = hdev.ObjectID;
				DID = hdev.DID;
			}
			else if (ddev != null)
			{
				PDevLocationId = new CLocationID(ddev.LocationID);
				ObjectID = ddev.ObjectID;
				DID = ddev.DID;
			}
			else
			{
				// With no device props, a one-node location is built from the channel number and
				// object type, so the IDNode[0] comparisons below still have a value to use. For
				// epn 3 the node gets ObjectID 2.
				PDevLocationId = new CLocationID();

				CIDNode idNode = new CIDNode
				{
					ObjectID = (uint)(epn - 1),
					Type = (uint)obj.Item1,
				};
				PDevLocationId.IDNode = new CIDNode[] { idNode };
			}

			if (PDevLocationId == null)
			{
				return null;
			}
			// Without a kernel there is no model to search, so the method returns null and handled
			// stays false.
			if (kernel != null)
			{
				// Physical rooms and their subrooms are searched in order. The first subroom whose
				// case sets found ends both loops, so an earlier room wins over a later one.
				foreach (RoomRNamespace.CPhysicalRoom phy in kernel.PhysicalRooms)
				{
					foreach (CSubroom subroom in phy.Subrooms)
					{

						// The switch runs once per subroom, and each case scans only
						// AudioConfigurations[0]; objects in any further audio configuration of a
						// subroom are not searched.
						switch (obj.Item1)
						{
							case EDataType.MICROPHONE:
								// Microphones match on two parts of their location. The last
								// IDNode holds the channel ObjectID, compared with the zero-based
								// epn, and the first IDNode must equal the parent device's. For
								// epn 2 and a parent with first-node ObjectID 7, only a mic ending
								// in ObjectID 1 and starting with 7 matches. An epn of 0 skips
								// both tests, so the first microphone listed is taken.
								foreach (CMicrophone mic in subroom.AudioConfigurations[0].Microphones)
								{
									uint MicID = mic.LocationID.IDNode[mic.LocationID.IDNode.Length - 1].ObjectID;
									if (epn == 0 || ((uint)(epn - 1) == MicID && PDevLocationId.IDNode[0].ObjectID == mic.LocationID.IDNode[0].ObjectID))
									{
										switch (obj.Item2)
										{
											// For GATE, parameter number 5 resolves to the
											// microphone itself rather than its gate block; every
											// other pn goes to the gate.
											case EDataType.GATE: locationId = pn == 5 ? new CLocationID(mic.LocationID) : new CLocationID(mic.Gate.LocationID); break;
											case EDataType.FILTER:
												// The filter array index comes from the EPA block
												// type and block number via
												// GetFilterIndexFromBlockNumber and is used
												// directly, so it has to lie within the microphone's
												// Filter array.
												int Filter_MicIndex = GetFilterIndexFromBlockNumber(ept, bn);
												locationId = new CLocationID(mic.Filter[Filter_MicIndex].LocationID);
												break;
											case EDataType.AGC: locationId = new CLocationID(mic.AGC.LocationID); break;
											case EDataType.NOISE_CANCELLATION: locationId = new CLocationID(mic.NoiseCancellation.LocationID); break;
											case EDataType.SIGNAL_GENERATOR: locationId = new CLocationID(mic.SignalGenerator.LocationID); break;
											case EDataType.MICDELAY_OBJ: locationId = new CLocationID(mic.MicDelay.LocationID); break;
											// Any other sub-type addresses the microphone object
											// itself.
											default: locationId = new CLocationID(mic.LocationID); break;
										}
										// found is set after the inner switch, and the break
										// leaves the microphone scan, so only the first matching
										// microphone is used.
										found = true;
										break;
									}
								}
								// handled is set even when no microphone matched; found stays
								// false, so the search moves on to the next subroom.
								handled = true;
								break;
							case EDataType.OUTPUT:
								// Outputs use the same channel-and-parent match as microphones:
								// last IDNode against epn - 1, first IDNode against the parent, or
								// the first output when epn is 0.
								foreach (COutput op in subroom.AudioConfigurations[0].Outputs)
								{
									uint OpID = op.LocationID.IDNode[op.LocationID.IDNode.Length - 1].ObjectID;
									if (epn == 0 || ((uint)(epn - 1) == OpID && PDevLocationId.IDNode[0].ObjectID == op.LocationID.IDNode[0].ObjectID))
									{
										switch (obj.Item2)
										{
											case EDataType.OUTPUT_DELAY:
												locationId = new CLocationID(op.Delay.LocationID);
												break;
											case EDataType.FILTER:
												// The same block-number-to-index conversion picks
												// which of the output's filters is addressed.
												int Filter = GetFilterIndexFromBlockNumber(ept, bn);
												locationId = new CLocationID(op.Filter[Filter].LocationID);
												break;
											case EDataType.COMPRESSOR:
												locationId = new CLocationID(op.Compressor.LocationID);
												break;
											case EDataType.GRAPHIC_EQUALIZER:
												{
													// Equalizer parameters are numbered from 1. pn 1
													// addresses the equalizer as a whole, and pn 2 to 11
													// address EQBand[pn - 2], so pn 4 gives EQBand[2].
													switch (pn)
													{
														case 1 :
														locationId = new CLocationID(op.GraphicEqualizer.LocationID);
														break;
														case 2:
															locationId = new CLocationID(op.GraphicEqualizer.EQBand[0].LocationID);
															break;
														case 3:
															locationId = new CLocationID(op.GraphicEqualizer.EQBand[1].LocationID);
															break;
														case 4:
															locationId = new CLocationID(op.GraphicEqualizer.EQBand[2].LocationID);
															break;
														case 5:
															locationId = new CLocationID(op.GraphicEqualizer.EQBand[3].LocationID);
															break;
														case 6:
															locationId = new CLocationID(op.GraphicEqualizer.EQBand[4].LocationID);
															break;
														case 7:
															locationId = new CLocationID(op.GraphicEqualizer.EQBand[5].LocationID);
															break;
														case 8:
															locationId = new CLocationID(op.GraphicEqualizer.EQBand[6].LocationID);
															break;
														case 9:
															locationId = new CLocationID(op.GraphicEqualizer.EQBand[7].LocationID);
															break;
														case 10:
															locationId = new CLocationID(op.GraphicEqualizer.EQBand[8].LocationID);
															break;
														case 11:
															locationId = new CLocationID(op.GraphicEqualizer.EQBand[9].LocationID);
															break;

														// Any other pn leaves locationId null, but found is
														// still set below. The search therefore stops, and
														// the method returns null with handled true.
														default :
															break;
													}
													break;
												}
											case EDataType.LIMITER_OBJ:
												locationId = new CLocationID(op.Limiter.LocationID);
												break;
											default:
												locationId = new CLocationID(op.LocationID);
												break;
										}
										found = true;
										break;
									}
								}
								handled = true;
								break;
							case EDataType.SPEAKER_OUTPUT:
								// Speaker outputs use the same matching and the same delay,
								// filter, compressor, equalizer and limiter mapping as plain
								// outputs.
								foreach (CSpeakerOutput sp in subroom.AudioConfigurations[0].SpeakerOutput)
								{
									uint SpeakerOutputID = sp.LocationID.IDNode[sp.LocationID.IDNode.Length - 1].ObjectID;
									if (epn == 0 || ((uint)(epn - 1) == SpeakerOutputID && PDevLocationId.IDNode[0].ObjectID == sp.LocationID.IDNode[0].ObjectID))
									{
										
										switch (obj.Item2)
										{
											case EDataType.OUTPUT_DELAY:
												locationId = new CLocationID(sp.Delay.LocationID);
												break;
											case EDataType.FILTER:
												int Filter = GetFilterIndexFromBlockNumber(ept, bn);
												locationId = new CLocationID(sp.Filter[Filter].LocationID);
												break;
											case EDataType.COMPRESSOR:
												locationId = new CLocationID(sp.Compressor.LocationID);
												break;
											case EDataType.GRAPHIC_EQUALIZER:
												{
													// Same band numbering as outputs: pn 1 is the
													// equalizer itself, and pn 2 to 11 map to EQBand[0]
													// to EQBand[9].
													switch (pn)
													{
														case 1:
															locationId = new CLocationID(sp.GraphicEqualizer.LocationID);
															break;
														case 2:
															locationId = new CLocationID(sp.GraphicEqualizer.EQBand[0].LocationID);
															break;
														case 3:
															locationId = new CLocationID(sp.GraphicEqualizer.EQBand[1].LocationID);
															break;
														case 4:
															locationId = new CLocationID(sp.GraphicEqualizer.EQBand[2].LocationID);
															break;
														case 5:
															locationId = new CLocationID(sp.GraphicEqualizer.EQBand[3].LocationID);
															break;
														case 6:
															locationId = new CLocationID(sp.GraphicEqualizer.EQBand[4].LocationID);
															break;
														case 7:
															locationId = new CLocationID(sp.GraphicEqualizer.EQBand[5].LocationID);
															break;
														case 8:
															locationId = new CLocationID(sp.GraphicEqualizer.EQBand[6].LocationID);
															break;
														case 9:
															locationId = new CLocationID(sp.GraphicEqualizer.EQBand[7].LocationID);
															break;
														case 10:
															locationId = new CLocationID(sp.GraphicEqualizer.EQBand[8].LocationID);
															break;
														case 11:
															locationId = new CLocationID(sp.GraphicEqualizer.EQBand[9].LocationID);
															break;

														// An unlisted pn again ends the search with a null
														// result.
														default:
															break;
													}
													break;
												}
											case EDataType.LIMITER_OBJ:
												locationId = new CLocationID(sp.Limiter.LocationID);
												break;
												default:
												locationId = new CLocationID(sp.LocationID);
												break;
										}
										found = true;
										break;
									}
								}
								handled = true;
								break;
							case EDataType.TELCO_RECEIVE:
								// Telco receive channels use the standard channel-and-parent
								// match.
								foreach (CTelcoReceive tr in subroom.AudioConfigurations[0].TelcoReceives)
									{
									uint TRID = tr.LocationID.IDNode[tr.LocationID.IDNode.Length - 1].ObjectID;
									if (epn == 0 || ((uint)(epn - 1) == TRID && PDevLocationId.IDNode[0].ObjectID == tr.LocationID.IDNode[0].ObjectID))
									{
										switch (obj.Item2)
										{
											// Both NOISE_CANCELLATION and RINGER resolve to the
											// same noise cancellation block of the receive
											// channel.
											case EDataType.NOISE_CANCELLATION:
											case EDataType.RINGER:
												locationId = new CLocationID(tr.NoiseCancellation.LocationID);
												break;
											default:
												locationId = new CLocationID(tr.LocationID);
												break;
										}
										found = true;
										break;
									}
								}
								handled = true;
								break;
							case EDataType.TELCO_TRANSMIT:
								// Telco transmit has no sub-blocks here; a match always returns
								// the channel object itself, whatever the second tuple element is.
								foreach (CTelcoTransmit tt in subroom.AudioConfigurations[0].TelcoTransmits)
								{
									uint TTID = tt.LocationID.IDNode[tt.LocationID.IDNode.Length - 1].ObjectID;
									if (epn == 0 || ((uint)(epn - 1) == TTID && PDevLocationId.IDNode[0].ObjectID == tt.LocationID.IDNode[0].ObjectID))
									{
										locationId = new CLocationID(tt.LocationID);
										found = true;
										break;
									}
								}
								handled = true;
								break;
							case EDataType.VOIP_TRANSMIT:
								// VoIP transmit likewise matches on channel and parent and returns
								// the channel itself.
								foreach (CVoipTransmit vt in subroom.AudioConfigurations[0].VoipTransmits)
								{
									uint VTID = vt.LocationID.IDNode[vt.LocationID.IDNode.Length - 1].ObjectID;
									if (epn == 0 || ((uint)(epn - 1) == VTID && PDevLocationId.IDNode[0].ObjectID == vt.LocationID.IDNode[0].ObjectID))
									{
										locationId = new CLocationID(vt.LocationID);
										found = true;
										break;
									}
								}
								handled = true;
								break;
							case EDataType.USB_TRANSMIT:
								// Unlike most channel types, the parent check for USB transmit
								// compares the first IDNode with the ObjectID taken from the
								// device props, not with PDevLocationId. With no props that
								// ObjectID is 0.
								foreach (CUsbTransmit ut in subroom.AudioConfigurations[0].UsbTransmits)
								{
									uint UTID = ut.LocationID.IDNode[ut.LocationID.IDNode.Length - 1].ObjectID; //set epn == 0 if source(F2V3) channel is 0, which is the select all case.
									if (epn == 0 || ((uint)(epn - 1) == UTID && ObjectID == ut.LocationID.IDNode[0].ObjectID))
									{
										locationId = new CLocationID(ut.LocationID);
										found = true;
										break;
									}
								}
								handled = true;
								break;
							case EDataType.PROCESSING_BLOCK:
								// Processing blocks use the standard match. Their compressor and
								// delay are held in CompressorObject and DelayObject, and FEEDBACK
								// maps to the feedback elimination block.
								foreach (CProcBlock pb in subroom.AudioConfigurations[0].ProcBlocks)
								{
									uint PBID = pb.LocationID.IDNode[pb.LocationID.IDNode.Length - 1].ObjectID;
									if (epn == 0 || ((uint)(epn - 1) == PBID && PDevLocationId.IDNode[0].ObjectID == pb.LocationID.IDNode[0].ObjectID))
									{
										switch (obj.Item2)
										{
											case EDataType.FILTER:
												int Filter = GetFilterIndexFromBlockNumber(ept, bn);
												locationId = new CLocationID(pb.Filter[Filter].LocationID);
												break;
											case EDataType.COMPRESSOR:
												locationId = new CLocationID(pb.CompressorObject.LocationID);
												break;
											case EDataType.FEEDBACK:
												locationId = new CLocationID(pb.FeedbackElimination.LocationID);
												break;
											case EDataType.DELAY_OBJ:
												locationId = new CLocationID(pb.DelayObject.LocationID);
												break;
											default:
												locationId = new CLocationID(pb.LocationID);
												break;
										}
										found = true;
										break;
									}
								}
								handled = true;
								break;
							case EDataType.FADER:
								// Faders match on channel and parent only, and always resolve to
								// the fader itself.
								foreach (CFader fader in subroom.AudioConfigurations[0].Faders)
								{
									uint FaderID = fader.LocationID.IDNode[fader.LocationID.IDNode.Length - 1].ObjectID;
									if (epn == 0 || ((uint)(epn - 1) == FaderID && PDevLocationId.IDNode[0].ObjectID == fader.LocationID.IDNode[0].ObjectID))
									{
										locationId = new CLocationID(fader.LocationID);
										found = true;
										break;
									}
								}
								handled = true;
								break;
							case EDataType.USB_RECEIVE:
								// As with USB transmit, the parent test here uses the props
								// ObjectID rather than the parent location.
								foreach (CUsbReceive ur in subroom.AudioConfigurations[0].UsbReceives)
								{
									uint URID = ur.LocationID.IDNode[ur.LocationID.IDNode.Length - 1].ObjectID;//set epn == 0 if source(F2V3) channel is 0, which is the select all case.
									if (epn == 0 || ((uint)(epn - 1) == URID && ObjectID == ur.LocationID.IDNode[0].ObjectID))
									{
										locationId = new CLocationID(ur.LocationID);
										found = true;
										break;
									}
								}
								handled = true;
								break;
							case EDataType.VOIP_RECEIVE:
								foreach (CVoipReceive vr in subroom.AudioConfigurations[0].VoipReceives)
								{
									uint VRID = vr.LocationID.IDNode[vr.LocationID.IDNode.Length - 1].ObjectID;
									if (epn == 0 || ((uint)(epn - 1) == VRID && PDevLocationId.IDNode[0].ObjectID == vr.LocationID.IDNode[0].ObjectID))
									{
										// The switch has only a default branch, so every sub-type
										// resolves to the VoIP receive channel itself.
										switch (obj.Item2)
										{
											default :
												locationId = new CLocationID(vr.LocationID);
												break;
										}
										found = true;
										break;
									}
								}
								handled = true;
								break;
							case EDataType.CT_BEAMFORMING_MICROPHONE:
								// Beamforming microphones are not matched on a channel node. A mic
								// qualifies when its first IDNode matches the parent, or any mic
								// does when epn is 0. It then needs kernel device props whose
								// first two IDNodes equal the mic's. Finally a vtable PLink entry
								// must carry that device's serial number, the requested type and
								// the ID GetSystemNumbering builds from DID and epn.
								foreach (CCTBeamFormingMicrophone cb in subroom.AudioConfigurations[0].CTBeamformingMicrophones)
								{
									if (epn == 0 || cb.LocationID.IDNode[0].ObjectID == PDevLocationId.IDNode[0].ObjectID)
									{
										foreach (CCTBeamForm2DeviceProps cl in kernel.CTBeamForm2DeviceProps)
										{
											if ((cl.LocationID.IDNode[0].Equals(cb.LocationID.IDNode[0])) &&
												(cl.LocationID.IDNode[1].Equals(cb.LocationID.IDNode[1])))
											{
												// GetPLinkDevicesMatchingSerialNumber links the
												// kernel device to vtable PLink entries through its
												// serial number; the type and ID test below then
												// picks the entry for this channel.
												foreach (CVTablePlink pl in GetPLinkDevicesMatchingSerialNumber(vtable, cl.SerialNumber))
												{
													// The expected PLink ID depends only on DID and epn,
													// so it is the same for every entry in this loop.
													uint ccbid = MyConvert.ToUInt32(GetSystemNumbering(DID, epn));
													if ((pl.Type == (ushort)obj.Item1) && (pl.ID == ccbid))
													{
														switch (obj.Item2)
														{
															case EDataType.FILTER:
																int Filter_CTBFMicIndex = GetFilterIndexFromBlockNumber(ept, bn);
																locationId = new CLocationID(cb.Filter[Filter_CTBFMicIndex].LocationID);
																break;
															// As for plain microphones, pn 5 under GATE selects
															// the mic itself instead of the gate.
															case EDataType.GATE: locationId = pn == 5 ? new CLocationID(cb.LocationID) : new CLocationID(cb.Gate.LocationID); break;
															case EDataType.NOISE_CANCELLATION: locationId = new CLocationID(cb.NoiseCancellation.LocationID); break;
															case EDataType.PRESENTER_MODE:
																{
																	// Presenter zones start at pn 2. pn 2 to 7 map to
																	// BFZone[0] to BFZone[5], so pn 4 selects BFZone[2];
																	// any other pn addresses the microphone.
																	switch (pn)
																	{
																		case 2:
																			locationId = new CLocationID(cb.BFZone[0].LocationID);
																			break;
																		case 3:
																			locationId = new CLocationID(cb.BFZone[1].LocationID);
																			break;
																		case 4:
																			locationId = new CLocationID(cb.BFZone[2].LocationID);
																			break;
																		case 5:
																			locationId = new CLocationID(cb.BFZone[3].LocationID);
																			break;
																		case 6:
																			locationId = new CLocationID(cb.BFZone[4].LocationID);
																			break;
																		case 7:
																			locationId = new CLocationID(cb.BFZone[5].LocationID);
																			break;
																		default:
																			locationId = new CLocationID(cb.LocationID);
																			break;
																	}
																	break;
																}
															default: locationId = new CLocationID(cb.LocationID); break;
														}
														found = true;
														// This break leaves only the PLink loop. The device
														// props and microphone loops carry on, so a later
														// qualifying microphone replaces locationId, and the
														// last match in the subroom is the one returned.
														break;
													}
												}

											}
										}
									}
								}
								handled = true;
								break;
							case EDataType.CTHBEAMFORMING_MICROPHONE:
								// The CTH variant follows the CT beamforming path, using its own
								// microphone list and CTHBeamForm2DeviceProps for the device
								// match.
								foreach (CCTHBeamFormingMicrophone cth in subroom.AudioConfigurations[0].CTHBeamformingMicrophones)
								{
									if (epn == 0 || cth.LocationID.IDNode[0].ObjectID ==PDevLocationId.IDNode[0].ObjectID)
									{
										foreach (CCTHBeamForm2DeviceProps cthf in kernel.CTHBeamForm2DeviceProps)
										{
											if ((cthf.LocationID.IDNode[0].Equals(cth.LocationID.IDNode[0])) &&
												(cthf.LocationID.IDNode[1].Equals(cth.LocationID.IDNode[1])))
											{
												foreach (CVTablePlink pl in GetPLinkDevicesMatchingSerialNumber(vtable, cthf.SerialNumber))
												{
													uint ccbid = MyConvert.ToUInt32(GetSystemNumbering(DID, epn));
													if ((pl.Type == (ushort)obj.Item1) && (pl.ID == ccbid))
													{
														switch (obj.Item2)
														{
															case EDataType.FILTER:
																int Filter_CTHBFMicIndex = GetFilterIndexFromBlockNumber(ept, bn);
																locationId = new CLocationID(cth.Filter[Filter_CTHBFMicIndex].LocationID);
																break;
															case EDataType.GATE: locationId = pn == 5 ? new CLocationID(cth.LocationID) : new CLocationID(cth.Gate.LocationID); break;
															case EDataType.NOISE_CANCELLATION: locationId = new CLocationID(cth.NoiseCancellation.LocationID); break;
															case EDataType.PRESENTER_MODE:
																{
																	// Same zone numbering as the CT variant: pn 2 to 7
																	// give BFZone[0] to BFZone[5], and other values
																	// address the microphone.
																	switch (pn)
																	{
																		case 2:
																			locationId = new CLocationID(cth.BFZone[0].LocationID);
																			break;
																		case 3:
																			locationId = new CLocationID(cth.BFZone[1].LocationID);
																			break;
																		case 4:
																			locationId = new CLocationID(cth.BFZone[2].LocationID);
																			break;
																		case 5:
																			locationId = new CLocationID(cth.BFZone[3].LocationID);
																			break;
																		case 6:
																			locationId = new CLocationID(cth.BFZone[4].LocationID);
																			break;
																		case 7:
																			locationId = new CLocationID(cth.BFZone[5].LocationID);
																			break;
																		default:
																			locationId = new CLocationID(cth.LocationID);
																			break;
																	}
																	break;
																}
															default: locationId = new CLocationID(cth.LocationID); break;
														}
														found = true;
														break;
													}
												}

											}
										}
									}
								}
								handled = true;
								break;
							case EDataType.CT2_BEAMFORMING_MICROPHONE:
								// CT2 beamforming mics match through CT2DeviceProps and, unlike
								// the CT and CTH variants, also map AGC.
								foreach (CCT2BeamFormingMicrophone cb in subroom.AudioConfigurations[0].CT2BeamFormingMicrophone)
								{
									if (epn == 0 || cb.LocationID.IDNode[0].ObjectID == PDevLocationId.IDNode[0].ObjectID)
									{
										foreach (CCT2DeviceProps cb2 in kernel.CT2DeviceProps)
										{
											if ((cb2.LocationID.IDNode[0].Equals(cb.LocationID.IDNode[0])) &&
												(cb2.LocationID.IDNode[1].Equals(cb.LocationID.IDNode[1])))
											{
												foreach (CVTablePlink pl in GetPLinkDevicesMatchingSerialNumber(vtable, cb2.SerialNumber))
												{
													uint ccbid = MyConvert.ToUInt32(GetSystemNumbering(DID, epn));
													if ((pl.Type == (ushort)obj.Item1) && (pl.ID == ccbid))
													{
														switch (obj.Item2)
														{
															case EDataType.FILTER:
																int Filter_CT2BFMicIndex = GetFilterIndexFromBlockNumber(ept, bn);
																locationId = new CLocationID(cb.Filter[Filter_CT2BFMicIndex].LocationID);
																break;
															case EDataType.GATE: locationId = pn == 5 ? new CLocationID(cb.LocationID) : new CLocationID(cb.Gate.LocationID); break;
															case EDataType.NOISE_CANCELLATION: locationId = new CLocationID(cb.NoiseCancellation.LocationID); break;
															case EDataType.AGC: locationId = new CLocationID(cb.AGC.LocationID); break;
															case EDataType.PRESENTER_MODE:
																{
																	// CT2 has twelve zones, and each can be reached from
																	// six pn ranges: 2–13, 14–25, 30–41, 42–53, 54–65
																	// and 66–77. Within each range the first value gives
																	// BFZone[0]. For example, pn 31 is the second value
																	// of the 30–41 range and gives BFZone[1]. pn 26 to
																	// 29 and values outside the ranges fall to the
																	// default and address the microphone.
																	switch (pn)
																	{
																		case 2:
																		case 14:
																		case 30:
																		case 42:
																		case 54:
																		case 66:
																			locationId = new CLocationID(cb.BFZone[0].LocationID);
																			break;
																		case 3:
																		case 15:
																		case 31:
																		case 43:
																		case 55:
																		case 67:
																			locationId = new CLocationID(cb.BFZone[1].LocationID);
																			break;
																		case 4:
																		case 16:
																		case 32:
																		case 44:
																		case 56:
																		case 68:
																			locationId = new CLocationID(cb.BFZone[2].LocationID);
																			break;
																		case 5:
																		case 17:
																		case 33:
																		case 45:
																		case 57:
																		case 69:
																			locationId = new CLocationID(cb.BFZone[3].LocationID);
																			break;
																		case 6:
																		case 18:
																		case 34:
																		case 46:
																		case 58:
																		case 70:
																			locationId = new CLocationID(cb.BFZone[4].LocationID);
																			break;
																		case 7:
																		case 19:
																		case 35:
																		case 47:
																		case 59:
																		case 71:
																			locationId = new CLocationID(cb.BFZone[5].LocationID);
																			break;
																		case 8:
																		case 20:
																		case 36:
																		case 48:
																		case 60:
																		case 72:
																			locationId = new CLocationID(cb.BFZone[6].LocationID);
																			break;
																		case 9:
																		case 21:
																		case 37:
																		case 49:
																		case 61:
																		case 73:
																			locationId = new CLocationID(cb.BFZone[7].LocationID);
																			break;
																		case 10:
																		case 22:
																		case 38:
																		case 50:
																		case 62:
																		case 74:
																			locationId = new CLocationID(cb.BFZone[8].LocationID);
																			break;
																		case 11:
																		case 23:
																		case 39:
																		case 51:
																		case 63:
																		case 75:
																			locationId = new CLocationID(cb.BFZone[9].LocationID);
																			break;
																		case 12:
																		case 24:
																		case 40:
																		case 52:
																		case 64:
																		case 76:
																			locationId = new CLocationID(cb.BFZone[10].LocationID);
																			break;
																		case 13:
																		case 25:
																		case 41:
																		case 53:
																		case 65:
																		case 77:
																			locationId = new CLocationID(cb.BFZone[11].LocationID);
																			break;

																		default:
																			locationId = new CLocationID(cb.LocationID);
																			break;
																	}
																	break;
																}
															default: locationId = new CLocationID(cb.LocationID); break;
														}
														found = true;
														break;
													}
												}

											}
										}
									}
								}
								handled = true;
								break;
							case EDataType.BEAMFORMING_MICROPHONE:
								// Plain beamforming mics use BeamForm2DeviceProps. Here the PLink
								// test is ORed with isAGroup, so for a group every PLink entry of
								// a matching device qualifies.
								foreach (CBeamFormingMicrophone beamFormMic in subroom.AudioConfigurations[0].BeamFormingMicrophones)
								{
									if (epn == 0 || beamFormMic.LocationID.IDNode[0].ObjectID == PDevLocationId.IDNode[0].ObjectID)
									{
										foreach (CBeamForm2DeviceProps beamFormer in kernel.BeamForm2DeviceProps)
										{
											if ((beamFormer.LocationID.IDNode[0].Equals(beamFormMic.LocationID.IDNode[0])
												&& (beamFormer.LocationID.IDNode[1].Equals(beamFormMic.LocationID.IDNode[1]))))
											{
												foreach (CVTablePlink pl in GetPLinkDevicesMatchingSerialNumber(vtable, beamFormer.SerialNumber))
												{
													uint beamFormerID = MyConvert.ToUInt32(GetSystemNumbering(DID, epn));
													if ((pl.Type == (ushort)obj.Item1 && pl.ID == beamFormerID) | isAGroup)
													{
														switch (obj.Item2)
														{
															case EDataType.FILTER:
																int Filter_BFMicIndex = GetFilterIndexFromBlockNumber(ept, bn);
																locationId = new CLocationID(beamFormMic.Filter[Filter_BFMicIndex].LocationID);
																break;
															case EDataType.GATE: locationId = pn == 5 ? new CLocationID(beamFormMic.LocationID) : new CLocationID(beamFormMic.Gate.LocationID); break;
															case EDataType.NOISE_CANCELLATION: locationId = new CLocationID(beamFormMic.NoiseCancellation.LocationID); break;
															case EDataType.PRESENTER_MODE:
																{
																	// For this type the zones start at pn 5: pn 5 to 10
																	// map to BFZone[0] to BFZone[5], so pn 7 gives
																	// BFZone[2].
																	switch (pn)
																	{
																		case 5:
																			locationId = new CLocationID(beamFormMic.BFZone[0].LocationID);
																			break;
																		case 6:
																			locationId = new CLocationID(beamFormMic.BFZone[1].LocationID);
																			break;
																		case 7:
																			locationId = new CLocationID(beamFormMic.BFZone[2].LocationID);
																			break;
																		case 8:
																			locationId = new CLocationID(beamFormMic.BFZone[3].LocationID);
																			break;
																		case 9:
																			locationId = new CLocationID(beamFormMic.BFZone[4].LocationID);
																			break;
																		case 10:
																			locationId = new CLocationID(beamFormMic.BFZone[5].LocationID);
																			break;
																		default:
																			locationId = new CLocationID(beamFormMic.LocationID);
																			break;
																	}
																	break;
																}
															default: locationId = new CLocationID(beamFormMic.LocationID); break;
														}
														found = true;
														break;
													}
												}
											}
										}
									}
								}
								handled = true;
								break;
							case EDataType.DIALOG360_MICROPHONE:
								// Dialog360 microphones follow the beamforming pattern through
								// Dialog360MicDeviceProps and map only FILTER and PRESENTER_MODE
								// to sub-blocks.
								foreach (CDialog360Microphone cd in subroom.AudioConfigurations[0].Dialog360Microphone)
								{
									if (epn == 0 || cd.LocationID.IDNode[0].ObjectID == PDevLocationId.IDNode[0].ObjectID)
									{
										foreach (CDialog360MicDeviceProps cd3 in kernel.Dialog360MicDeviceProps)
										{
											if ((cd3.LocationID.IDNode[0].Equals(cd.LocationID.IDNode[0])) &&
												(cd3.LocationID.IDNode[1].Equals(cd.LocationID.IDNode[1])))
											{
												foreach (CVTablePlink pl in GetPLinkDevicesMatchingSerialNumber(vtable, cd3.SerialNumber))
												{
													uint cdid = MyConvert.ToUInt32(GetSystemNumbering(DID, epn));
													if ((pl.Type == (ushort)obj.Item1) && (pl.ID == cdid))
													{
														switch (obj.Item2)
														{
															case EDataType.FILTER:
																int Filter_Dialog360MicIndex = GetFilterIndexFromBlockNumber(ept, bn);
																locationId = new CLocationID(cd.Filter[Filter_Dialog360MicIndex].LocationID);
																break;
															case EDataType.PRESENTER_MODE:
																{
																	// Twelve zones are reachable from two ranges: pn 2
																	// to 13 give BFZone[pn - 2], and pn 14 to 25 give
																	// BFZone[pn - 14]. So pn 15 selects BFZone[1]; other
																	// values address the microphone.
																	ushort pmCnt = pn;
																	if (pmCnt == 2 || pmCnt == 14)
																	{
																		locationId = new CLocationID(cd.BFZone[0].LocationID);
																	}
																	else if (pmCnt == 3 || pmCnt == 15)
																	{
																		locationId = new CLocationID(cd.BFZone[1].LocationID);
																	}
																	else if (pmCnt == 4 || pmCnt == 16)
																	{
																		locationId = new CLocationID(cd.BFZone[2].LocationID);
																	}
																	else if (pmCnt == 5 || pmCnt == 17)
																	{
																		locationId = new CLocationID(cd.BFZone[3].LocationID);
																	}
																	else if (pmCnt == 6 || pmCnt == 18)
																	{
																		locationId = new CLocationID(cd.BFZone[4].LocationID);
																	}
																	else if (pmCnt == 7 || pmCnt == 19)
																	{
																		locationId = new CLocationID(cd.BFZone[5].LocationID);
																	}
																	else if (pmCnt == 8 || pmCnt == 20)
																	{
																		locationId = new CLocationID(cd.BFZone[6].LocationID);
																	}
																	else if (pmCnt == 9 || pmCnt == 21)
																	{
																		locationId = new CLocationID(cd.BFZone[7].LocationID);
																	}
																	else if (pmCnt == 10 || pmCnt == 22)
																	{
																		locationId = new CLocationID(cd.BFZone[8].LocationID);
																	}
																	else if (pmCnt == 11 || pmCnt == 23)
																	{
																		locationId = new CLocationID(cd.BFZone[9].LocationID);
																	}
																	else if (pmCnt == 12 || pmCnt == 24)
																	{
																		locationId = new CLocationID(cd.BFZone[10].LocationID);
																	}
																	else if (pmCnt == 13 || pmCnt == 25)
																	{
																		locationId = new CLocationID(cd.BFZone[11].LocationID);
																	}
																	else
																	{
																		locationId = new CLocationID(cd.LocationID);
																	}
																	break;
																}

															default: locationId = new CLocationID(cd.LocationID); break;
														}
														found = true;
														break;
													}
												}

											}
										}
									}
								}
								handled = true;
								break;
							case EDataType.HUDDLE_LINE_INPUT:
								// Huddle line inputs use the standard channel-and-parent match;
								// the signal generator is their only sub-block.
								foreach (CHuddleLineInput hlsi in subroom.AudioConfigurations[0].HuddleLineInputs)
								{
									uint HuddleLineInputId = hlsi.LocationID.IDNode[hlsi.LocationID.IDNode.Length - 1].ObjectID;
									if (epn == 0 || ((uint)(epn - 1) == HuddleLineInputId && PDevLocationId.IDNode[0].ObjectID == hlsi.LocationID.IDNode[0].ObjectID))
									{
										switch(obj.Item2)
										{
											case EDataType.SIGNAL_GENERATOR:
												locationId = new CLocationID(hlsi.SignalGenerator.LocationID);
												break;
											default:
												locationId = new CLocationID(hlsi.LocationID);
												break;
										}
										found = true;
										break;
									}
								}
								handled = true;
								break;
							case EDataType.HUDDLE_MICROPHONE:
								// Huddle microphones mirror plain microphones, including pn 5
								// under GATE addressing the mic itself, but have no delay block.
								foreach (CHuddleMicrophone hmic in subroom.AudioConfigurations[0].HuddleMicrophones)
								{
									uint HuddleMicId = hmic.LocationID.IDNode[hmic.LocationID.IDNode.Length - 1].ObjectID;
									if (epn == 0 || ((uint)(epn - 1) == HuddleMicId && PDevLocationId.IDNode[0].ObjectID == hmic.LocationID.IDNode[0].ObjectID))
									{
										switch (obj.Item2)
										{
											case EDataType.GATE: locationId = pn == 5 ? new CLocationID(hmic.LocationID) : new CLocationID(hmic.Gate.LocationID); break;
											case EDataType.FILTER:
												int Filter_HuddleMicIndex = GetFilterIndexFromBlockNumber(ept, bn);
												locationId = new CLocationID(hmic.Filter[Filter_HuddleMicIndex].LocationID);
												break;
											case EDataType.AGC: locationId = new CLocationID(hmic.AGC.LocationID); break;
											case EDataType.NOISE_CANCELLATION: locationId = new CLocationID(hmic.NoiseCancellation.LocationID); break;
											case EDataType.SIGNAL_GENERATOR: locationId = new CLocationID(hmic.SignalGenerator.LocationID); break;
											default:
												locationId = new CLocationID(hmic.LocationID);
												break;
										}
										found = true;
										break;
									}
								}
								handled = true;
								break;
							case EDataType.HUDDLE_OUTPUT:
								foreach (CHuddleOutput hop in subroom.AudioConfigurations[0].HuddleOutputs)
								{
									uint HuddleOpID = hop.LocationID.IDNode[hop.LocationID.IDNode.Length - 1].ObjectID;
									if (epn == 0 || ((uint)(epn - 1) == HuddleOpID && PDevLocationId.IDNode[0].ObjectID == hop.LocationID.IDNode[0].ObjectID))
									{
										switch (obj.Item2)
										{
											case EDataType.GRAPHIC_EQUALIZER:
												{
													// Same equalizer numbering as outputs; an unlisted
													// pn ends the search with null.
													switch (pn)
													{
														case 1:
															locationId = new CLocationID(hop.GraphicEqualizer.LocationID);
															break;
														case 2:
															locationId = new CLocationID(hop.GraphicEqualizer.EQBand[0].LocationID);
															break;
														case 3:
															locationId = new CLocationID(hop.GraphicEqualizer.EQBand[1].LocationID);
															break;
														case 4:
															locationId = new CLocationID(hop.GraphicEqualizer.EQBand[2].LocationID);
															break;
														case 5:
															locationId = new CLocationID(hop.GraphicEqualizer.EQBand[3].LocationID);
															break;
														case 6:
															locationId = new CLocationID(hop.GraphicEqualizer.EQBand[4].LocationID);
															break;
														case 7:
															locationId = new CLocationID(hop.GraphicEqualizer.EQBand[5].LocationID);
															break;
														case 8:
															locationId = new CLocationID(hop.GraphicEqualizer.EQBand[6].LocationID);
															break;
														case 9:
															locationId = new CLocationID(hop.GraphicEqualizer.EQBand[7].LocationID);
															break;
														case 10:
															locationId = new CLocationID(hop.GraphicEqualizer.EQBand[8].LocationID);
															break;
														case 11:
															locationId = new CLocationID(hop.GraphicEqualizer.EQBand[9].LocationID);
															break;

														default:
															break;
													}
													break;
												}
											case EDataType.LIMITER_OBJ:
												locationId = new CLocationID(hop.Limiter.LocationID);
												break;
											default:
												locationId = new CLocationID(hop.LocationID);
												break;
										}
										found = true;
										break;
									}
								}
								handled = true;
								break;
							case EDataType.HUDDLE_PROCBLOCK:
								// Huddle processing blocks keep their compressor in
								// HuddleCompressor rather than CompressorObject.
								foreach (CHuddleProcBlock hp in subroom.AudioConfigurations[0].HuddleProcBlocks)
								{
									uint HuddlePBID = hp.LocationID.IDNode[hp.LocationID.IDNode.Length - 1].ObjectID;
									if (epn == 0 || ((uint)(epn - 1) == HuddlePBID && PDevLocationId.IDNode[0].ObjectID == hp.LocationID.IDNode[0].ObjectID))
									{
										switch (obj.Item2)
										{
											case EDataType.DELAY_OBJ:
												locationId = new CLocationID(hp.DelayObject.LocationID);
												break;
											case EDataType.FILTER:
												int Filter = GetFilterIndexFromBlockNumber(ept, bn);
												locationId = new CLocationID(hp.Filter[Filter].LocationID);
												break;
											case EDataType.COMPRESSOR:
												locationId = new CLocationID(hp.HuddleCompressor.LocationID);
												break;
											default:
												locationId = new CLocationID(hp.LocationID);
												break;
										}
										found = true;
										break;
									}
								}
								handled = true;
								break;
							case EDataType.HUDDLE_SPEAKER_OUTPUT:
								// Huddle speaker outputs repeat the huddle output mapping for
								// equalizer and limiter.
								foreach (CHuddleSpeakerOutput hsop in subroom.AudioConfigurations[0].HuddleSpeakerOutputs)
								{
									uint HuddleSpeakerOpID = hsop.LocationID.IDNode[hsop.LocationID.IDNode.Length - 1].ObjectID;
									if (epn == 0 || ((uint)(epn - 1) == HuddleSpeakerOpID && PDevLocationId.IDNode[0].ObjectID == hsop.LocationID.IDNode[0].ObjectID))
									{
										switch (obj.Item2)
										{
											case EDataType.GRAPHIC_EQUALIZER:
												{
													switch (pn)
													{
														case 1:
															locationId = new CLocationID(hsop.GraphicEqualizer.LocationID);
															break;
														case 2:
															locationId = new CLocationID(hsop.GraphicEqualizer.EQBand[0].LocationID);
															break;
														case 3:
															locationId = new CLocationID(hsop.GraphicEqualizer.EQBand[1].LocationID);
															break;
														case 4:
															locationId = new CLocationID(hsop.GraphicEqualizer.EQBand[2].LocationID);
															break;
														case 5:
															locationId = new CLocationID(hsop.GraphicEqualizer.EQBand[3].LocationID);
															break;
														case 6:
															locationId = new CLocationID(hsop.GraphicEqualizer.EQBand[4].LocationID);
															break;
														case 7:
															locationId = new CLocationID(hsop.GraphicEqualizer.EQBand[5].LocationID);
															break;
														case 8:
															locationId = new CLocationID(hsop.GraphicEqualizer.EQBand[6].LocationID);
															break;
														case 9:
															locationId = new CLocationID(hsop.GraphicEqualizer.EQBand[7].LocationID);
															break;
														case 10:
															locationId = new CLocationID(hsop.GraphicEqualizer.EQBand[8].LocationID);
															break;
														case 11:
															locationId = new CLocationID(hsop.GraphicEqualizer.EQBand[9].LocationID);
															break;

														default:
															break;
													}
													break;
												}
											case EDataType.LIMITER_OBJ:
												locationId = new CLocationID(hsop.Limiter.LocationID);
												break;
											default:
												locationId = new CLocationID(hsop.LocationID);
												break;
										}
										found = true;
										break;
									}
								}
								handled = true;
								break;
							case EDataType.HUDDLE_AUX_RECEIVE:
								// Aux receives and transmits, gating groups, Dante inputs and
								// outputs, output references and Bluetooth channels all use the
								// standard match and resolve to the matched channel itself.
								foreach (CHuddleAuxReceive har in subroom.AudioConfigurations[0].HuddleAuxReceives)
								{
									uint HuddleAuxRID = har.LocationID.IDNode[har.LocationID.IDNode.Length - 1].ObjectID;
									if (epn == 0 || ((uint)(epn - 1) == HuddleAuxRID && PDevLocationId.IDNode[0].ObjectID == har.LocationID.IDNode[0].ObjectID))
									{
										locationId = new CLocationID(har.LocationID);
										found = true;
										break;
									}
								}
								handled = true;
								break;
							case EDataType.HUDDLE_AUX_TRANSMIT:
								foreach (CHuddleAuxTransmit hat in subroom.AudioConfigurations[0].HuddleAuxTransmits)
								{
									uint HuddleAuxTID = hat.LocationID.IDNode[hat.LocationID.IDNode.Length - 1].ObjectID;
									if (epn == 0 || ((uint)(epn - 1) == HuddleAuxTID && PDevLocationId.IDNode[0].ObjectID == hat.LocationID.IDNode[0].ObjectID))
									{
										locationId = new CLocationID(hat.LocationID);
										found = true;
										break;
									}
								}
								handled = true;
								break;
							case EDataType.GATING_GROUP_PROPS:
								foreach (CGatingGroupProps ggp in subroom.AudioConfigurations[0].GatingGroupPropsObjs)
								{
									uint GatingID = ggp.LocationID.IDNode[ggp.LocationID.IDNode.Length - 1].ObjectID;
									if (epn == 0 || ((uint)(epn - 1) == GatingID && PDevLocationId.IDNode[0].ObjectID == ggp.LocationID.IDNode[0].ObjectID))
									{
										locationId = new CLocationID(ggp.LocationID);
										found = true;
										break;
									}

								}
								handled = true;
								break;
							case EDataType.DANTE_INPUT:
								foreach (CDanteInput di in subroom.AudioConfigurations[0].DanteInput)
								{
									uint DanteInputID = di.LocationID.IDNode[di.LocationID.IDNode.Length - 1].ObjectID;
									if (epn == 0 || ((uint)(epn - 1) == DanteInputID && PDevLocationId.IDNode[0].ObjectID == di.LocationID.IDNode[0].ObjectID))
									{
										locationId = new CLocationID(di.LocationID);
										found = true;
										break;
									}

								}
								handled = true;
								break;
							case EDataType.HUDDLE_AUDIO_INTERFACE:
								{
									// The huddle audio interface needs no lookup. The parent
									// location built at the top is returned as it is as soon as
									// any subroom is visited; with no props, that is the one-node
									// location made from epn.
									locationId = PDevLocationId;
									found = true;
									handled = true;
								}
								break;
							case EDataType.DANTE_OUTPUT:
								foreach (CDanteOutput dop in subroom.AudioConfigurations[0].DanteOutput)
								{
									uint DanteOutputID = dop.LocationID.IDNode[dop.LocationID.IDNode.Length - 1].ObjectID;
									if (epn == 0 || ((uint)(epn - 1) == DanteOutputID && PDevLocationId.IDNode[0].ObjectID == dop.LocationID.IDNode[0].ObjectID))
									{
										locationId = new CLocationID(dop.LocationID);
										found = true;
										break;
									}

								}
								handled = true;
								break;
							case EDataType.OUTPUT_REFERENCE:
								foreach (COutputRefCustomProps prop in subroom.AudioConfigurations[0].OutputRefCustomPropsArray)
								{
									uint OutputReferenceID = prop.LocationID.IDNode[prop.LocationID.IDNode.Length - 1].ObjectID;
									if (epn == 0 || ((uint)(epn - 1) == OutputReferenceID && PDevLocationId.IDNode[0].ObjectID == prop.LocationID.IDNode[0].ObjectID))
									{
										locationId = new CLocationID(prop.LocationID);
										found = true;
										break;
									}
								}
								handled = true;
								break;
							case EDataType.USB_TRANSMIT_EXP:
								// USB expander channels match on the props ObjectID, or on any
								// channel for a group. Then an expander device in
								// CP2USBExpanderDevicePropsArray must share the first two IDNodes,
								// and a PLink entry must match the type and a 16-bit ID.
								foreach (CUsbTransmitExp utx in subroom.AudioConfigurations[0].UsbTransmitExps)
								{
									if (((CUsbTransmitExp)utx).LocationID.IDNode[0].ObjectID == ObjectID | isAGroup)
									{
										foreach (CCP2USBExpanderDeviceProps cpexp in kernel.CP2USBExpanderDevicePropsArray)
										{
											if ((cpexp.LocationID.IDNode[0].Equals(((CUsbTransmitExp)utx).LocationID.IDNode[0])) &&
												(cpexp.LocationID.IDNode[1].Equals(((CUsbTransmitExp)utx).LocationID.IDNode[1])))
											{
												foreach (CVTablePlink pl in GetPLinkDevicesMatchingSerialNumber(vtable, cpexp.SerialNumber))
												{
													// The ID is converted to ushort here, unlike the
													// 32-bit conversion used for the beamforming types.
													ushort uid = MyConvert.ToUInt16(GetSystemNumbering(DID, epn));
													if ((pl.Type == (ushort)obj.Item1) && (pl.ID == uid))
													{
														uint temp3 = ((CUsbTransmitExp)utx).LocationID.IDNode[((CUsbTransmitExp)utx).LocationID.IDNode.Length - 1].ObjectID;

														// Each expander holds two channels, told apart by
														// the last IDNode. An odd epn selects the channel
														// whose last ObjectID is 1, and an even epn the one
														// with 0. For epn 3 the test is 1 == temp3; for epn
														// 4 it is 0 == temp3.
														if ((uint)((epn % 2) == 1 ? 1 : 0) == temp3)
														{
																locationId = new CLocationID(((CUsbTransmitExp)utx).LocationID);
															found = true;
															// This break ends only the PLink loop, so later
															// expanders or channels can still match and
															// overwrite locationId.
															break;
														}
													}
												}
											}
										}
									}
								}
								handled = true;
								break;
							case EDataType.USB_RECEIVE_EXP:
								foreach (CUsbReceiveExp urx in subroom.AudioConfigurations[0].UsbReceiveExps)
								{
									if (((CUsbReceiveExp)urx).LocationID.IDNode[0].ObjectID == ObjectID | isAGroup)
									{
										foreach (CCP2USBExpanderDeviceProps cpexp in kernel.CP2USBExpanderDevicePropsArray)
										{
											if ((cpexp.LocationID.IDNode[0].Equals(((CUsbReceiveExp)urx).LocationID.IDNode[0])) &&
												(cpexp.LocationID.IDNode[1].Equals(((CUsbReceiveExp)urx).LocationID.IDNode[1])))
											{
												foreach (CVTablePlink pl in GetPLinkDevicesMatchingSerialNumber(vtable, cpexp.SerialNumber))
												{
													ushort uid = MyConvert.ToUInt16(GetSystemNumbering(DID, epn));
													if ((pl.Type == (ushort)obj.Item1) && (pl.ID == uid))
													{
														uint temp3 = ((CUsbReceiveExp)urx).LocationID.IDNode[((CUsbReceiveExp)urx).LocationID.IDNode.Length - 1].ObjectID;
														
														// Same parity rule as for transmit: odd epn picks
														// last ObjectID 1, even epn picks 0.
														if ((uint)((epn % 2) == 1 ? 1 : 0) == temp3)
														{
															locationId = new CLocationID(((CUsbReceiveExp)urx).LocationID);
															found = true;
															break;
														}
													}
												}
											}
										}
									}
								}
								handled = true;
								break;
							case EDataType.BLUETOOTH_RECEIVE:
								foreach (CBluetoothReceive br in subroom.AudioConfigurations[0].BluetoothReceives)
								{
									uint BluetoothRID = br.LocationID.IDNode[br.LocationID.IDNode.Length - 1].ObjectID;
									if (epn == 0 || ((uint)(epn - 1) == BluetoothRID && PDevLocationId.IDNode[0].ObjectID == br.LocationID.IDNode[0].ObjectID))
									{
										locationId = new CLocationID(br.LocationID);
										found = true;
										break;
									}
								}
								handled = true;
								break;
							case EDataType.BLUETOOTH_TRANSMIT:
								foreach (CBluetoothTransmit bt in subroom.AudioConfigurations[0].BluetoothTransmits)
								{
									uint BluetoothTID = bt.LocationID.IDNode[bt.LocationID.IDNode.Length - 1].ObjectID;
									if (epn == 0 || ((uint)(epn - 1) == BluetoothTID && PDevLocationId.IDNode[0].ObjectID == bt.LocationID.IDNode[0].ObjectID))
									{
										locationId = new CLocationID(bt.LocationID);
										found = true;
										break;
									}
								}
								handled = true;
								break;
							case EDataType.SOURCE_RACK_OUTPUT:
								{
									// Like the huddle audio interface, a source rack output
									// resolves straight to the parent location.
									locationId = PDevLocationId;
									found = true;
									handled = true;
								}
								break;
							case EDataType.CTSPEAKER_OUTPUT:
								// CT speaker outputs use the CT beamforming device props. Unless
								// isAGroup is set, the PLink Name must also equal the output's
								// ChannelName.
								foreach (CCTSpeakerOutput cutp in subroom.AudioConfigurations[0].CTSpeakerOutput)
								{
									if (epn == 0 || cutp.LocationID.IDNode[0].ObjectID == PDevLocationId.IDNode[0].ObjectID)
									{
										foreach (CCTBeamForm2DeviceProps cl in kernel.CTBeamForm2DeviceProps)
										{
											if ((cl.LocationID.IDNode[0].Equals(cutp.LocationID.IDNode[0])) &&
												(cl.LocationID.IDNode[1].Equals(cutp.LocationID.IDNode[1])))
											{
												foreach (CVTablePlink pl in GetPLinkDevicesMatchingSerialNumber(vtable, cl.SerialNumber))
												{
													uint ccbid = MyConvert.ToUInt32(GetSystemNumbering(DID, epn));
													if ((pl.Type == (ushort)obj.Item1 && pl.ID == ccbid && pl.Name == cutp.ChannelName) | isAGroup)
													{
														// Only FILTER selects a sub-block; any other
														// sub-type addresses the output itself.
														if (obj.Item2 ==(EDataType.FILTER) )
														{
															int Filter_Outp = GetFilterIndexFromBlockNumber(ept, bn);
															locationId = new CLocationID(cutp.Filter[Filter_Outp].LocationID);
														}
														else
														{
															locationId = new CLocationID(cutp.LocationID);
														}

														found = true;
														break;
													}
												}
											}
										}
									}
									// This check stops the output scan once a match is made, so
									// the first qualifying output is kept. Later device props for
									// that same output can still overwrite it.
									if(found == true)
									{
										break;
									}
								}
								handled = true;
								break;
							case EDataType.CT2SPEAKER_OUTPUT:
								// CT2 speaker outputs use CT2DeviceProps, with the same
								// ChannelName and FILTER rules as CT speaker outputs.
								foreach (CCT2SpeakerOutput cutp in subroom.AudioConfigurations[0].CT2SpeakerOutput)
								{
									if (epn == 0 || cutp.LocationID.IDNode[0].ObjectID == PDevLocationId.IDNode[0].ObjectID)
									{
										foreach (CCT2DeviceProps cl in kernel.CT2DeviceProps)
										{
											if ((cl.LocationID.IDNode[0].Equals(cutp.LocationID.IDNode[0])) &&
												(cl.LocationID.IDNode[1].Equals(cutp.LocationID.IDNode[1])))
											{
												foreach (CVTablePlink pl in GetPLinkDevicesMatchingSerialNumber(vtable, cl.SerialNumber))
												{
													uint ccbid = MyConvert.ToUInt32(GetSystemNumbering(DID, epn));
													if ((pl.Type == (ushort)obj.Item1 && pl.ID == ccbid && pl.Name == cutp.ChannelName) | isAGroup)
													{
														if (obj.Item2 ==(EDataType.FILTER))
														{
															int Filter_Outp = GetFilterIndexFromBlockNumber(ept, bn);
															locationId = new CLocationID(cutp.Filter[Filter_Outp].LocationID);
														}
														else
														{
															locationId = new CLocationID(cutp.LocationID);
														}

														found = true;
														break;
													}
												}
											}
										}
									}
									if (found == true)
									{
										break;
									}
								}
								handled = true;
								break;
							case EDataType.DIALOG360_SPEAKER_OUTPUT:
								// Dialog360 speaker outputs are matched through
								// Dialog360MicDeviceProps, the same props used for Dialog360
								// microphones.
								foreach (CDialog360SpeakerOutput cutp in subroom.AudioConfigurations[0].Dialog360SpeakerOutput)
								{
									if (epn == 0 || cutp.LocationID.IDNode[0].ObjectID == PDevLocationId.IDNode[0].ObjectID)
									{
										foreach (CDialog360MicDeviceProps cd3 in kernel.Dialog360MicDeviceProps)
										{
											if ((cd3.LocationID.IDNode[0].Equals(cutp.LocationID.IDNode[0])) &&
												(cd3.LocationID.IDNode[1].Equals(cutp.LocationID.IDNode[1])))
											{
												foreach (CVTablePlink pl in GetPLinkDevicesMatchingSerialNumber(vtable, cd3.SerialNumber))
												{
													uint cdid = MyConvert.ToUInt32(GetSystemNumbering(DID, epn));
													if ((pl.Type == (ushort)obj.Item1 && pl.ID == cdid && pl.Name == cutp.ChannelName) | isAGroup)
													{
														if (obj.Item2 == (EDataType.FILTER))
														{
															int Filter_Outp = GetFilterIndexFromBlockNumber(ept, bn);
															locationId = new CLocationID(cutp.Filter[Filter_Outp].LocationID);
														}
														else
														{
															locationId = new CLocationID(cutp.LocationID);
														}

														found = true;
														break;
													}
												}

											}
										}
									}
									if (found == true)
									{
										break;
									}
								}
								handled = true;
								break;
							case EDataType.VOICELIFT:
								// VoiceLift channels are matched through CT2DeviceProps with the
								// ChannelName test, and map GATE and zone assignments to
								// sub-blocks.
								foreach (CVoiceLift cvl in subroom.AudioConfigurations[0].VoiceLifts)
								{
									if (epn == 0 || cvl.LocationID.IDNode[0].ObjectID == PDevLocationId.IDNode[0].ObjectID)
									{
										foreach (CCT2DeviceProps cl in kernel.CT2DeviceProps)
										{
											if ((cl.LocationID.IDNode[0].Equals(cvl.LocationID.IDNode[0])) &&
												(cl.LocationID.IDNode[1].Equals(cvl.LocationID.IDNode[1])))
											{
												foreach (CVTablePlink pl in GetPLinkDevicesMatchingSerialNumber(vtable, cl.SerialNumber))
												{
													uint ccbid = MyConvert.ToUInt32(GetSystemNumbering(DID, epn));
													if ((pl.Type == (ushort)obj.Item1 && pl.ID == ccbid && pl.Name == cvl.ChannelName) | isAGroup)
													{
														switch (obj.Item2)
														{
															case EDataType.GATE:
																locationId = new CLocationID(cvl.Gate.LocationID);
																break;
															case EDataType.VOICELIFT_ZONEASSIGNMENTS:
																// The zone index comes from
																// GetZoneIndexFromBlockNumber using ept, bn and pn,
																// and indexes cvl.Zone directly.
																int Zone_Index = GetZoneIndexFromBlockNumber(ept, bn,pn);
																locationId = new CLocationID(cvl.Zone[Zone_Index].LocationID);
																break;
															default:
																locationId = new CLocationID(cvl.LocationID);
																break;
														}

														found = true;
														break;
													}
												}

											}
										}
									}
									if (found == true)
									{
										break;
									}
								}
								handled = true;
								break;
							case EDataType.CTHSPEAKER_OUTPUT:
								// CTH speaker outputs use CTHBeamForm2DeviceProps with the same
								// ChannelName and FILTER rules.
								foreach (CCTHSpeakerOutput cutph in subroom.AudioConfigurations[0].CTHSpeakerOutput)
								{
									if (epn == 0 || cutph.LocationID.IDNode[0].ObjectID == PDevLocationId.IDNode[0].ObjectID)
									{
										foreach (CCTHBeamForm2DeviceProps cl in kernel.CTHBeamForm2DeviceProps)
										{
											if ((cl.LocationID.IDNode[0].Equals(cutph.LocationID.IDNode[0])) &&
												(cl.LocationID.IDNode[1].Equals(cutph.LocationID.IDNode[1])))
											{
												foreach (CVTablePlink pl in GetPLinkDevicesMatchingSerialNumber(vtable, cl.SerialNumber))
												{
													uint ccbid = MyConvert.ToUInt32(GetSystemNumbering(DID, epn));
													if ((pl.Type == (ushort)obj.Item1 && pl.ID == ccbid && pl.Name == cutph.ChannelName) | isAGroup)
													{
														if (obj.Item2 ==(EDataType.FILTER))
														{
															int Filter_Outp = GetFilterIndexFromBlockNumber(ept, bn);
															locationId = new CLocationID(cutph.Filter[Filter_Outp].LocationID);
														}
														else
														{
															locationId = new CLocationID(cutph.LocationID);
														}

														found = true;
														break;
													}
												}
											}
										}
									}
									if (found == true)
									{
										break;
									}
								}
								handled = true;
								break;
							case EDataType.TIMP_DEVICE: // if only device selected
								// handled is set but found is not, so every subroom is visited and
								// the method returns null.
								handled = true;
								break;
							case EDataType.DIALOG_MICROPHONE_PROPS:
								// Dialog microphones must match on the props ObjectID, the
								// Dialog20 device props, the PLink ID and channel parity. isAGroup
								// overrides each of these tests. For a group, every dialog
								// microphone qualifies as long as some Dialog20 device props have
								// a PLink entry. Since only the PLink loop is left on a match, the
								// last microphone scanned supplies the result.
								foreach (CDialogMicrophone dmic in
										subroom.AudioConfigurations[0].DialogMicrophones)
								{
									if (dmic.LocationID.IDNode[0].ObjectID == ObjectID || isAGroup)
									{
										foreach (CDialog20DeviceProps dev20 in kernel.Dialog20DevicePropsArray)
										{
											// && binds tighter than ||, so this reads as (same
											// first node and same second node) or isAGroup.
											if (
													(dev20.LocationID.IDNode[0].Equals(dmic.LocationID.IDNode[0])) &&
													(dev20.LocationID.IDNode[1].Equals(dmic.LocationID.IDNode[1]))
													|| isAGroup)
											{
												foreach (CVTablePlink pl in GetPLinkDevicesMatchingSerialNumber(vtable, dev20.SerialNumber))
												{
													ushort uid =MyConvert.ToUInt16(GetSystemNumbering(DID, epn));
													if ((pl.Type == (ushort)obj.Item1 && pl.ID == uid) ||
														isAGroup)
													{
														uint temp3 = dmic.LocationID.IDNode[dmic.LocationID.IDNode.Length - 1].ObjectID;
														// Parity here is the reverse of the USB expander
														// rule. An even epn selects the microphone whose
														// last ObjectID is 1, and an odd epn the one with 0,
														// so epn 2 picks 1 and epn 1 picks 0.
														if (
															(uint)((epn % 2) == 0 ? 1 : 0) == temp3
															|| isAGroup
															)
														{
															switch (obj.Item2)
															{
																case EDataType.GATE: locationId = new CLocationID(dmic.Gate.LocationID); break;
																default: locationId = new CLocationID(dmic.LocationID); break;
															}
															found = true;
															break;
														}
													}
												}
											}
										}
									}
								}
								handled = true;
								break;
							case EDataType.VOIP_BASE:
								// VoIP base lookups need TIMP device props. Without them the case
								// exits before handled is set, giving null with handled false.
								if (dev == null)
								{
									break;
								}
								else if (pn >= 1 && pn <= 4)
								{
									locationId = new CLocationID(dev.VoipBase.VoipConnections[0].LocationID);
								}
								else if (pn >= 5 && pn <= 8)
								{
									locationId = new CLocationID(dev.VoipBase.VoipConnections[1].LocationID);
								}
								else if (pn >= 9 && pn <= 13)
								{
									locationId = new CLocationID(dev.VoipBase.VoipConnections[0].LocationID);
								}
								else if (pn >= 14 && pn <= 14)
								{
									locationId = new CLocationID(dev.VoipBase.VoipConnections[1].LocationID);
								}
								else if (pn >= 15 && pn <= 80)
								{
									locationId = new CLocationID(dev.VoipBase.LocationID);
								}
								else if (pn >= 81 && pn <= 84)
								{
									locationId = new CLocationID(dev.VoipBase.VoipConnections[1].LocationID);
								}
								else if (pn >= 85 && pn <= 92)
								{
									locationId = new CLocationID(dev.VoipBase.LocationID);
								}
								else if (pn >= 93 && pn <= 93)
								{
									locationId = new CLocationID(dev.VoipBase.VoipConnections[0].LocationID);
								}
								else if (pn >= 94 && pn <= 94)
								{
									locationId = new CLocationID(dev.VoipBase.VoipConnections[1].LocationID);
								}
								else if (pn >= 95 && pn <= 95)
								{
									locationId = new CLocationID(dev.VoipBase.LocationID);
								}
								else if (pn >= 96 && pn <= 96)
								{
									locationId = new CLocationID(dev.LocationID);
								}
								else if (pn >= 97 && pn <= 102)
								{
									locationId = new CLocationID(dev.VoipBase.LocationID);
								}
								else
								{
									locationId = new CLocationID(dev.VoipBase.LocationID);
								}
								// found is set unconditionally, so the first subroom visited ends
								// the search; the result depends only on dev and pn, not on the
								// room model.
								found = true;
								handled = true;
								break;
							case EDataType.VOIP_PHONE:
								// As with VOIP_BASE above, nothing is looked up without TIMP device
								// props. Phones match on their ID field against the zero-based epn
								// instead of on the last IDNode.
								if (dev == null)
								{
									break;
								}
								foreach (CVoipPhone vp in dev.VoipBase.VoipPhone)
								{
									// && binds tighter than ||, so this reads as epn 0, or (ID
									// equals epn - 1 and same parent).
									if (epn == 0 || (uint)(epn - 1) == vp.ID && PDevLocationId.IDNode[0].ObjectID == vp.LocationID.IDNode[0].ObjectID)
									{
										locationId = new CLocationID(vp.LocationID);
										found = true;
										break;
									}
								}
								handled = true;
								break;
							case EDataType.VOIP_SKYPE_PHONE:
								// This treats a missing dev in the same way. Skype phones match on ID
								// against the zero-based epn.
								if (dev == null)
								{
									break;
								}
								foreach (CVoipSkypePhone vsp in dev.VoipSkypeBase.VoipSkypePhone)
								{
									// Same precedence as for VoIP phones: epn 0, or (ID match and
									// same parent).
									if (epn == 0 || (uint)(epn - 1) == vsp.ID && PDevLocationId.IDNode[0].ObjectID == vsp.LocationID.IDNode[0].ObjectID)
									{
										locationId = new CLocationID(vsp.LocationID);
										found = true;
										break;
									}
								}
								handled = true;
								break;
							default:
								// Unrecognised object types are reported through
								// ThrowNotImplementedException with the type name in the message;
								// handled is not set here.
								string methodName = "GetRoomrLocationIdFromEPA";
								string logBuff = "EObject {0} not implemented";
								string[] logParams = { $"{obj.Item1}" };
								ThrowNotImplementedException(methodName, MyFormat(logBuff, logParams));
								break;
						}
						// Leaves the subroom loop as soon as any case reported a match.
						if (found)
						{
							break;
						}
					}
					// Passes the stop on to the physical-room loop.
					if (found)
					{
						break;
					}
				}
			}
			// Null is returned when kernel is null, when nothing matched, for TIMP_DEVICE, and for
			// an equalizer pn outside 1 to 11.
			return locationId;
		}
	}
#endregion
}

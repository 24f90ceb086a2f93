/*
 * Resolves a protocol endpoint address (endpoint type ept, endpoint number epn, block number bn,
 * parameter number pn) plus a source device into the CLocationID of the matching object in the
 * kernel's room model. The single method walks every physical room and subroom and switches on the
 * primary data type in obj.Item1. It then scans the collection of that type in the subroom's first
 * audio configuration and uses obj.Item2 and pn to choose a sub-object such as a gate, filter,
 * equalizer band or limiter. Beamforming, USB expander and dialog types also cross-check kernel
 * device props against vtable plinks by serial number. The out flag handled tells the caller
 * whether the type had a lookup branch, while a null return means no location was chosen.
 */
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.CSharp.RuntimeBinder;
using RmrProtocol_V10;
using System;


namespace CyviVia
{
	public partial class EPPT2RoomRCommon
	{
		/// <summary>
		/// Returns the location of the addressed object, or null. handled is true when obj.Item1
		/// has a lookup branch, even if nothing matched. Device identity comes from dev when it is
		/// non-null, otherwise from hdev. isAGroup relaxes the plink and instance checks in the
		/// serial-number branches. Item1 selects the object family and Item2 selects a sub-object
		/// inside it.
		/// </summary>
		internal CLocationID GetRoomrLocationIdFromEPA(CKernel kernel, CVTable vtable, bool isAGroup, ushort ept, ushort epn, decimal bn, ushort pn, CTimpDeviceProps dev, CHuddleDeviceProps hdev, System.Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType> obj, out bool handled)
		{
			// Starts false so that unlisted and ignored types report unhandled to the caller.
			handled = false;
			CLocationID locationId = null;

			// found is what stops both room loops. It can be true while locationId is still null,
			// which ends the search with a null result.
			bool found = false;
			// deviceLid supplies the first IDNode ObjectID that most branches compare against.
			// devObjID is used by the USB and dialog branches, and devId feeds GetSystemNumbering.
			CLocationID deviceLid = null;
			uint devObjID = 0;
			uint devId = 0;
			// dev takes precedence over hdev. Its DID is cast to uint, while hdev.DID is assigned
			// directly.
			if (dev != null)
			{
				deviceLid = dev.LocationID;
				devObjID = dev.ObjectID;
				devId = (uint)dev.DID;
			}
			else if (hdev != null)
			{
				deviceLid = hdev.LocationID;
				devObjID = hdev.ObjectID;
				devId = hdev.DID;
			}

			// Rooms and subrooms are searched in kernel order, and the first subroom that sets
			// found ends the search. With epn == 0, this means the first element of the requested
			// kind wins.
			foreach (CPhysicalRoom rk in kernel.PhysicalRooms)
			{
				foreach (CSubroom sk in rk.Subrooms)
				{
					// obj.Item1 is the same on every pass, so each subroom takes the same branch.
					// handled therefore has one value for the whole call.
					switch (obj.Item1)
					{
						// These listed types share the default path. They carry no lookup here and
						// are passed with their name to ThrowNotImplementedException; handled
						// stays false.
						case RmrProtocol_V10.Constants.EDataType.EData_GroupProps:
						case RmrProtocol_V10.Constants.EDataType.EData_PatchPoint:
						case RmrProtocol_V10.Constants.EDataType.EData_HardButton:
						case RmrProtocol_V10.Constants.EDataType.EData_PresetVariableProps:
						case RmrProtocol_V10.Constants.EDataType.EData_ParameterRampRate:
						case RmrProtocol_V10.Constants.EDataType.EData_HuddleParameterRampRate:
						case RmrProtocol_V10.Constants.EDataType.EData_PwrConfig:
						case RmrProtocol_V10.Constants.EDataType.EData_Subroom:
						case RmrProtocol_V10.Constants.EDataType.EData_CommManager:
						case RmrProtocol_V10.Constants.EDataType.EData_DisplayStartupLogo:
						case RmrProtocol_V10.Constants.EDataType.EData_SetColorTable:
						case RmrProtocol_V10.Constants.EDataType.EData_SourceSelector:
						case RmrProtocol_V10.Constants.EDataType.EData_ContactClosureIR:
						case RmrProtocol_V10.Constants.EDataType.EData_InputSubTypeConfig:
						case RmrProtocol_V10.Constants.EDataType.EData_EquipmentMonitoring:
						case RmrProtocol_V10.Constants.EDataType.EData_FaultLog:
						case RmrProtocol_V10.Constants.EDataType.EData_FaultLogPagination:
						case RmrProtocol_V10.Constants.EDataType.EData_CommonAECSampleData:
						case RmrProtocol_V10.Constants.EDataType.EData_BeamFormingChannelSwitching:
						case RmrProtocol_V10.Constants.EDataType.EData_CTBeamFormingChannelSwitching:
						case RmrProtocol_V10.Constants.EDataType.EData_DisplayButtonText:
						case RmrProtocol_V10.Constants.EDataType.EData_USBVideoMetadata:
						case RmrProtocol_V10.Constants.EDataType.EData_SystemProperties:
						case RmrProtocol_V10.Constants.EDataType.EData_HDMIEDIDRequest:
						case RmrProtocol_V10.Constants.EDataType.EData_HDMIEDIDResponse:
						case RmrProtocol_V10.Constants.EDataType.EData_SetSubnetMaskBit:
						case RmrProtocol_V10.Constants.EDataType.EData_VoipRegistrationStatusNotification:
						case RmrProtocol_V10.Constants.EDataType.EData_GraphicsEngineVideoMode:
						case RmrProtocol_V10.Constants.EDataType.EData_CLStatus:
						case RmrProtocol_V10.Constants.EDataType.EData_AvbStats:
						case RmrProtocol_V10.Constants.EDataType.EData_AvbStream:
						case RmrProtocol_V10.Constants.EDataType.EData_AvbStatus:
						case RmrProtocol_V10.Constants.EDataType.EData_EAS_SpiConfigState:
						case RmrProtocol_V10.Constants.EDataType.EData_EAS_Confidence:
						case RmrProtocol_V10.Constants.EDataType.EData_TelcomLinePhase:
						case RmrProtocol_V10.Constants.EDataType.EData_ReverbObject:
						case RmrProtocol_V10.Constants.EDataType.EData_ReverbSend:
						case RmrProtocol_V10.Constants.EDataType.EData_ReverbReturn:
						case RmrProtocol_V10.Constants.EDataType.EData_SigGen:
						case RmrProtocol_V10.Constants.EDataType.EData_VoipCallRaw:
						case RmrProtocol_V10.Constants.EDataType.EData_RMADInputEnable:
						case RmrProtocol_V10.Constants.EDataType.EData_RMADRefereeEnable:
						case RmrProtocol_V10.Constants.EDataType.EData_RMADWirelessEnable:
						case RmrProtocol_V10.Constants.EDataType.EData_CameraAutoFocus:
						case RmrProtocol_V10.Constants.EDataType.EData_CameraReciprocalZoomSpeed:
						case RmrProtocol_V10.Constants.EDataType.EData_CameraReciprocalZoomPosition:
						case RmrProtocol_V10.Constants.EDataType.EData_CameraReciprocalFocusSpeed:
						case RmrProtocol_V10.Constants.EDataType.EData_ForceAssetProtocol:
						case RmrProtocol_V10.Constants.EDataType.EData_SetCameraPresetPos:
						case RmrProtocol_V10.Constants.EDataType.EData_CameraPresetCntrl:
						case RmrProtocol_V10.Constants.EDataType.EData_HuddleDeviceHello:
						case RmrProtocol_V10.Constants.EDataType.EData_HuddleDeviceDiscovery:
						default:
							ThrowNotImplementedException("GetRoomrLocationIdFromEPA", MyFormat("EObject {0} not implemented", obj.Item1.ToString()));
							break;


						#region Start of basic controls shared by all devices

						// Generic channel pattern used by most branches. An element matches when
						// epn is 0, or when the last IDNode ObjectID equals epn - 1 and the first
						// IDNode ObjectID equals the device's. For example, epn = 3 selects
						// instance 2 on that device.
						case RmrProtocol_V10.Constants.EDataType.EData_Microphone:
							// Only AudioConfigurations[0] of each subroom is searched, cast to
							// CConfig.
							foreach (CMicrophone mic in ((CConfig)sk.AudioConfigurations[0]).Microphones)
							{
								// The last node of the location path is treated as the zero-based
								// instance number within the device.
								var instance = mic.LocationID.IDNode[mic.LocationID.IDNode.Length - 1].ObjectID;
								// epn == 0 short-circuits the comparison, so epn - 1 is never
								// evaluated at zero. It also skips the device check, so the first
								// microphone found in any subroom matches.
								if (epn == 0 || (instance == (epn - 1) && deviceLid.IDNode[0].ObjectID == mic.LocationID.IDNode[0].ObjectID))
								{
									switch (obj.Item2)
									{
										// For CanonicalGain, pn 5 addresses the channel itself and
										// any other pn addresses its Gate object.
										case RmrProtocol_V10.Constants.EDataType.EData_CanonicalGain:
											{
												if (pn == 5)
													locationId = mic.LocationID;
												else
													locationId = mic.Gate.LocationID;
											}
											break;
										case RmrProtocol_V10.Constants.EDataType.EData_Pfilter:
											{
												// GetFilterIndexFromBlockNumber turns the endpoint
												// type and block number into an index into the
												// element's Filter array.
												int elementIndex = GetFilterIndexFromBlockNumber(ept, bn);
												locationId = mic.Filter[elementIndex].LocationID;
											}
											break;
										case RmrProtocol_V10.Constants.EDataType.EData_AGC: locationId = mic.AGC.LocationID; break;
										case RmrProtocol_V10.Constants.EDataType.EData_NoiseCancellation: locationId = mic.NoiseCancellation.LocationID; break;
										case RmrProtocol_V10.Constants.EDataType.EData_SigGen: locationId = mic.SignalGenerator.LocationID; break;
										// Any other Item2, including none, resolves to the
										// channel's own location.
										default: locationId = mic.LocationID; break;
									}
									// found is set even if the chosen sub-object choice leaves
									// locationId null, so the outer loops still stop here.
									found = true;
									// This break leaves only the element loop. The switch break
									// and the found checks below then leave the subroom and room
									// loops.
									break;
								}
							}
							// handled is set after the scan whether or not an element matched.
							// When nothing matched, found stays false and the next subroom is
							// searched.
							handled = true;
							break;

						// Same matching and sub-object rules as EData_Microphone, applied to the
						// StandardMicrophone list, with no NoiseCancellation case.
						case RmrProtocol_V10.Constants.EDataType.EData_StandardMicrophone:
							foreach (CStandardMicrophone mic in ((CConfig)sk.AudioConfigurations[0]).StandardMicrophone)
							{
								var instance = mic.LocationID.IDNode[mic.LocationID.IDNode.Length - 1].ObjectID;
								if (epn == 0 || (instance == (epn - 1) && deviceLid.IDNode[0].ObjectID == mic.LocationID.IDNode[0].ObjectID))
								{
									switch (obj.Item2)
									{
										case RmrProtocol_V10.Constants.EDataType.EData_AGC: locationId = mic.AGC.LocationID; break;
										case RmrProtocol_V10.Constants.EDataType.EData_Pfilter:
											{
												int elementIndex = GetFilterIndexFromBlockNumber(ept, bn);
												locationId = mic.Filter[elementIndex].LocationID;
											}
											break;
										case RmrProtocol_V10.Constants.EDataType.EData_CanonicalGain:
											{
												if (pn == 5)
													locationId = mic.LocationID;
												else
													locationId = mic.Gate.LocationID;
											}
											break;
										case RmrProtocol_V10.Constants.EDataType.EData_SigGen: locationId = mic.SignalGenerator.LocationID; break;
										default: locationId = mic.LocationID; break;
									}
									found = true;
									break;
								}
							}
							handled = true;
							break;

						// Outputs use the generic instance and device match and map Delay,
						// Pfilter, Compressor, GraphicPEQ and ALC to their sub-objects.
						case RmrProtocol_V10.Constants.EDataType.EData_Output:
							foreach (COutput output in ((CConfig)sk.AudioConfigurations[0]).Outputs)
							{
								var instance = output.LocationID.IDNode[output.LocationID.IDNode.Length - 1].ObjectID;
								if (epn == 0 || (instance == (epn - 1) && deviceLid.IDNode[0].ObjectID == output.LocationID.IDNode[0].ObjectID))
								{
									switch (obj.Item2)
									{
										case RmrProtocol_V10.Constants.EDataType.EData_Delay: locationId = output.Delay.LocationID; break;
										case RmrProtocol_V10.Constants.EDataType.EData_Pfilter:
											{
												int elementIndex = GetFilterIndexFromBlockNumber(ept, bn);
												locationId = output.Filter[elementIndex].LocationID;
											}
											break;
										case RmrProtocol_V10.Constants.EDataType.EData_Compressor: locationId = output.Compressor.LocationID; break;
										case RmrProtocol_V10.Constants.EDataType.EData_GraphicPEQ:
											// pn 1 selects the whole graphic equalizer and pn 2 to
											// 11 select EQBand[pn - 2]. For example, pn 7 selects
											// EQBand[5]. Any other pn assigns nothing, yet found
											// is still set below, so the result is null.
											switch (pn)
											{
												case 1: locationId = output.GraphicEqualizer.LocationID; break;
												case 2: locationId = output.GraphicEqualizer.EQBand[0].LocationID; break;
												case 3: locationId = output.GraphicEqualizer.EQBand[1].LocationID; break;
												case 4: locationId = output.GraphicEqualizer.EQBand[2].LocationID; break;
												case 5: locationId = output.GraphicEqualizer.EQBand[3].LocationID; break;
												case 6: locationId = output.GraphicEqualizer.EQBand[4].LocationID; break;
												case 7: locationId = output.GraphicEqualizer.EQBand[5].LocationID; break;
												case 8: locationId = output.GraphicEqualizer.EQBand[6].LocationID; break;
												case 9: locationId = output.GraphicEqualizer.EQBand[7].LocationID; break;
												case 10: locationId = output.GraphicEqualizer.EQBand[8].LocationID; break;
												case 11: locationId = output.GraphicEqualizer.EQBand[9].LocationID; break;
											}
											break;
										// ALC resolves to the Limiter sub-object.
										case RmrProtocol_V10.Constants.EDataType.EData_ALC: locationId = output.Limiter.LocationID; break;
										default: locationId = output.LocationID; break;
									}
									found = true;
									break;
								}
							}
							handled = true;
							break;

						// Speaker outputs follow exactly the same Item2 and pn mapping as plain
						// outputs.
						case RmrProtocol_V10.Constants.EDataType.EData_SpeakerOutput:
							foreach (CSpeakerOutput speakerOutput in ((CConfig)sk.AudioConfigurations[0]).SpeakerOutput)
							{
								var instance = speakerOutput.LocationID.IDNode[speakerOutput.LocationID.IDNode.Length - 1].ObjectID;
								if (epn == 0 || (instance == (epn - 1) && deviceLid.IDNode[0].ObjectID == speakerOutput.LocationID.IDNode[0].ObjectID))
								{
									switch (obj.Item2)
									{
										case RmrProtocol_V10.Constants.EDataType.EData_Delay: locationId = speakerOutput.Delay.LocationID; break;
										case RmrProtocol_V10.Constants.EDataType.EData_Pfilter:
											{
												int elementIndex = GetFilterIndexFromBlockNumber(ept, bn);
												locationId = speakerOutput.Filter[elementIndex].LocationID;
											}
											break;
										case RmrProtocol_V10.Constants.EDataType.EData_Compressor: locationId = speakerOutput.Compressor.LocationID; break;
										case RmrProtocol_V10.Constants.EDataType.EData_GraphicPEQ:
											switch (pn)
											{
												case 1: locationId = speakerOutput.GraphicEqualizer.LocationID; break;
												case 2: locationId = speakerOutput.GraphicEqualizer.EQBand[0].LocationID; break;
												case 3: locationId = speakerOutput.GraphicEqualizer.EQBand[1].LocationID; break;
												case 4: locationId = speakerOutput.GraphicEqualizer.EQBand[2].LocationID; break;
												case 5: locationId = speakerOutput.GraphicEqualizer.EQBand[3].LocationID; break;
												case 6: locationId = speakerOutput.GraphicEqualizer.EQBand[4].LocationID; break;
												case 7: locationId = speakerOutput.GraphicEqualizer.EQBand[5].LocationID; break;
												case 8: locationId = speakerOutput.GraphicEqualizer.EQBand[6].LocationID; break;
												case 9: locationId = speakerOutput.GraphicEqualizer.EQBand[7].LocationID; break;
												case 10: locationId = speakerOutput.GraphicEqualizer.EQBand[8].LocationID; break;
												case 11: locationId = speakerOutput.GraphicEqualizer.EQBand[9].LocationID; break;
											}
											break;
										case RmrProtocol_V10.Constants.EDataType.EData_ALC: locationId = speakerOutput.Limiter.LocationID; break;
										default: locationId = speakerOutput.LocationID; break;
									}
									found = true;
									break;
								}
							}
							handled = true;
							break;

						// Telco receive channels use the generic match. Noise and echo
						// cancellation requests both resolve here.
						case RmrProtocol_V10.Constants.EDataType.EData_TelcoReceive:
							foreach (CTelcoReceive telco in ((CConfig)sk.AudioConfigurations[0]).TelcoReceives)
							{
								var instance = telco.LocationID.IDNode[telco.LocationID.IDNode.Length - 1].ObjectID;
								if (epn == 0 || (instance == (epn - 1) && deviceLid.IDNode[0].ObjectID == telco.LocationID.IDNode[0].ObjectID))
								{
									switch (obj.Item2)
									{
										case RmrProtocol_V10.Constants.EDataType.EData_NoiseCancellation: locationId = telco.NoiseCancellation.LocationID; break;
										// EchoCancellation resolves to the same NoiseCancellation
										// object as the case above.
										case RmrProtocol_V10.Constants.EDataType.EData_EchoCancellation: locationId = telco.NoiseCancellation.LocationID; break;
										default: locationId = telco.LocationID; break;
									}
									found = true;
									break;
								}
							}
							handled = true;
							break;

						// Telco transmit has no sub-objects, so any Item2 resolves to the channel
						// itself.
						case RmrProtocol_V10.Constants.EDataType.EData_TelcoTransmit:
							foreach (CTelcoTransmit telco in ((CConfig)sk.AudioConfigurations[0]).TelcoTransmits)
							{
								var instance = telco.LocationID.IDNode[telco.LocationID.IDNode.Length - 1].ObjectID;
								if (epn == 0 || (instance == (epn - 1) && deviceLid.IDNode[0].ObjectID == telco.LocationID.IDNode[0].ObjectID))
								{
									locationId = telco.LocationID;
									found = true;
									break;
								}
							}
							handled = true;
							break;

						// VoIP transmit searches two lists in turn. The break in the first loop
						// does not skip the second one.
						case RmrProtocol_V10.Constants.EDataType.EData_VoipTransmit:
							foreach (CVoipTransmit voip in ((CConfig)sk.AudioConfigurations[0]).VoipTransmits)
							{
								var instance = voip.LocationID.IDNode[voip.LocationID.IDNode.Length - 1].ObjectID;
								if (epn == 0 || (instance == (epn - 1) && deviceLid.IDNode[0].ObjectID == voip.LocationID.IDNode[0].ObjectID))
								{
									locationId = voip.LocationID;
									found = true;
									break;
								}
							}
							// A match in the Skype list overwrites one from the VoIP list. With
							// epn == 0 and a non-empty Skype list, the Skype element is returned.
							foreach (CVoipTransmit voip in ((CConfig)sk.AudioConfigurations[0]).SkypeTransmits)
							{
								var instance = voip.LocationID.IDNode[voip.LocationID.IDNode.Length - 1].ObjectID;
								if (epn == 0 || (instance == (epn - 1) && deviceLid.IDNode[0].ObjectID == voip.LocationID.IDNode[0].ObjectID))
								{
									locationId = voip.LocationID;
									found = true;
									break;
								}
							}
							handled = true;
							break;

						// USB transmit compares devObjID with the first IDNode ObjectID rather
						// than deviceLid.
						case RmrProtocol_V10.Constants.EDataType.EData_UsbTransmit:
							foreach (CUsbTransmit usb in ((CConfig)sk.AudioConfigurations[0]).UsbTransmits)
							{
								var instance = usb.LocationID.IDNode[usb.LocationID.IDNode.Length - 1].ObjectID;
								// When only hdev is given, devObjID still carries hdev.ObjectID,
								// so the match does not depend on deviceLid here.
								if (epn == 0 || (instance == (epn - 1) && devObjID == usb.LocationID.IDNode[0].ObjectID))
								{
									locationId = usb.LocationID;
									found = true;
									break;
								}
							}
							handled = true;
							break;

						// Processing blocks map Pfilter, Compressor, Delay and FeedbackElimCntrl
						// to sub-objects and everything else to the block.
						case RmrProtocol_V10.Constants.EDataType.EData_ProcBlock:
							foreach (CProcBlock pb in ((CConfig)sk.AudioConfigurations[0]).ProcBlocks)
							{
								var instance = pb.LocationID.IDNode[pb.LocationID.IDNode.Length - 1].ObjectID;
								if (epn == 0 || (instance == (epn - 1) && deviceLid.IDNode[0].ObjectID == pb.LocationID.IDNode[0].ObjectID))
								{
									switch (obj.Item2)
									{
										case RmrProtocol_V10.Constants.EDataType.EData_Pfilter:
											{
												int elementIndex = GetFilterIndexFromBlockNumber(ept, bn);
												locationId = pb.Filter[elementIndex].LocationID;
											}
											break;
										case RmrProtocol_V10.Constants.EDataType.EData_Compressor: locationId = pb.CompressorObject.LocationID; break;
										case RmrProtocol_V10.Constants.EDataType.EData_Delay: locationId = pb.DelayObject.LocationID; break;
										case RmrProtocol_V10.Constants.EDataType.EData_FeedbackElimCntrl: locationId = pb.FeedbackElimination.LocationID; break;
										default: locationId = pb.LocationID; break;
									}
									found = true;
									break;
								}
							}
							handled = true;
							break;

						// Faders use the generic instance and device match and have no
						// sub-objects.
						case RmrProtocol_V10.Constants.EDataType.EData_Fader:
							foreach (CFader fader in ((CConfig)sk.AudioConfigurations[0]).Faders)
							{
								var instance = fader.LocationID.IDNode[fader.LocationID.IDNode.Length - 1].ObjectID;
								if (epn == 0 || (instance == (epn - 1) && deviceLid.IDNode[0].ObjectID == fader.LocationID.IDNode[0].ObjectID))
								{
									locationId = fader.LocationID;
									found = true;
									break;
								}
							}
							handled = true;
							break;

						// USB receive mirrors USB transmit, including the devObjID comparison.
						case RmrProtocol_V10.Constants.EDataType.EData_UsbReceive:
							foreach (CUsbReceive usb in ((CConfig)sk.AudioConfigurations[0]).UsbReceives)
							{
								var instance = usb.LocationID.IDNode[usb.LocationID.IDNode.Length - 1].ObjectID;
								if (epn == 0 || (instance == (epn - 1) && devObjID == usb.LocationID.IDNode[0].ObjectID))
								{
									locationId = usb.LocationID;
									found = true;
									break;
								}
							}
							handled = true;
							break;

						// As with VoIP transmit, the Skype receive loop runs after the VoIP loop
						// and can overwrite its match.
						case RmrProtocol_V10.Constants.EDataType.EData_VoipReceive:
							foreach (CVoipReceive voip in ((CConfig)sk.AudioConfigurations[0]).VoipReceives)
							{
								var instance = voip.LocationID.IDNode[voip.LocationID.IDNode.Length - 1].ObjectID;
								if (epn == 0 || (instance == (epn - 1) && deviceLid.IDNode[0].ObjectID == voip.LocationID.IDNode[0].ObjectID))
								{
									locationId = voip.LocationID;
									found = true;
									break;
								}
							}
							foreach (CVoipReceive voip in ((CConfig)sk.AudioConfigurations[0]).SkypeReceives)
							{
								var instance = voip.LocationID.IDNode[voip.LocationID.IDNode.Length - 1].ObjectID;
								if (epn == 0 || (instance == (epn - 1) && deviceLid.IDNode[0].ObjectID == voip.LocationID.IDNode[0].ObjectID))
								{
									locationId = voip.LocationID;
									found = true;
									break;
								}
							}
							handled = true;
							break;

						// Beamforming microphones are matched by device rather than by instance.
						// The exact mic is confirmed through the kernel's device props and the
						// vtable plinks for that device's serial number.
						case RmrProtocol_V10.Constants.EDataType.EData_BeamFormingMicrophone:
							foreach (CBeamFormingMicrophone bm in ((CConfig)sk.AudioConfigurations[0]).BeamFormingMicrophones)
							{
								// Here epn == 0 accepts every beamforming mic. Otherwise only the
								// device check applies, and epn is used later for numbering.
								if (epn == 0 || bm.LocationID.IDNode[0].ObjectID == deviceLid.IDNode[0].ObjectID)
								{
									// A device-props entry belongs to this mic when the first two
									// IDNodes of both location paths are equal.
									foreach (CBeamForm2DeviceProps dp in kernel.BeamForm2DeviceProps)
									{
										if (dp.LocationID.IDNode[0].Equals(bm.LocationID.IDNode[0]) && dp.LocationID.IDNode[1].Equals(bm.LocationID.IDNode[1]))
										{
											// Each plink whose serial number matches the device
											// props is a candidate for the requested endpoint.
											foreach (CVTablePlink p in GetPLinkDevicesMatchingSerialNumber(vtable, dp.SerialNumber))
											{
												// GetSystemNumbering combines the device DID and epn
												// into the ID expected in the plink table.
												var systemNumber = MyConvert.ToUInt32(GetSystemNumbering(devId, epn));
												// A plink matches when its Type equals the Item1
												// value and its ID equals that system number.
												// isAGroup accepts any plink.
												if ((p.Type == (int)obj.Item1 && p.ID == systemNumber) || isAGroup)
												{
													switch (obj.Item2)
													{
														case RmrProtocol_V10.Constants.EDataType.EData_Pfilter:
															{
																int elementIndex = GetFilterIndexFromBlockNumber(ept, bn);
																locationId = bm.Filter[elementIndex].LocationID;
															}
															break;
														case RmrProtocol_V10.Constants.EDataType.EData_CanonicalGain:
															{
																if (pn == 5)
																	locationId = bm.LocationID;
																else
																	locationId = bm.Gate.LocationID;
															}
															break;
														case RmrProtocol_V10.Constants.EDataType.EData_NoiseCancellation: locationId = bm.NoiseCancellation.LocationID; break;
														case RmrProtocol_V10.Constants.EDataType.EData_PresetVariableProps:
															// For PresetVariableProps, pn 5 to 10 select
															// BFZone[pn - 5]; for example, pn 8 selects
															// BFZone[3]. Any other pn selects the mic itself.
															switch (pn)
															{
																case 5: locationId = bm.BFZone[0].LocationID; break;
																case 6: locationId = bm.BFZone[1].LocationID; break;
																case 7: locationId = bm.BFZone[2].LocationID; break;
																case 8: locationId = bm.BFZone[3].LocationID; break;
																case 9: locationId = bm.BFZone[4].LocationID; break;
																case 10: locationId = bm.BFZone[5].LocationID; break;
																default: locationId = bm.LocationID; break;
															}
															break;
														default: locationId = bm.LocationID; break;

													}
													found = true;
													// This break leaves only the plink loop. The
													// device-props and mic loops keep running, so a
													// later match in the same subroom replaces
													// locationId.
													break;
												}
											}
										}
									}
								}
							}
							// Like the other branches, handled is set even if no plink matched.
							handled = true;
							break;

						// Gating group props use the generic instance and device match.
						case RmrProtocol_V10.Constants.EDataType.EData_GatingGroupProps:
							foreach (CGatingGroupProps g in ((CConfig)sk.AudioConfigurations[0]).GatingGroupPropsObjs)
							{
								var instance = g.LocationID.IDNode[g.LocationID.IDNode.Length - 1].ObjectID;
								if (epn == 0 || (instance == (epn - 1) && deviceLid.IDNode[0].ObjectID == g.LocationID.IDNode[0].ObjectID))
								{
									locationId = g.LocationID;
									found = true;
									break;
								}
							}
							handled = true;
							break;

						// Dante inputs use the generic instance and device match and have no
						// sub-objects.
						case RmrProtocol_V10.Constants.EDataType.EData_DanteInput:
							foreach (CDanteInput d in ((CConfig)sk.AudioConfigurations[0]).DanteInput)
							{
								var instance = d.LocationID.IDNode[d.LocationID.IDNode.Length - 1].ObjectID;
								if (epn == 0 || (instance == (epn - 1) && deviceLid.IDNode[0].ObjectID == d.LocationID.IDNode[0].ObjectID))
								{
									locationId = d.LocationID;
									found = true;
									break;
								}
							}
							handled = true;
							break;

						// Dante outputs use the same rule as Dante inputs.
						case RmrProtocol_V10.Constants.EDataType.EData_DanteOutput:
							foreach (CDanteOutput d in ((CConfig)sk.AudioConfigurations[0]).DanteOutput)
							{
								var instance = d.LocationID.IDNode[d.LocationID.IDNode.Length - 1].ObjectID;
								if (epn == 0 || (instance == (epn - 1) && deviceLid.IDNode[0].ObjectID == d.LocationID.IDNode[0].ObjectID))
								{
									locationId = d.LocationID;
									found = true;
									break;
								}
							}
							handled = true;
							break;

						#endregion

						#region Start of non-basic features shared by all devices

						// Resolved directly from dev.VoipBase, without consulting the subroom. The
						// first subroom visited ends the search.
						case RmrProtocol_V10.Constants.EDataType.EData_TelcomLineStatus:
							locationId = dev.VoipBase.LocationID;
							found = true;
							handled = true;
							break;

						// These types need no object location. They end the search with found and
						// handled true and a null result.
						case RmrProtocol_V10.Constants.EDataType.EData_PhonePresent:
						case RmrProtocol_V10.Constants.EDataType.EData_GPIPinDisplayName:
							found = true;
							handled = true;
							break;

						// VoIP phones are taken from dev.VoipBase rather than the subroom. The
						// list is the same in every subroom, so a miss repeats for each one.
						case RmrProtocol_V10.Constants.EDataType.EData_VoipPhoneProps:
							foreach (CVoipPhone c in dev.VoipBase.VoipPhone)
							{
								// This match uses the phone's ID, not the last IDNode, compared
								// with epn - 1, plus the device's first IDNode.
								if (epn == 0 || (c.ID == (epn - 1) && deviceLid.IDNode[0].ObjectID == c.LocationID.IDNode[0].ObjectID))
								{
									locationId = c.LocationID;
									found = true;
									break;
								}
							}
							handled = true;
							break;

						// Skype phones follow the VoIP phone rule, using dev.VoipSkypeBase.
						case RmrProtocol_V10.Constants.EDataType.EData_VoipSkypePhone:
							foreach (CVoipSkypePhone c in dev.VoipSkypeBase.VoipSkypePhone)
							{
								if (epn == 0 || (c.ID == (epn - 1) && deviceLid.IDNode[0].ObjectID == c.LocationID.IDNode[0].ObjectID))
								{
									locationId = c.LocationID;
									found = true;
									break;
								}
							}
							handled = true;
							break;

						// Gates are found by GatingGroupID equal to epn itself, with no offset and
						// no device check. epn 0 therefore means group 0 here.
						case RmrProtocol_V10.Constants.EDataType.EData_Gate:
							foreach (CGatingGroupProps g in ((CConfig)sk.AudioConfigurations[0]).GatingGroupPropsObjs)
							{
								if (g.GatingGroupID == epn)
								{
									locationId = g.LocationID;
									found = true;
									break;
								}
							}
							handled = true;
							break;

						#endregion

						#region Start of special controls only specific to certain device types

						// These types are recognised but resolve nothing. found and handled stay
						// false, every subroom is visited, and null is returned.
						case RmrProtocol_V10.Constants.EDataType.EData_Csp_RmlExtSw:
						case RmrProtocol_V10.Constants.EDataType.EData_ViaGpo:
						case RmrProtocol_V10.Constants.EDataType.EData_ViaMute:
						case RmrProtocol_V10.Constants.EDataType.EData_DialogMicrophoneWindowProps:
						case RmrProtocol_V10.Constants.EDataType.EData_DialogMicSensitivity:
						case RmrProtocol_V10.Constants.EDataType.EData_DialogMicViaThreshold:
						case RmrProtocol_V10.Constants.EDataType.EData_DialogMicViaLevelTrims:
						case RmrProtocol_V10.Constants.EDataType.EData_DialogMicViaActivate:
						case RmrProtocol_V10.Constants.EDataType.EData_DialogMicrophoneProps:
						case RmrProtocol_V10.Constants.EDataType.EData_DialogMicViaDB:
						case RmrProtocol_V10.Constants.EDataType.EData_DialogMicViaHangTime:
						case RmrProtocol_V10.Constants.EDataType.EData_VTP_Waveform_Param:
						case RmrProtocol_V10.Constants.EDataType.EData_GatingGroupProps_Revert:
						case RmrProtocol_V10.Constants.EDataType.EData_USBTXStreaming:
						case RmrProtocol_V10.Constants.EDataType.EData_USBTXStreamingChannels:
						case RmrProtocol_V10.Constants.EDataType.EData_USBVideoEncodeMode:
							break;

						// The USB expander gating entries are filtered to the device, matched to
						// expander props by their first two IDNodes, and confirmed through a
						// serial-number plink.
						case RmrProtocol_V10.Constants.EDataType.EData_USBTXGating:
							foreach (CUsbTransmitExp usb in ((CConfig)sk.AudioConfigurations[0]).UsbTransmitExps)
							{
								// Only entries whose first IDNode ObjectID equals devObjID are
								// considered, and epn == 0 gives no shortcut.
								if (usb.LocationID.IDNode[0].ObjectID == devObjID)
								{
									foreach (CCP2USBExpanderDeviceProps d in kernel.CP2USBExpanderDevicePropsArray)
									{
										if (d.LocationID.IDNode[0].Equals(usb.LocationID.IDNode[0]) && d.LocationID.IDNode[1].Equals(usb.LocationID.IDNode[1]))
										{
											foreach (CVTablePlink p in GetPLinkDevicesMatchingSerialNumber(vtable, d.SerialNumber))
											{
												// Here the system number is converted to UInt16
												// before comparison with the plink ID.
												var deviceId = MyConvert.ToUInt16(GetSystemNumbering(devId, epn));
												// && binds tighter than ||, so this reads as (Type
												// and ID match) or isAGroup.
												if (p.Type == (int)obj.Item1 && p.ID == deviceId || isAGroup)
												{
													var instance = usb.LocationID.IDNode[usb.LocationID.IDNode.Length - 1].ObjectID;
													// Odd epn maps to instance 0 and even epn to
													// instance 1. For example, epn 1 selects 0 and epn 2
													// selects 1.
													if ((epn % 2 == 1 ? 0 : 1) == instance)
													{
														locationId = usb.LocationID;
														found = true;
														// Only the plink loop is left here. Later gating
														// entries in the same subroom that also pass the
														// checks overwrite locationId.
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

						// RX gating applies exactly the same device, props, plink and odd/even
						// instance rules to the UsbReceiveExps list.
						case RmrProtocol_V10.Constants.EDataType.EData_USBRXGating:
							foreach (CUsbReceiveExp usb in ((CConfig)sk.AudioConfigurations[0]).UsbReceiveExps)
							{
								if (usb.LocationID.IDNode[0].ObjectID == devObjID)
								{
									foreach (CCP2USBExpanderDeviceProps d in kernel.CP2USBExpanderDevicePropsArray)
									{
										if (d.LocationID.IDNode[0].Equals(usb.LocationID.IDNode[0]) && d.LocationID.IDNode[1].Equals(usb.LocationID.IDNode[1]))
										{
											foreach (CVTablePlink p in GetPLinkDevicesMatchingSerialNumber(vtable, d.SerialNumber))
											{
												var deviceId = MyConvert.ToUInt16(GetSystemNumbering(devId, epn));
												if (p.Type == (int)obj.Item1 && p.ID == deviceId || isAGroup)
												{
													var instance = usb.LocationID.IDNode[usb.LocationID.IDNode.Length - 1].ObjectID;
													if ((epn % 2 == 1 ? 0 : 1) == instance)
													{
														locationId = usb.LocationID;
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

						// Follows the beamforming microphone rules, using the CT beamforming
						// lists, with no PresetVariableProps case.
						case RmrProtocol_V10.Constants.EDataType.EData_CTBeamFormingMicrophone:
							foreach (CCTBeamFormingMicrophone bm in ((CConfig)sk.AudioConfigurations[0]).CTBeamformingMicrophones)
							{
								if (epn == 0 || bm.LocationID.IDNode[0].ObjectID == deviceLid.IDNode[0].ObjectID)
								{
									foreach (CCTBeamForm2DeviceProps dp in kernel.CTBeamForm2DeviceProps)
									{
										if (dp.LocationID.IDNode[0].Equals(bm.LocationID.IDNode[0]) && dp.LocationID.IDNode[1].Equals(bm.LocationID.IDNode[1]))
										{
											foreach (CVTablePlink p in GetPLinkDevicesMatchingSerialNumber(vtable, dp.SerialNumber))
											{
												// As in the beamforming branch, the DID and epn
												// numbering is converted to UInt32 before comparing
												// with the plink ID.
												var systemNumber = MyConvert.ToUInt32(GetSystemNumbering(devId, epn));
												if ((p.Type == (int)obj.Item1 && p.ID == systemNumber) || isAGroup)
												{
													switch (obj.Item2)
													{
														case RmrProtocol_V10.Constants.EDataType.EData_Pfilter:
															{
																int elementIndex = GetFilterIndexFromBlockNumber(ept, bn);
																locationId = bm.Filter[elementIndex].LocationID;
															}
															break;
														case RmrProtocol_V10.Constants.EDataType.EData_CanonicalGain:
															{
																if (pn == 5)
																	locationId = bm.LocationID;
																else
																	locationId = bm.Gate.LocationID;
															}
															break;
														case RmrProtocol_V10.Constants.EDataType.EData_NoiseCancellation: locationId = bm.NoiseCancellation.LocationID; break;
														default: locationId = bm.LocationID; break;
													}
													found = true;
													// Only the plink loop is left, so a later match in
													// this subroom replaces the result.
													break;
												}
											}
										}
									}
								}
							}
							handled = true;
							break;

						// Output reference custom props use the generic instance and device match.
						case RmrProtocol_V10.Constants.EDataType.EData_OutputRefCustomProps:
							foreach (COutputRefCustomProps c in ((CConfig)sk.AudioConfigurations[0]).OutputRefCustomPropsArray)
							{
								var instance = c.LocationID.IDNode[c.LocationID.IDNode.Length - 1].ObjectID;
								if (epn == 0 || (instance == (epn - 1) && deviceLid.IDNode[0].ObjectID == c.LocationID.IDNode[0].ObjectID))
								{
									locationId = c.LocationID;
									found = true;
									break;
								}
							}
							handled = true;
							break;

						// Dialog microphones are filtered by devObjID, device props, plink and
						// odd/even instance. isAGroup bypasses each of these filters in turn.
						case RmrProtocol_V10.Constants.EDataType.EData_DialogMicrophone:
							foreach (CDialogMicrophone dialog in ((CConfig)sk.AudioConfigurations[0]).DialogMicrophones)
							{
								// With isAGroup set, every dialog mic passes. Because matches only
								// leave the plink loop, the last mic that passes all checks in the
								// subroom is returned.
								if (dialog.LocationID.IDNode[0].ObjectID == devObjID || isAGroup)
								{
									foreach (CDialog20DeviceProps dp in kernel.Dialog20DevicePropsArray)
									{
										if ((dp.LocationID.IDNode[0].Equals(dialog.LocationID.IDNode[0]) && dp.LocationID.IDNode[1].Equals(dialog.LocationID.IDNode[1])) || isAGroup)
										{
											foreach (CVTablePlink p in GetPLinkDevicesMatchingSerialNumber(vtable, dp.SerialNumber))
											{
												// The system number is converted to UInt16 here, as
												// in the USB gating branches.
												var systemNumber = MyConvert.ToUInt16(GetSystemNumbering(devId, epn));
												if ((p.Type == (int)obj.Item1 && p.ID == systemNumber) || isAGroup)
												{
													var instance = dialog.LocationID.IDNode[dialog.LocationID.IDNode.Length - 1].ObjectID;
													// Same odd/even rule as the USB gating branches: odd
													// epn selects instance 0 and even epn selects
													// instance 1.
													if ((epn % 2 == 1 ? 0 : 1) == instance || isAGroup)
													{
														// CanonicalGain resolves to the mic's Gate. Every
														// other Item2 resolves to the mic itself, with no pn
														// check.
														if (obj.Item2 == RmrProtocol_V10.Constants.EDataType.EData_CanonicalGain)
															locationId = dialog.Gate.LocationID;
														else
															locationId = dialog.LocationID;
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

						#endregion

						#region Start of controls specific to huddle devices

						// Huddle aux receives use the generic instance and device match.
						case RmrProtocol_V10.Constants.EDataType.EData_HuddleAuxReceive:
							foreach (CHuddleAuxReceive aux in ((CConfig)sk.AudioConfigurations[0]).HuddleAuxReceives)
							{
								var instance = aux.LocationID.IDNode[aux.LocationID.IDNode.Length - 1].ObjectID;
								if (epn == 0 || (instance == (epn - 1) && deviceLid.IDNode[0].ObjectID == aux.LocationID.IDNode[0].ObjectID))
								{
									locationId = aux.LocationID;
									found = true;
									break;
								}
							}
							handled = true;
							break;

						// Huddle aux transmits use the generic instance and device match.
						case RmrProtocol_V10.Constants.EDataType.EData_HuddleAuxTransmit:
							foreach (CHuddleAuxTransmit aux in ((CConfig)sk.AudioConfigurations[0]).HuddleAuxTransmits)
							{
								var instance = aux.LocationID.IDNode[aux.LocationID.IDNode.Length - 1].ObjectID;
								if (epn == 0 || (instance == (epn - 1) && deviceLid.IDNode[0].ObjectID == aux.LocationID.IDNode[0].ObjectID))
								{
									locationId = aux.LocationID;
									found = true;
									break;
								}
							}
							handled = true;
							break;

						// Bluetooth receive channels use the generic instance and device match.
						case RmrProtocol_V10.Constants.EDataType.EData_BluetoothReceive:
							foreach (CBluetoothReceive bt in ((CConfig)sk.AudioConfigurations[0]).BluetoothReceives)
							{
								var instance = bt.LocationID.IDNode[bt.LocationID.IDNode.Length - 1].ObjectID;
								if (epn == 0 || (instance == (epn - 1) && deviceLid.IDNode[0].ObjectID == bt.LocationID.IDNode[0].ObjectID))
								{
									locationId = bt.LocationID;
									found = true;
									break;
								}
							}
							handled = true;
							break;

						// Bluetooth transmit channels use the generic instance and device match.
						case RmrProtocol_V10.Constants.EDataType.EData_BluetoothTransmit:
							foreach (CBluetoothTransmit bt in ((CConfig)sk.AudioConfigurations[0]).BluetoothTransmits)
							{
								var instance = bt.LocationID.IDNode[bt.LocationID.IDNode.Length - 1].ObjectID;
								if (epn == 0 || (instance == (epn - 1) && deviceLid.IDNode[0].ObjectID == bt.LocationID.IDNode[0].ObjectID))
								{
									locationId = bt.LocationID;
									found = true;
									break;
								}
							}
							handled = true;
							break;

						// Huddle line inputs use the generic match and have a single sub-object.
						case RmrProtocol_V10.Constants.EDataType.EData_HuddleLineInput:
							foreach (CHuddleLineInput line in ((CConfig)sk.AudioConfigurations[0]).HuddleLineInputs)
							{
								var instance = line.LocationID.IDNode[line.LocationID.IDNode.Length - 1].ObjectID;
								if (epn == 0 || (instance == (epn - 1) && deviceLid.IDNode[0].ObjectID == line.LocationID.IDNode[0].ObjectID))
								{
									// SigGen resolves to the line's signal generator; anything
									// else resolves to the line itself.
									if (obj.Item2 == RmrProtocol_V10.Constants.EDataType.EData_SigGen)
										locationId = line.SignalGenerator.LocationID;
									else
										locationId = line.LocationID;
									found = true;
									break;
								}
							}
							handled = true;
							break;

						// Huddle microphones use the same Item2 and pn rules as EData_Microphone.
						case RmrProtocol_V10.Constants.EDataType.EData_HuddleMicrophone:
							foreach (CHuddleMicrophone mic in ((CConfig)sk.AudioConfigurations[0]).HuddleMicrophones)
							{
								var instance = mic.LocationID.IDNode[mic.LocationID.IDNode.Length - 1].ObjectID;
								if (epn == 0 || (instance == (epn - 1) && deviceLid.IDNode[0].ObjectID == mic.LocationID.IDNode[0].ObjectID))
								{
									switch (obj.Item2)
									{
										case RmrProtocol_V10.Constants.EDataType.EData_CanonicalGain:
											{
												if (pn == 5)
													locationId = mic.LocationID;
												else
													locationId = mic.Gate.LocationID;
											}
											break;
										case RmrProtocol_V10.Constants.EDataType.EData_Pfilter:
											{
												int elementIndex = GetFilterIndexFromBlockNumber(ept, bn);
												locationId = mic.Filter[elementIndex].LocationID;
											}
											break;
										case RmrProtocol_V10.Constants.EDataType.EData_AGC: locationId = mic.AGC.LocationID; break;
										case RmrProtocol_V10.Constants.EDataType.EData_NoiseCancellation: locationId = mic.NoiseCancellation.LocationID; break;
										case RmrProtocol_V10.Constants.EDataType.EData_SigGen: locationId = mic.SignalGenerator.LocationID; break;
										default: locationId = mic.LocationID; break;
									}
									found = true;
									break;
								}
							}
							handled = true;
							break;

						// Huddle outputs support only GraphicPEQ and ALC, using the same pn band
						// mapping as plain outputs.
						case RmrProtocol_V10.Constants.EDataType.EData_HuddleOutput:
							foreach (CHuddleOutput output in ((CConfig)sk.AudioConfigurations[0]).HuddleOutputs)
							{
								var instance = output.LocationID.IDNode[output.LocationID.IDNode.Length - 1].ObjectID;
								if (epn == 0 || (instance == (epn - 1) && deviceLid.IDNode[0].ObjectID == output.LocationID.IDNode[0].ObjectID))
								{
									switch (obj.Item2)
									{
										case RmrProtocol_V10.Constants.EDataType.EData_GraphicPEQ:
											// pn 1 selects the equalizer and pn 2 to 11 select
											// EQBand[pn - 2]. Any other pn leaves locationId null
											// while found is still set.
											switch (pn)
											{
												case 1: locationId = output.GraphicEqualizer.LocationID; break;
												case 2: locationId = output.GraphicEqualizer.EQBand[0].LocationID; break;
												case 3: locationId = output.GraphicEqualizer.EQBand[1].LocationID; break;
												case 4: locationId = output.GraphicEqualizer.EQBand[2].LocationID; break;
												case 5: locationId = output.GraphicEqualizer.EQBand[3].LocationID; break;
												case 6: locationId = output.GraphicEqualizer.EQBand[4].LocationID; break;
												case 7: locationId = output.GraphicEqualizer.EQBand[5].LocationID; break;
												case 8: locationId = output.GraphicEqualizer.EQBand[6].LocationID; break;
												case 9: locationId = output.GraphicEqualizer.EQBand[7].LocationID; break;
												case 10: locationId = output.GraphicEqualizer.EQBand[8].LocationID; break;
												case 11: locationId = output.GraphicEqualizer.EQBand[9].LocationID; break;
											}
											break;
										case RmrProtocol_V10.Constants.EDataType.EData_ALC: locationId = output.Limiter.LocationID; break;
										default: locationId = output.LocationID; break;
									}
									found = true;
									break;
								}
							}
							handled = true;
							break;

						// Huddle processing blocks map Delay, Pfilter and HuddleCompressor to
						// sub-objects.
						case RmrProtocol_V10.Constants.EDataType.EData_HuddleProcBlock:
							foreach (CHuddleProcBlock pb in ((CConfig)sk.AudioConfigurations[0]).HuddleProcBlocks)
							{
								var instance = pb.LocationID.IDNode[pb.LocationID.IDNode.Length - 1].ObjectID;
								if (epn == 0 || (instance == (epn - 1) && deviceLid.IDNode[0].ObjectID == pb.LocationID.IDNode[0].ObjectID))
								{
									switch (obj.Item2)
									{
										case RmrProtocol_V10.Constants.EDataType.EData_Delay: locationId = pb.DelayObject.LocationID; break;
										case RmrProtocol_V10.Constants.EDataType.EData_Pfilter:
											{
												int elementIndex = GetFilterIndexFromBlockNumber(ept, bn);
												locationId = pb.Filter[elementIndex].LocationID;
											}
											break;
										case RmrProtocol_V10.Constants.EDataType.EData_HuddleCompressor: locationId = pb.HuddleCompressor.LocationID; break;
										default: locationId = pb.LocationID; break;
									}
									found = true;
									break;
								}
							}
							handled = true;
							break;

						// Huddle speaker outputs use the same GraphicPEQ and ALC mapping as huddle
						// outputs.
						case RmrProtocol_V10.Constants.EDataType.EData_HuddleSpeakerOutput:
							foreach (CHuddleSpeakerOutput speakerOutput in ((CConfig)sk.AudioConfigurations[0]).HuddleSpeakerOutputs)
							{
								var instance = speakerOutput.LocationID.IDNode[speakerOutput.LocationID.IDNode.Length - 1].ObjectID;
								if (epn == 0 || (instance == (epn - 1) && deviceLid.IDNode[0].ObjectID == speakerOutput.LocationID.IDNode[0].ObjectID))
								{
									switch (obj.Item2)
									{
										case RmrProtocol_V10.Constants.EDataType.EData_GraphicPEQ:
											switch (pn)
											{
												case 1: locationId = speakerOutput.GraphicEqualizer.LocationID; break;
												case 2: locationId = speakerOutput.GraphicEqualizer.EQBand[0].LocationID; break;
												case 3: locationId = speakerOutput.GraphicEqualizer.EQBand[1].LocationID; break;
												case 4: locationId = speakerOutput.GraphicEqualizer.EQBand[2].LocationID; break;
												case 5: locationId = speakerOutput.GraphicEqualizer.EQBand[3].LocationID; break;
												case 6: locationId = speakerOutput.GraphicEqualizer.EQBand[4].LocationID; break;
												case 7: locationId = speakerOutput.GraphicEqualizer.EQBand[5].LocationID; break;
												case 8: locationId = speakerOutput.GraphicEqualizer.EQBand[6].LocationID; break;
												case 9: locationId = speakerOutput.GraphicEqualizer.EQBand[7].LocationID; break;
												case 10: locationId = speakerOutput.GraphicEqualizer.EQBand[8].LocationID; break;
												case 11: locationId = speakerOutput.GraphicEqualizer.EQBand[9].LocationID; break;
											}
											break;
										case RmrProtocol_V10.Constants.EDataType.EData_ALC: locationId = speakerOutput.Limiter.LocationID; break;
										default: locationId = speakerOutput.LocationID; break;
									}
									found = true;
									break;
								}
							}
							handled = true;
							break;

						#endregion
					}

					// Ends the subroom scan once any branch has set found.
					if (found)
						break;
				}
				// Ends the room scan too. Without a match, every room is visited and locationId
				// stays null.
				if (found)
					break;
			}
			// A null result with handled true means the type was searched but no element, or no
			// sub-object choice, matched.
			return locationId;
		}
	}
}

/*
 * Turns the address values ept, epn, bn and pn, plus the device they came from, into the location
 * ID of a matching audio object or sub-object in the kernel's room configuration.
 * GetRoomrLocationIdFromEPA walks the physical rooms and their subrooms. It switches on the first
 * type of the pair to choose a collection in the subroom's first audio configuration, then picks
 * an element by channel number and owning device. The second type of the pair, and sometimes pn,
 * then selects a child such as a filter, gate, limiter or equalizer band. Some branches also
 * confirm the owning processor through kernel device props and the vtable entries found by that
 * processor's serial number. The first match ends every loop, and the handled flag reports whether
 * the type had a branch.
 */
using System;
using System.Xml.Serialization;

using Slf;

using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;

using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;

using LocationIDType = System.UInt16;
using DataValueType = System.Decimal;

using static RmrProtocol_V10.Constants.EDataType;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace VelviRix {
  public partial class EPPT2RoomRCommon {

    /// <summary>
    /// Returns the location ID found for the address, or null when nothing matched. handled comes
    /// back true once an implemented branch has run for at least one subroom. It stays false for
    /// the listed status types, for kERTYPE_UNDEFINED and kERTYPE_AI_HWVOL, and when the kernel has
    /// no rooms or subrooms. Only obj.Item1 chooses the branch. obj.Item2 chooses a child object
    /// inside the matched element. epn is a channel number where 1 selects channel object 0, and 0
    /// accepts the first element of a collection.
    /// </summary>
    internal CLocationID GetRoomrLocationIdFromEPA(
        CKernel kernel,
        CVTable vtable,
        bool isAGroup,
        LocationIDType ept,
        LocationIDType epn,
        DataValueType bn,
        LocationIDType pn,
        CTimpDeviceProps dev,
        CHuddleDeviceProps hdev,
        Tuple<EDataType, EDataType> obj, out bool handled
      ) {

      // handled must be set before any return because it is an out parameter. It stays false
      // unless a branch below sets it.
      handled = false;
      // result stays null unless a branch assigns it. Some paths set foundIt without assigning
      // anything, and the caller then gets null.
      CLocationID result = null;
      // foundIt is shared by every nesting level. Each loop tests it after its inner work so that
      // the first match unwinds the subroom and physical room loops as well.
      bool foundIt = false;

      // Location ID of the sending device. Most branches compare its first node's ObjectID with
      // the first node of each candidate's location ID.
      CLocationID deviceLocId = null;
      // The device props' ObjectID. The USB and dialog branches compare this value, not the node
      // of deviceLocId, with the candidate's first node.
      uint deviceLocationID = 0;
      // Physical ID of the device. It is combined with epn by GetSystemNumbering to form the
      // number that vtable entries must carry in their ID.
      uint timpPhysicalID = 0;

      //
      // Get the appropriate device properties and locationID of the 
      // device
      //
      if (dev != null) {
        // dev takes precedence over hdev. When both are null these three values keep null and 0,
        // so only branches whose tests stop at epn == 0 avoid reading deviceLocId.
        deviceLocId = dev.LocationID;
        deviceLocationID = dev.ObjectID;
        timpPhysicalID = (uint)dev.DID;
      }
      else if (hdev != null) {
        // The huddle device props supply the same three values when dev is null.
        deviceLocId = hdev.LocationID;
        deviceLocationID = hdev.ObjectID;
        timpPhysicalID = (uint)hdev.DID;
      }

      //
      // Over all physical rooms.
      //
      foreach (CPhysicalRoom physRm in kernel.PhysicalRooms) {

        //
        // Also over all subrooms.
        //
        foreach (CSubroom subRm in physRm.Subrooms) {

          // Only obj.Item1 decides the branch. Each branch searches one collection of this
          // subroom's first audio configuration, AudioConfigurations[0], and any further
          // configurations are never examined.
          switch (obj.Item1) {
            #region kERTYPE_AI_HWVOL,
            // Speaker outputs of the CTH kind. A speaker qualifies only if a kernel device props
            // entry owns it and one of that entry's vtable entries carries the channel number and
            // the speaker's channel name.
            case kERTYPE_AI_DIGVOL:
                // A speaker is taken when epn is 0, or when its first node's ObjectID equals the
                // sending device's first node. No per-channel test is made here.
                foreach (CCTHSpeakerOutput speaker in subRm.AudioConfigurations[0].CTHSpeakerOutput) {
                  if (epn == 0 || speaker.LocationID.IDNode[0].ObjectID == deviceLocId.IDNode[0].ObjectID) {
                    // Owner check: a props entry whose first two location nodes equal the
                    // speaker's first two nodes is taken as the processor that hosts the speaker.
                    foreach (CCTHBeamForm2DeviceProps _dev in kernel.CTHBeamForm2DeviceProps) {
                      if (
                          _dev.LocationID.IDNode[0].Equals(speaker.LocationID.IDNode[0])
                          &&
                          _dev.LocationID.IDNode[1].Equals(speaker.LocationID.IDNode[1])
                        ) {

                        // Only vtable entries associated with this processor's serial number are
                        // considered.
                        foreach (CVTablePlink pLinkDevice in GetPLinkDevicesMatchingSerialNumber(vtable, _dev.SerialNumber)) {
                          // The value depends only on timpPhysicalID and epn, so it is the same on
                          // every pass of this loop.
                          uint channelSystemNumber = MyConvert.ToUInt32(GetSystemNumbering(timpPhysicalID, epn));
                          // Because | binds tighter than &&, this reads as ((type and ID both
                          // match) or isAGroup) and name matches. The channel name must therefore
                          // match even for a group.
                          if (
                              (
                                  pLinkDevice.Type == (UInt16)obj.Item1
                                  &&
                                  pLinkDevice.ID == channelSystemNumber
                              ) | isAGroup && (pLinkDevice.Name == speaker.ChannelName)
                            ) {
                            // For a DSP filter, ept and bn select the index in the speaker's
                            // Filter array. Any other Item2 resolves to the speaker itself.
                            if (obj.Item2 == kERTYPE_FT_DSP) {
                              int filterIndex = GetFilterIndexFromBlockNumber(ept, bn);
                              result = speaker.Filter[filterIndex].LocationID;
                            }
                            else {
                              result = speaker.LocationID;
                            }
                            // This break leaves only the vtable loop. The foundIt tests after the
                            // props loop and after the speaker loop carry the exit outward.
                            foundIt = true;
                            break;
                          }
                        }
                      }
                      // Stops searching further props entries once a vtable entry has matched.
                      if (foundIt) {
                        break;
                      }
                    }
                  }
                  // Stops scanning further speakers after a match.
                  if (foundIt) {
                    break;
                  }
                }
                // Set even when no speaker matched. The room loops keep going because foundIt is
                // still false.
                handled = true;
                break;
            // Microphone inputs. The last node of the location ID holds the zero-based channel, so
            // epn 3 selects the microphone whose last ObjectID is 2 on the same device.
            case kERTYPE_AI_SGC:
                foreach (CMicrophone input in subRm.AudioConfigurations[0].Microphones) {
                  // The last node of the candidate's location ID is read as its zero-based channel
                  // number. The same test is used by every simple branch below.
                  uint deviceChanNum = input.LocationID.IDNode[input.LocationID.IDNode.Length - 1].ObjectID;
                  // When epn is 0, the || stops before deviceLocId is read, and the first
                  // microphone in the list is taken.
                  if (epn == 0 || (deviceChanNum == (epn - 1) && deviceLocId.IDNode[0].ObjectID == input.LocationID.IDNode[0].ObjectID)) {
                    // Item2 chooses the child object. Any type without a case here resolves to the
                    // microphone itself.
                    switch (obj.Item2) {
                      case kERTYPE_FT_DSP:
                        int filterIndex = GetFilterIndexFromBlockNumber(ept, bn);
                        result = input.Filter[filterIndex].LocationID;
                        break;
                      case kERTYPE_AI_AGC: result = input.AGC.LocationID; break;
                      // For the gate type, parameter 5 resolves to the microphone itself and every
                      // other pn resolves to its gate object. The same rule appears in the other
                      // microphone branches.
                      case kERTYPE_AI_GSW:
                        if (pn == 5) {
                          result = input.LocationID;
                        }
                        else {
                          result = input.Gate.LocationID;
                        }
                        break;
                      case kERTYPE_AI_NC: result = input.NoiseCancellation.LocationID; break;
                      case kERTYPE_AI_SIG: result = input.SignalGenerator.LocationID; break;
                      default:
                        result = input.LocationID;
                        break;
                    }
                    // Set after the child has been chosen. A break here leaves the microphone
                    // loop, and the tests after the switch end the room loops.
                    foundIt = true;
                    break;
                  }
                }
                // handled becomes true even if no microphone in this subroom matched, so the
                // search moves on to the next subroom.
                handled = true;
                break;
            // Standard microphones use the same channel and device test as the microphone branch.
            // This branch has no noise-cancellation case, so that type falls to the default.
            case kERTYPE_AI_ASW:
                foreach (CStandardMicrophone input in subRm.AudioConfigurations[0].StandardMicrophone) {
                  uint deviceChanNum = input.LocationID.IDNode[input.LocationID.IDNode.Length - 1].ObjectID;
                  // epn 0 selects the first standard microphone. Otherwise the zero-based channel
                  // must equal epn - 1 on the sending device.
                  if (epn == 0 || (deviceChanNum == (epn - 1) && deviceLocId.IDNode[0].ObjectID == input.LocationID.IDNode[0].ObjectID)) {
                    switch (obj.Item2) {
                      case kERTYPE_AI_AGC: result = input.AGC.LocationID; break;
                      case kERTYPE_FT_DSP:
                        int filterIndex = GetFilterIndexFromBlockNumber(ept, bn);
                        result = input.Filter[filterIndex].LocationID;
                        break;
                      case kERTYPE_AI_GSW:
                        if (pn == 5) {
                          result = input.LocationID;
                        }
                        else {
                          result = input.Gate.LocationID;
                        }
                        break;
                      case kERTYPE_AI_SIG: result = input.SignalGenerator.LocationID; break;
                      default:
                        result = input.LocationID;
                        break;
                    }
                    foundIt = true;
                    break;
                  }
                }
                handled = true;
                break;
            // Dialog microphones. This branch matches on the device props' ObjectID, not on
            // channel alone, and then checks the owning processor, the vtable entry and the
            // channel parity.
            case kERTYPE_AI_DWVOL:
                foreach (CDialogMicrophone input in subRm.AudioConfigurations[0].DialogMicrophones) {
                  // The non-short-circuit | still evaluates the comparison, but isAGroup alone is
                  // enough to admit every dialog microphone.
                  if (input.LocationID.IDNode[0].ObjectID == deviceLocationID | isAGroup) {
                    //
                    // Check to see if this is one of the proper Digital Wireless CPU's
                    //
                    foreach (CDialog20DeviceProps dev2 in
                        kernel.Dialog20DevicePropsArray) {
                      // A props entry owns the microphone when its first two location nodes match.
                      // For a group, any props entry qualifies.
                      if (
                          (
                              dev2.LocationID.IDNode[0].Equals(input.LocationID.IDNode[0])
                              &&
                              dev2.LocationID.IDNode[1].Equals(input.LocationID.IDNode[1])
                          ) | isAGroup
                        ) {

                        // Only vtable entries found for this dialog processor's serial number are
                        // examined.
                        foreach (CVTablePlink pLinkDevice in GetPLinkDevicesMatchingSerialNumber(vtable, dev2.SerialNumber)) {
                          // This value is converted to UInt16 here, whereas the speaker and
                          // beamforming branches convert to UInt32 before comparing with
                          // pLinkDevice.ID.
                          UInt16 channelSystemNumber = MyConvert.ToUInt16(GetSystemNumbering(timpPhysicalID, epn));
                          // Accepted when the entry's type equals obj.Item1 and its ID equals the
                          // system number, or unconditionally for a group.
                          if (
                              (
                                  pLinkDevice.Type == (UInt16)obj.Item1
                                  &&
                                  pLinkDevice.ID == channelSystemNumber
                              ) | isAGroup
                            ) {

                            //
                            // Check for odd/even channel
                            //
                            UInt32 channel = input.LocationID.IDNode[input.LocationID.IDNode.Length - 1].ObjectID;
                            // Odd epn maps to channel 0 and even epn to channel 1. For example,
                            // epn 3 selects channel 0 and epn 4 selects channel 1. A group skips
                            // this test.
                            if ((((epn % 2 == 1) ? 0 : 1) == channel) | isAGroup) {

                              // Only the gate type selects a child. Everything else resolves to
                              // the dialog microphone itself.
                              switch (obj.Item2) {
                                case kERTYPE_AI_GSW:
                                  result = input.Gate.LocationID;
                                  break;
                                default:
                                  result = input.LocationID;
                                  break;
                              }

                              // The break below exits only the vtable loop. The props and
                              // microphone loops of this branch have no foundIt test, so the exit
                              // takes effect after the case ends.
                              foundIt = true;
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
            #region kERTYPE_AO_OWVOL,
            // Analog outputs. After the standard channel and device match, Item2 picks delay,
            // filter, compressor, graphic equalizer or limiter.
            case kERTYPE_AO_OWVOL:
                foreach (COutput output in subRm.AudioConfigurations[0].Outputs) {
                  // Zero-based channel taken from the last node. For example, epn 1 matches an
                  // output whose last ObjectID is 0.
                  uint deviceChanNum = output.LocationID.IDNode[output.LocationID.IDNode.Length - 1].ObjectID;
                  if (epn == 0 || (deviceChanNum == (epn - 1) && deviceLocId.IDNode[0].ObjectID == output.LocationID.IDNode[0].ObjectID)) {
                    // Types not listed here resolve to the output object itself.
                    switch (obj.Item2) {
                      case kERTYPE_CT_OUTPUT_DELAY: result = output.Delay.LocationID; break;
                      case kERTYPE_FT_DSP:
                        int filterIndex = GetFilterIndexFromBlockNumber(ept, bn);
                        result = output.Filter[filterIndex].LocationID;
                        break;
                      case kERTYPE_CT_COMPRESSOR_OBJECT: result = output.Compressor.LocationID; break;
                      case kERTYPE_FT_GEQ:
                        // pn 1 selects the equalizer object, and pn 2 through 11 select EQBand[pn
                        // - 2]. Any other pn leaves result null, yet foundIt still ends the
                        // search.
                        switch (pn) {
                          // For example, pn 5 selects EQBand[3].
                          case 1: result = output.GraphicEqualizer.LocationID; break;
                          case 2: result = output.GraphicEqualizer.EQBand[0].LocationID; break;
                          case 3: result = output.GraphicEqualizer.EQBand[1].LocationID; break;
                          case 4: result = output.GraphicEqualizer.EQBand[2].LocationID; break;
                          case 5: result = output.GraphicEqualizer.EQBand[3].LocationID; break;
                          case 6: result = output.GraphicEqualizer.EQBand[4].LocationID; break;
                          case 7: result = output.GraphicEqualizer.EQBand[5].LocationID; break;
                          case 8: result = output.GraphicEqualizer.EQBand[6].LocationID; break;
                          case 9: result = output.GraphicEqualizer.EQBand[7].LocationID; break;
                          case 10: result = output.GraphicEqualizer.EQBand[8].LocationID; break;
                          case 11: result = output.GraphicEqualizer.EQBand[9].LocationID; break;
                        }
                        break;
                      // Limiter parameters resolve to the output's limiter object.
                      case kERTYPE_LIMITER_PARAM: result = output.Limiter.LocationID; break;
                      default:
                        result = output.LocationID;
                        break;
                    }
                    // Set even when the equalizer switch assigned nothing, so a pn outside 1 to 11
                    // returns null with handled true.
                    foundIt = true;
                    break;
                  }
                }
                handled = true;
                break;
            // Speaker outputs follow exactly the same matching and child selection as the analog
            // output branch above.
            case kERTYPE_AO_SPKR:
                foreach (CSpeakerOutput output in subRm.AudioConfigurations[0].SpeakerOutput) {
                  uint deviceChanNum = output.LocationID.IDNode[output.LocationID.IDNode.Length - 1].ObjectID;
                  // epn 0 accepts the first speaker output. Otherwise both the zero-based channel
                  // and the device must match.
                  if (epn == 0 || (deviceChanNum == (epn - 1) && deviceLocId.IDNode[0].ObjectID == output.LocationID.IDNode[0].ObjectID)) {
                    switch (obj.Item2) {
                      case kERTYPE_CT_OUTPUT_DELAY: result = output.Delay.LocationID; break;
                      case kERTYPE_FT_DSP:
                        int filterIndex = GetFilterIndexFromBlockNumber(ept, bn);
                        result = output.Filter[filterIndex].LocationID;
                        break;
                      case kERTYPE_CT_COMPRESSOR_OBJECT: result = output.Compressor.LocationID; break;
                      // Same band mapping: pn 1 selects the equalizer, and pn n from 2 to 11
                      // selects EQBand[n - 2].
                      case kERTYPE_FT_GEQ:
                        switch (pn) {
                          case 1: result = output.GraphicEqualizer.LocationID; break;
                          case 2: result = output.GraphicEqualizer.EQBand[0].LocationID; break;
                          case 3: result = output.GraphicEqualizer.EQBand[1].LocationID; break;
                          case 4: result = output.GraphicEqualizer.EQBand[2].LocationID; break;
                          case 5: result = output.GraphicEqualizer.EQBand[3].LocationID; break;
                          case 6: result = output.GraphicEqualizer.EQBand[4].LocationID; break;
                          case 7: result = output.GraphicEqualizer.EQBand[5].LocationID; break;
                          case 8: result = output.GraphicEqualizer.EQBand[6].LocationID; break;
                          case 9: result = output.GraphicEqualizer.EQBand[7].LocationID; break;
                          case 10: result = output.GraphicEqualizer.EQBand[8].LocationID; break;
                          case 11: result = output.GraphicEqualizer.EQBand[9].LocationID; break;
                        }
                        break;
                      case kERTYPE_LIMITER_PARAM: result = output.Limiter.LocationID; break;
                      default:
                        result = output.LocationID;
                        break;
                    }
                    foundIt = true;
                    break;
                  }
                }
                handled = true;
                break;
            // Both telco gain and telco level types search the telco receive list.
            case kERTYPE_TO_GAIN:
            case kERTYPE_TO_LEVEL:
                foreach (CTelcoReceive input in subRm.AudioConfigurations[0].TelcoReceives) {
                  uint deviceChanNum = input.LocationID.IDNode[input.LocationID.IDNode.Length - 1].ObjectID;
                  // epn 0 selects the first telco receive. Otherwise the zero-based channel must
                  // equal epn - 1 on the sending device.
                  if (epn == 0 || (deviceChanNum == (epn - 1) && deviceLocId.IDNode[0].ObjectID == input.LocationID.IDNode[0].ObjectID)) {
                    // Both noise cancellation and the compmixmax type resolve to the receive's
                    // NoiseCancellation object. Any other type resolves to the receive itself.
                    switch (obj.Item2) {
                      case kERTYPE_AI_NC: result = input.NoiseCancellation.LocationID; break;
                      case kERTYPE_TOBJ_COMPMIXMAX_CH125: result = input.NoiseCancellation.LocationID; break;
                      default:
                        result = input.LocationID;
                        break;
                    }
                    foundIt = true;
                    break;
                  }
                }
                handled = true;
                break;
            // Telco transmits have no children here, so a match always resolves to the transmit
            // itself.
            case kERTYPE_TI_GAIN:
                foreach (CTelcoTransmit input in subRm.AudioConfigurations[0].TelcoTransmits) {
                  uint deviceChanNum = input.LocationID.IDNode[input.LocationID.IDNode.Length - 1].ObjectID;
                  if (epn == 0 || (deviceChanNum == (epn - 1) && deviceLocId.IDNode[0].ObjectID == input.LocationID.IDNode[0].ObjectID)) {
                    result = input.LocationID;
                    foundIt = true;
                    break;
                  }
                }
                handled = true;
                break;
            // VoIP transmits are searched first, then the Skype transmit list. Both use the same
            // channel and device test.
            case kERTYPE_VI_GAIN:
                foreach (CVoipTransmit input in subRm.AudioConfigurations[0].VoipTransmits) {
                  uint deviceChanNum = input.LocationID.IDNode[input.LocationID.IDNode.Length - 1].ObjectID;
                  if (epn == 0 || (deviceChanNum == (epn - 1) && deviceLocId.IDNode[0].ObjectID == input.LocationID.IDNode[0].ObjectID)) {
                    result = input.LocationID;
                    foundIt = true;
                    break;
                  }
                }
                // This loop runs whether or not the previous loop matched. A match here therefore
                // replaces the earlier result.
                foreach (CVoipTransmit input in subRm.AudioConfigurations[0].SkypeTransmits) {
                  uint deviceChanNum = input.LocationID.IDNode[input.LocationID.IDNode.Length - 1].ObjectID;
                  if (epn == 0 || (deviceChanNum == (epn - 1) && deviceLocId.IDNode[0].ObjectID == input.LocationID.IDNode[0].ObjectID)) {
                    result = input.LocationID;
                    foundIt = true;
                    break;
                  }
                }
                handled = true;
                break;
            // USB transmits. The device test compares deviceLocationID, the props ObjectID, with
            // the first node of the candidate.
            case kERTYPE_UO_GAIN:
                foreach (CUsbTransmit input in subRm.AudioConfigurations[0].UsbTransmits) {
                  uint deviceChanNum = input.LocationID.IDNode[input.LocationID.IDNode.Length - 1].ObjectID;
                  // With no dev and no hdev, deviceLocationID is 0. A non-zero epn then matches
                  // only transmits whose first node has ObjectID 0.
                  if (epn == 0 || (deviceChanNum == (epn - 1) && deviceLocationID == input.LocationID.IDNode[0].ObjectID)) {
                    result = input.LocationID;
                    foundIt = true;
                    break;
                  }
                }
                handled = true;
                break;
            // USB expander transmits. These need the device ObjectID match, an owning expander
            // props entry, a matching vtable entry, and the odd/even channel test.
            case kERTYPE_CUO_CH12_GAIN:
                foreach (CUsbTransmitExp input in subRm.AudioConfigurations[0].UsbTransmitExps) {
                  // No epn == 0 shortcut exists here, so the device ObjectID must always match.
                  if (input.LocationID.IDNode[0].ObjectID == deviceLocationID) {
                    foreach (CCP2USBExpanderDeviceProps _dev in
                        kernel.CP2USBExpanderDevicePropsArray) {
                      if (
                          _dev.LocationID.IDNode[0].Equals(input.LocationID.IDNode[0])
                          &&
                            _dev.LocationID.IDNode[1].Equals(input.LocationID.IDNode[1])
                      ) {
                        // Only vtable entries found by the expander's serial number are
                        // considered.
                        foreach (CVTablePlink pLinkDevice in GetPLinkDevicesMatchingSerialNumber(vtable, _dev.SerialNumber)) {
                          UInt16 channelSystemNumber = MyConvert.ToUInt16(GetSystemNumbering(timpPhysicalID, epn));
                          if (
                              (
                                  pLinkDevice.Type == (UInt16)obj.Item1
                                  &&
                                  pLinkDevice.ID == channelSystemNumber
                              ) | isAGroup
                            ) {

                            //
                            // Check for odd/even channel
                            //
                            uint channel = input.LocationID.IDNode[input.LocationID.IDNode.Length - 1].ObjectID;
                            // Odd epn selects channel 0 and even epn selects channel 1. For
                            // example, epn 2 selects channel 1. Unlike the dialog branch, isAGroup
                            // does not bypass this test.
                            if (((epn % 2 == 1) ? 0 : 1) == channel) {
                              result = input.LocationID;
                              foundIt = true;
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
            #region kERTYPE_ER_USBR_SPECIALINPUT
            // USB receives use the same ObjectID-based device test as the USB transmit branch.
            case EDataType.kERTYPE_ER_USBR_SPECIALINPUT:
                foreach (CUsbReceive input in subRm.AudioConfigurations[0].UsbReceives) {
                  uint deviceChanNum = input.LocationID.IDNode[input.LocationID.IDNode.Length - 1].ObjectID;
                  // epn 0 takes the first USB receive. Otherwise the zero-based channel must equal
                  // epn - 1, with the props ObjectID as the device test.
                  if (epn == 0 || (deviceChanNum == (epn - 1) && deviceLocationID == input.LocationID.IDNode[0].ObjectID)) {
                    result = input.LocationID;
                    foundIt = true;
                    break;
                  }
                }
                handled = true;
                break;
            #endregion
            #region kERTYPE_EXP_USBR_GAIN
            // USB expander receives mirror the expander transmit branch: device ObjectID, owning
            // expander, vtable entry and channel parity.
            case EDataType.kERTYPE_EXP_USBR_GAIN:
                foreach (CUsbReceiveExp input in subRm.AudioConfigurations[0].UsbReceiveExps) {
                  // The candidate's first node must carry the sending device's ObjectID. There is
                  // no epn 0 shortcut.
                  if (input.LocationID.IDNode[0].ObjectID == deviceLocationID) {
                    foreach (CCP2USBExpanderDeviceProps _dev in
                        kernel.CP2USBExpanderDevicePropsArray) {
                      if (
                          _dev.LocationID.IDNode[0].Equals(input.LocationID.IDNode[0])
                          &&
                            _dev.LocationID.IDNode[1].Equals(input.LocationID.IDNode[1])
                      ) {
                        foreach (CVTablePlink pLinkDevice in GetPLinkDevicesMatchingSerialNumber(vtable, _dev.SerialNumber)) {
                          UInt16 channelSystemNumber = MyConvert.ToUInt16(GetSystemNumbering(timpPhysicalID, epn));
                          if (
                              (
                                  pLinkDevice.Type == (UInt16)obj.Item1
                                  &&
                                  pLinkDevice.ID == channelSystemNumber
                              ) | isAGroup
                            ) {

                            //
                            // Check for odd/even channel
                            //
                            uint channel = input.LocationID.IDNode[input.LocationID.IDNode.Length - 1].ObjectID;
                            // The parity test applies even for groups. epn 1 selects channel 0.
                            if (((epn % 2 == 1) ? 0 : 1) == channel) {
                              result = input.LocationID;
                              foundIt = true;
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
            #region kERTYPE_PRCBK_FB_EL,
            // Processing blocks. Item2 selects a filter, compressor, feedback elimination or delay
            // object. Any other type resolves to the block.
            case kERTYPE_PRCBK_FB_EL:
                // Each block is matched by zero-based channel and device, or the first block is
                // taken when epn is 0.
                foreach (CProcBlock block in subRm.AudioConfigurations[0].ProcBlocks) {
                  uint deviceChanNum = block.LocationID.IDNode[block.LocationID.IDNode.Length - 1].ObjectID;
                  if (epn == 0 || (deviceChanNum == (epn - 1) && deviceLocId.IDNode[0].ObjectID == block.LocationID.IDNode[0].ObjectID)) {
                    switch (obj.Item2) {
                      case kERTYPE_FT_DSP:
                        // ept and bn are turned into an index in the block's Filter array by
                        // GetFilterIndexFromBlockNumber.
                        int filterIndex = GetFilterIndexFromBlockNumber(ept, bn);
                        result = block.Filter[filterIndex].LocationID;
                        break;
                      case kERTYPE_CT_COMPRESSOR_OBJECT: result = block.CompressorObject.LocationID; break;
                      case kERTYPE_FBE_PARAM: result = block.FeedbackElimination.LocationID; break;
                      case kERTYPE_CT_OUTPUT_DELAY: result = block.DelayObject.LocationID; break;
                      default:
                        result = block.LocationID;
                        break;
                    }
                    foundIt = true;
                    break;
                  }
                }
                handled = true;
                break;
            #endregion
            #region kERTYPE_INPUT_FADER,
            // Input faders have no children here, so a match resolves to the fader itself.
            case kERTYPE_INPUT_FADER:
                foreach (CFader fader in subRm.AudioConfigurations[0].Faders) {
                  uint deviceChanNum = fader.LocationID.IDNode[fader.LocationID.IDNode.Length - 1].ObjectID;
                  if (epn == 0 || (deviceChanNum == (epn - 1) && deviceLocId.IDNode[0].ObjectID == fader.LocationID.IDNode[0].ObjectID)) {
                    result = fader.LocationID;
                    foundIt = true;
                    break;
                  }
                }
                handled = true;
                break;
            #endregion
            #region kERTYPE_VR_GAIN,
            // VoIP receives and then Skype receives are searched with the same test. The inner
            // switch only has a default, so every Item2 gives the receive itself.
            case kERTYPE_VR_GAIN:
                foreach (CVoipReceive input in subRm.AudioConfigurations[0].VoipReceives) {
                  uint deviceChanNum = input.LocationID.IDNode[input.LocationID.IDNode.Length - 1].ObjectID;
                  if (epn == 0 || (deviceChanNum == (epn - 1) && deviceLocId.IDNode[0].ObjectID == input.LocationID.IDNode[0].ObjectID)) {
                    switch (obj.Item2) {
                      default:
                        result = input.LocationID;
                        break;
                    }
                    foundIt = true;
                    break;
                  }
                }
                // This loop also runs after a match in the VoIP loop, so a Skype match replaces
                // that result.
                foreach (CVoipReceive input in subRm.AudioConfigurations[0].SkypeReceives) {
                  uint deviceChanNum = input.LocationID.IDNode[input.LocationID.IDNode.Length - 1].ObjectID;
                  if (epn == 0 || (deviceChanNum == (epn - 1) && deviceLocId.IDNode[0].ObjectID == input.LocationID.IDNode[0].ObjectID)) {
                    switch (obj.Item2) {
                      default:
                        result = input.LocationID;
                        break;
                    }
                    foundIt = true;
                    break;
                  }
                }
                handled = true;
                break;
            #endregion
            #region kERTYPE_AI_BF,
            // Beamforming microphones. A microphone qualifies by device, by owning beamforming
            // processor, and by a vtable entry carrying the channel number.
            case kERTYPE_AI_BF:
                foreach (CBeamFormingMicrophone bf in subRm.AudioConfigurations[0].BeamFormingMicrophones) {
                  // There is no per-channel test. epn 0 accepts any microphone, and otherwise only
                  // the first node must match the sending device.
                  if (epn == 0 || bf.LocationID.IDNode[0].ObjectID == deviceLocId.IDNode[0].ObjectID) {
                    //
                    // Check to see if this is a proper BF CPU
                    //
                    foreach (CBeamForm2DeviceProps bfDev in
                        kernel.BeamForm2DeviceProps) {
                      // The processor owns the microphone when its first two location nodes equal
                      // the microphone's first two.
                      if (
                          bfDev.LocationID.IDNode[0].Equals(bf.LocationID.IDNode[0])
                          &&
                          bfDev.LocationID.IDNode[1].Equals(bf.LocationID.IDNode[1])
                        ) {

                        // Unlike the speaker branches, this branch has no channel-name test, and
                        // the break below exits only this vtable loop.
                        foreach (CVTablePlink pLinkDevice in GetPLinkDevicesMatchingSerialNumber(vtable, bfDev.SerialNumber)) {
                          UInt32 channelSystemNumber = MyConvert.ToUInt32(GetSystemNumbering(timpPhysicalID, epn));
                          if (
                              (
                                  pLinkDevice.Type == (UInt16)obj.Item1
                                  &&
                                  pLinkDevice.ID == channelSystemNumber
                              ) | isAGroup
                            ) {

                            // Item2 chooses a filter, the gate, noise cancellation or a zone. Any
                            // other type resolves to the beamforming microphone.
                            switch (obj.Item2) {

                              case kERTYPE_FT_DSP:
                                int filterIndex = GetFilterIndexFromBlockNumber(ept, bn);
                                result = bf.Filter[filterIndex].LocationID;
                                break;
                              case kERTYPE_AI_GSW:
                                if (pn == 5) {
                                  result = bf.LocationID;
                                }
                                else {
                                  result = bf.Gate.LocationID;
                                }
                                break;
                              case kERTYPE_AI_NC: result = bf.NoiseCancellation.LocationID; break;
                              // For zone volume, pn 5 through 10 select BFZone[pn - 5]. For
                              // example, pn 7 selects BFZone[2]. Other pn values resolve to the
                              // microphone.
                              case kERTYPE_BF_DIGZ_VOLUME:
                                switch (pn) {
                                  case 5: result = bf.BFZone[0].LocationID; break;
                                  case 6: result = bf.BFZone[1].LocationID; break;
                                  case 7: result = bf.BFZone[2].LocationID; break;
                                  case 8: result = bf.BFZone[3].LocationID; break;
                                  case 9: result = bf.BFZone[4].LocationID; break;
                                  case 10: result = bf.BFZone[5].LocationID; break;
                                  default: result = bf.LocationID; break;
                                }
                                break;
                              default:
                                result = bf.LocationID;
                                break;
                            }

                            foundIt = true;
                            break;
                          }
                        }
                      }
                    }
                  }
                }
                handled = true;
                break;
            #endregion
            #region kERTYPE_CT_RMTMIC_AI_BF
            // The CT beamforming microphone branch matches like the beamforming branch above,
            // against the CT beamforming processors.
            case EDataType.kERTYPE_CT_RMTMIC_AI_BF:
                foreach (CCTBeamFormingMicrophone bf in subRm.AudioConfigurations[0].CTBeamformingMicrophones) {
                  // epn 0 admits any microphone. Otherwise only its first node must equal the
                  // sending device's first node.
                  if (epn == 0 || bf.LocationID.IDNode[0].ObjectID == deviceLocId.IDNode[0].ObjectID) {
                    //
                    // Check to see if this is a proper BF CPU
                    //
                    foreach (CCTBeamForm2DeviceProps bfDev in
                        kernel.CTBeamForm2DeviceProps) {
                      if (
                          bfDev.LocationID.IDNode[0].Equals(bf.LocationID.IDNode[0])
                          &&
                          bfDev.LocationID.IDNode[1].Equals(bf.LocationID.IDNode[1])
                        ) {

                        foreach (CVTablePlink pLinkDevice in GetPLinkDevicesMatchingSerialNumber(vtable, bfDev.SerialNumber)) {
                          UInt32 channelSystemNumber = MyConvert.ToUInt32(GetSystemNumbering(timpPhysicalID, epn));
                          if (
                              (
                                  pLinkDevice.Type == (UInt16)obj.Item1
                                  &&
                                  pLinkDevice.ID == channelSystemNumber
                              ) | isAGroup
                            ) {

                            switch (obj.Item2) {
                              case kERTYPE_FT_DSP:
                                int filterIndex = GetFilterIndexFromBlockNumber(ept, bn);
                                result = bf.Filter[filterIndex].LocationID;
                                break;
                              case kERTYPE_AI_GSW:
                                if (pn == 5) {
                                  result = bf.LocationID;
                                }
                                else {
                                  result = bf.Gate.LocationID;
                                }
                                break;
                              case kERTYPE_AI_NC: result = bf.NoiseCancellation.LocationID; break;
                              // In this branch the zones start at pn 2: pn 2 through 7 select
                              // BFZone[pn - 2]. For example, pn 4 selects BFZone[2].
                              case kERTYPE_BF_DIGZ_VOLUME:
                                // Any pn outside 2 to 7 resolves to the microphone itself, not to
                                // a zone.
                                switch (pn) {
                                  case 2: result = bf.BFZone[0].LocationID; break;
                                  case 3: result = bf.BFZone[1].LocationID; break;
                                  case 4: result = bf.BFZone[2].LocationID; break;
                                  case 5: result = bf.BFZone[3].LocationID; break;
                                  case 6: result = bf.BFZone[4].LocationID; break;
                                  case 7: result = bf.BFZone[5].LocationID; break;
                                  default: result = bf.LocationID; break;
                                }
                                break;
                              default:
                                result = bf.LocationID;
                                break;
                            }

                            foundIt = true;
                            break;
                          }
                        }
                      }
                    }
                  }
                }
                handled = true;
                break;
            #endregion
            #region kERTYPE_CT_RMTMIC_AI_DBF
            // CT Dante beamforming microphones use the same checks, against the CT Dante
            // beamforming processors.
            case EDataType.kERTYPE_CT_RMTMIC_AI_DBF:
                foreach (CCTDBeamFormingMicrophone bf in subRm.AudioConfigurations[0].CTDBeamformingMicrophones) {
                  if (epn == 0 || bf.LocationID.IDNode[0].ObjectID == deviceLocId.IDNode[0].ObjectID) {
                    //
                    // Check to see if this is a proper BF CPU
                    //
                    foreach (CCTDanteBeamForm2DeviceProps bfDev in
                        kernel.CTDanteBeamForm2DeviceProps) {
                      if (
                          bfDev.LocationID.IDNode[0].Equals(bf.LocationID.IDNode[0])
                          &&
                          bfDev.LocationID.IDNode[1].Equals(bf.LocationID.IDNode[1])
                        ) {

                        foreach (CVTablePlink pLinkDevice in GetPLinkDevicesMatchingSerialNumber(vtable, bfDev.SerialNumber)) {
                          UInt32 channelSystemNumber = MyConvert.ToUInt32(GetSystemNumbering(timpPhysicalID, epn));
                          if (
                              (
                                  pLinkDevice.Type == (UInt16)obj.Item1
                                  &&
                                  pLinkDevice.ID == channelSystemNumber
                              ) | isAGroup
                            ) {

                            switch (obj.Item2) {
                              case kERTYPE_FT_DSP:
                                int filterIndex = GetFilterIndexFromBlockNumber(ept, bn);
                                result = bf.Filter[filterIndex].LocationID;
                                break;
                              case kERTYPE_AI_GSW:
                                if (pn == 5) {
                                  result = bf.LocationID;
                                }
                                else {
                                  result = bf.Gate.LocationID;
                                }
                                break;
                              case kERTYPE_AI_NC: result = bf.NoiseCancellation.LocationID; break;
                              // Zone mapping here matches the first beamforming branch: pn 5
                              // through 10 select BFZone[pn - 5].
                              case kERTYPE_BF_DIGZ_VOLUME:
                                switch (pn) {
                                  case 5: result = bf.BFZone[0].LocationID; break;
                                  case 6: result = bf.BFZone[1].LocationID; break;
                                  case 7: result = bf.BFZone[2].LocationID; break;
                                  case 8: result = bf.BFZone[3].LocationID; break;
                                  case 9: result = bf.BFZone[4].LocationID; break;
                                  case 10: result = bf.BFZone[5].LocationID; break;
                                  default: result = bf.LocationID; break;
                                }
                                break;
                              default:
                                result = bf.LocationID;
                                break;
                            }

                            foundIt = true;
                            break;
                          }
                        }
                      }
                    }
                  }
                }

                handled = true;
                break;
            #endregion
            #region kERTYPE_CT_RMTMIC_AO_DBF
            // CT speaker outputs repeat the CTH speaker logic, but the owning processor is looked
            // up among the CT beamforming props.
            case EDataType.kERTYPE_CT_RMTMIC_AO_DBF:
                // The test is by device only. epn 0 accepts any speaker.
                foreach (CCTSpeakerOutput speaker in subRm.AudioConfigurations[0].CTSpeakerOutput) {
                  if (epn == 0 || speaker.LocationID.IDNode[0].ObjectID == deviceLocId.IDNode[0].ObjectID) {
                    foreach (CCTBeamForm2DeviceProps _dev in kernel.CTBeamForm2DeviceProps) {
                      if (
                          _dev.LocationID.IDNode[0].Equals(speaker.LocationID.IDNode[0])
                          &&
                          _dev.LocationID.IDNode[1].Equals(speaker.LocationID.IDNode[1])
                        ) {

                        foreach (CVTablePlink pLinkDevice in GetPLinkDevicesMatchingSerialNumber(vtable, _dev.SerialNumber)) {
                          uint channelSystemNumber = MyConvert.ToUInt32(GetSystemNumbering(timpPhysicalID, epn));
                          // As in the CTH branch, this parses as ((type and ID match) or isAGroup)
                          // and channel name match.
                          if (
                              (
                                  pLinkDevice.Type == (UInt16)obj.Item1
                                  &&
                                  pLinkDevice.ID == channelSystemNumber
                              ) | isAGroup && (pLinkDevice.Name == speaker.ChannelName)
                            ) {
                            if (obj.Item2 == kERTYPE_FT_DSP) {
                              int filterIndex = GetFilterIndexFromBlockNumber(ept, bn);
                              result = speaker.Filter[filterIndex].LocationID;
                            }
                            else {
                              result = speaker.LocationID;
                            }
                            foundIt = true;
                            break;
                          }
                        }
                      }
                      if (foundIt) {
                        break;
                      }
                    }
                  }
                  if (foundIt) {
                    break;
                  }
                }
                handled = true;
                break;
            #endregion
            #region kERTYPE_Q_G,
            // Gating group objects matched by channel and device. The index variant further down
            // matches by group ID instead.
            case kERTYPE_Q_G:
                foreach (CGatingGroupProps input in subRm.AudioConfigurations[0].GatingGroupPropsObjs) {
                  uint deviceChanNum = input.LocationID.IDNode[input.LocationID.IDNode.Length - 1].ObjectID;
                  if (epn == 0 || (deviceChanNum == (epn - 1) && deviceLocId.IDNode[0].ObjectID == input.LocationID.IDNode[0].ObjectID)) {
                    result = input.LocationID;
                    foundIt = true;
                    break;
                  }
                }
                handled = true;
                break;
            #endregion
            #region kERTYPE_RDNT_INPUT_OBJECT
            // Dante inputs resolve directly to the input matched by zero-based channel and device.
            case EDataType.kERTYPE_RDNT_INPUT_OBJECT:
                foreach (CDanteInput input in subRm.AudioConfigurations[0].DanteInput) {
                  uint deviceChanNum = input.LocationID.IDNode[input.LocationID.IDNode.Length - 1].ObjectID;
                  if (epn == 0 || (deviceChanNum == (epn - 1) && deviceLocId.IDNode[0].ObjectID == input.LocationID.IDNode[0].ObjectID)) {
                    result = input.LocationID;
                    foundIt = true;
                    break;
                  }
                }
                handled = true;
                break;
            #endregion
            #region kERTYPE_RDNT_OUTPUT_OBJECT
            // Dante outputs use the same channel and device test and resolve to the output itself.
            case EDataType.kERTYPE_RDNT_OUTPUT_OBJECT:
                foreach (CDanteOutput input in subRm.AudioConfigurations[0].DanteOutput) {
                  uint deviceChanNum = input.LocationID.IDNode[input.LocationID.IDNode.Length - 1].ObjectID;
                  if (epn == 0 || (deviceChanNum == (epn - 1) && deviceLocId.IDNode[0].ObjectID == input.LocationID.IDNode[0].ObjectID)) {
                    result = input.LocationID;
                    foundIt = true;
                    break;
                  }
                }
                handled = true;
                break;
            #endregion
            #region kERTYPE_REF_OUTPUT_TIMP_DELAY
            // Output reference props use the same channel and device test and resolve to the props
            // object's own location ID.
            case EDataType.kERTYPE_REF_OUTPUT_TIMP_DELAY:
                foreach (COutputRefCustomProps input in subRm.AudioConfigurations[0].OutputRefCustomPropsArray) {
                  uint deviceChanNum = input.LocationID.IDNode[input.LocationID.IDNode.Length - 1].ObjectID;
                  if (epn == 0 || (deviceChanNum == (epn - 1) && deviceLocId.IDNode[0].ObjectID == input.LocationID.IDNode[0].ObjectID)) {
                    result = input.LocationID;
                    foundIt = true;
                    break;
                  }
                }
                handled = true;
                break;
            #endregion
            #region kERTYPE_V2V_GLOBAL_MUTE
            // Global mute resolves to the VoIP base of dev. The subroom is not consulted, so the
            // first subroom visited ends the search.
            case EDataType.kERTYPE_V2V_GLOBAL_MUTE:
                // dev is read without a null test here. The hdev path never reaches this base.
                result = dev.VoipBase.LocationID;
                foundIt = true;
                handled = true;
                break;
            #endregion
            #region kERTYPE_V2V_GLOBAL_ACTIVE_BASE
            // No location is produced here. foundIt still ends the search, so the caller receives
            // null with handled true.
            case EDataType.kERTYPE_V2V_GLOBAL_ACTIVE_BASE:
                //
                // This is just the global active base
                //  Should be handled earlier by the code for the V2V manager
                //
                foundIt = true;
                handled = true;
                break;
            #endregion
            #region kERTYPE_V2V_PHONE_MUTE
            // VoIP phones are taken from dev's VoIP base, not from the subroom. The phone ID is
            // compared with epn - 1.
            case EDataType.kERTYPE_V2V_PHONE_MUTE:
                foreach (CVoipPhone phone in dev.VoipBase.VoipPhone) {
                  // epn 0 takes the first phone. Otherwise epn 2, for example, needs phone ID 1 on
                  // the sending device.
                  if (epn == 0 || (phone.ID == (epn - 1) && deviceLocId.IDNode[0].ObjectID == phone.LocationID.IDNode[0].ObjectID)) {
                    result = phone.LocationID;
                    foundIt = true;
                    break;
                  }
                }
                handled = true;
                break;
            #endregion
            #region kERTYPE_V2V_SKYPE_PHONE_MUTE
            // Skype phones follow the same rule: they come from dev's Skype base, with ID equal to
            // epn - 1, or the first phone when epn is 0.
            case EDataType.kERTYPE_V2V_SKYPE_PHONE_MUTE:
                foreach (CVoipSkypePhone phone in dev.VoipSkypeBase.VoipSkypePhone) {
                  if (epn == 0 || (phone.ID == (epn - 1) && deviceLocId.IDNode[0].ObjectID == phone.LocationID.IDNode[0].ObjectID)) {
                    result = phone.LocationID;
                    foundIt = true;
                    break;
                  }
                }
                handled = true;
                break;
            #endregion
            #region kERTYPE_Q_G_INDEX
            // Here epn is a gating group ID itself, with no offset and no device check.
            case kERTYPE_Q_G_INDEX:
                foreach (CGatingGroupProps input in subRm.AudioConfigurations[0].GatingGroupPropsObjs) {
                  // epn 0 matches only a group whose ID is 0. Unlike the other branches, it is not
                  // a wildcard.
                  if (input.GatingGroupID == epn) {
                    result = input.LocationID;
                    foundIt = true;
                    break;
                  }
                }
                handled = true;
                break;
            #endregion
            #region kERTYPE_HR_AUX_RECEIVE_CHAN
            // Huddle auxiliary receives resolve to the receive matched by zero-based channel and
            // device.
            case EDataType.kERTYPE_HR_AUX_RECEIVE_CHAN: 
                foreach (CHuddleAuxReceive input in subRm.AudioConfigurations[0].HuddleAuxReceives) {
                  uint deviceChanNum = input.LocationID.IDNode[input.LocationID.IDNode.Length - 1].ObjectID;
                  if (epn == 0 || (deviceChanNum == (epn - 1) && deviceLocId.IDNode[0].ObjectID == input.LocationID.IDNode[0].ObjectID)) {
                    result = input.LocationID;
                    foundIt = true;
                    break;
                  }
                }
                handled = true;
              break;
            #endregion
            #region kERTYPE_HR_AUX_TX_CHAN
            // Huddle auxiliary transmits use the same channel and device test as the receives.
            case EDataType.kERTYPE_HR_AUX_TX_CHAN:
                foreach (CHuddleAuxTransmit input in subRm.AudioConfigurations[0].HuddleAuxTransmits) {
                  uint deviceChanNum = input.LocationID.IDNode[input.LocationID.IDNode.Length - 1].ObjectID;
                  if (epn == 0 || (deviceChanNum == (epn - 1) && deviceLocId.IDNode[0].ObjectID == input.LocationID.IDNode[0].ObjectID)) {
                    result = input.LocationID;
                    foundIt = true;
                    break;
                  }
                }
                handled = true;
                break;
              #endregion
            #region kERTYPE_BT_RT_GAIN
            // Bluetooth receives resolve to the receive matched by zero-based channel and device.
            case EDataType.kERTYPE_BT_RT_GAIN:
                foreach (CBluetoothReceive input in subRm.AudioConfigurations[0].BluetoothReceives) {
                  uint deviceChanNum = input.LocationID.IDNode[input.LocationID.IDNode.Length - 1].ObjectID;
                  if (epn == 0 || (deviceChanNum == (epn - 1) && deviceLocId.IDNode[0].ObjectID == input.LocationID.IDNode[0].ObjectID)) {
                    result = input.LocationID;
                    foundIt = true;
                    break;
                  }
                }
                handled = true;
                break;
            #endregion
            #region kERTYPE_BT_TX_GAIN
            // Bluetooth transmits use the same test and resolve to the transmit itself.
            case EDataType.kERTYPE_BT_TX_GAIN:
                foreach (CBluetoothTransmit input in subRm.AudioConfigurations[0].BluetoothTransmits) {
                  uint deviceChanNum = input.LocationID.IDNode[input.LocationID.IDNode.Length - 1].ObjectID;
                  if (epn == 0 || (deviceChanNum == (epn - 1) && deviceLocId.IDNode[0].ObjectID == input.LocationID.IDNode[0].ObjectID)) {
                    result = input.LocationID;
                    foundIt = true;
                    break;
                  }
                }
                handled = true;
                break;
            #endregion
            #region kERTYPE_HR_LI_GAIN
            // Huddle line inputs. Only the signal-generator type selects a child. Any other type
            // gives the input itself.
            case EDataType.kERTYPE_HR_LI_GAIN:
                foreach (CHuddleLineInput input in subRm.AudioConfigurations[0].HuddleLineInputs) {
                  uint deviceChanNum = input.LocationID.IDNode[input.LocationID.IDNode.Length - 1].ObjectID;
                  if (epn == 0 || (deviceChanNum == (epn - 1) && deviceLocId.IDNode[0].ObjectID == input.LocationID.IDNode[0].ObjectID)) {
                    switch (obj.Item2) {
                      case kERTYPE_AI_SIG:
                        result = input.SignalGenerator.LocationID;
                        break;
                      default:
                        result = input.LocationID;
                        break;
                    }
                    foundIt = true;
                    break;
                  }
                }
                handled = true;
                break;
            #endregion
            #region kERTYPE_HR_AI_BF
            // Huddle microphones follow the microphone rules: gate with pn 5 gives the microphone
            // itself, plus filter, AGC, noise cancellation and signal generator.
            case kERTYPE_HR_AI_BF:
                foreach (CHuddleMicrophone input in subRm.AudioConfigurations[0].HuddleMicrophones) {
                  uint deviceChanNum = input.LocationID.IDNode[input.LocationID.IDNode.Length - 1].ObjectID;
                  if (epn == 0 || (deviceChanNum == (epn - 1) && deviceLocId.IDNode[0].ObjectID == input.LocationID.IDNode[0].ObjectID)) {
                    switch (obj.Item2) {
                      case kERTYPE_AI_GSW:
                        if (pn == 5) {
                          result = input.LocationID;
                        }
                        else {
                          result = input.Gate.LocationID;
                        }
                        break;
                      case kERTYPE_FT_DSP:
                        int filterIndex = GetFilterIndexFromBlockNumber(ept, bn);
                        result = input.Filter[filterIndex].LocationID;
                        break;
                      case kERTYPE_AI_AGC: result = input.AGC.LocationID; break;
                      case kERTYPE_AI_NC: result = input.NoiseCancellation.LocationID; break;
                      case kERTYPE_AI_SIG: result = input.SignalGenerator.LocationID; break;
                      default:
                        result = input.LocationID;
                        break;
                    }
                    foundIt = true;
                    break;
                  }
                }
                handled = true;
                break;
            #endregion
            #region kERTYPE_HO_GAIN,
            // Huddle outputs support the graphic equalizer and the limiter. There is no delay,
            // filter or compressor case.
            case kERTYPE_HO_GAIN:
                foreach (CHuddleOutput output in subRm.AudioConfigurations[0].HuddleOutputs) {
                  uint deviceChanNum = output.LocationID.IDNode[output.LocationID.IDNode.Length - 1].ObjectID;
                  if (epn == 0 || (deviceChanNum == (epn - 1) && deviceLocId.IDNode[0].ObjectID == output.LocationID.IDNode[0].ObjectID)) {
                    switch (obj.Item2) {
                      // Same band mapping as the analog outputs: pn 1 selects the equalizer, and
                      // pn 2 through 11 select EQBand[pn - 2]. Other pn values leave result null.
                      case kERTYPE_FT_GEQ:
                        switch (pn) {
                          case 1: result = output.GraphicEqualizer.LocationID; break;
                          case 2: result = output.GraphicEqualizer.EQBand[0].LocationID; break;
                          case 3: result = output.GraphicEqualizer.EQBand[1].LocationID; break;
                          case 4: result = output.GraphicEqualizer.EQBand[2].LocationID; break;
                          case 5: result = output.GraphicEqualizer.EQBand[3].LocationID; break;
                          case 6: result = output.GraphicEqualizer.EQBand[4].LocationID; break;
                          case 7: result = output.GraphicEqualizer.EQBand[5].LocationID; break;
                          case 8: result = output.GraphicEqualizer.EQBand[6].LocationID; break;
                          case 9: result = output.GraphicEqualizer.EQBand[7].LocationID; break;
                          case 10: result = output.GraphicEqualizer.EQBand[8].LocationID; break;
                          case 11: result = output.GraphicEqualizer.EQBand[9].LocationID; break;
                        }
                        break;
                      case kERTYPE_LIMITER_PARAM: result = output.Limiter.LocationID; break;
                      default:
                        result = output.LocationID;
                        break;
                    }
                    foundIt = true;
                    break;
                  }
                }
                handled = true;
                break;
            #endregion
            #region kERTYPE_HR_PROCBLK_FILTER
            // Huddle processing blocks select a delay, filter or huddle compressor by Item2. Any
            // other type resolves to the block.
            case kERTYPE_HR_PROCBLK_FILTER:
                foreach (CHuddleProcBlock block in subRm.AudioConfigurations[0].HuddleProcBlocks) {
                  uint deviceChanNum = block.LocationID.IDNode[block.LocationID.IDNode.Length - 1].ObjectID;
                  if (epn == 0 || (deviceChanNum == (epn - 1) && deviceLocId.IDNode[0].ObjectID == block.LocationID.IDNode[0].ObjectID)) {
                    switch (obj.Item2) {
                      case kERTYPE_CT_OUTPUT_DELAY: result = block.DelayObject.LocationID; break;
                      case kERTYPE_FT_DSP:
                        int filterIndex = GetFilterIndexFromBlockNumber(ept, bn);
                        result = block.Filter[filterIndex].LocationID;
                        break;
                      // The huddle compressor type maps to HuddleCompressor, whereas standard
                      // processing blocks use CompressorObject for a different type.
                      case kERTYPE_C_HUDDLECOMPRESSOR_PARAM: result = block.HuddleCompressor.LocationID; break;
                      default:
                        result = block.LocationID;
                        break;
                    }
                    foundIt = true;
                    break;
                  }
                }
                handled = true;
                break;
            #endregion
            #region kERTYPE_HR_SO_GAIN
            // Huddle speaker outputs use the huddle output rules: equalizer bands by pn, the
            // limiter, or the output itself.
            case EDataType.kERTYPE_HR_SO_GAIN:
                foreach (CHuddleSpeakerOutput output in subRm.AudioConfigurations[0].HuddleSpeakerOutputs) {
                  uint deviceChanNum = output.LocationID.IDNode[output.LocationID.IDNode.Length - 1].ObjectID;
                  if (epn == 0 || (deviceChanNum == (epn - 1) && deviceLocId.IDNode[0].ObjectID == output.LocationID.IDNode[0].ObjectID)) {
                    switch (obj.Item2) {
                      // pn 1 selects the equalizer object. For example, pn 11 selects EQBand[9],
                      // the last band reachable here.
                      case kERTYPE_FT_GEQ:
                        switch (pn) {
                          case 1: result = output.GraphicEqualizer.LocationID; break;
                          case 2: result = output.GraphicEqualizer.EQBand[0].LocationID; break;
                          case 3: result = output.GraphicEqualizer.EQBand[1].LocationID; break;
                          case 4: result = output.GraphicEqualizer.EQBand[2].LocationID; break;
                          case 5: result = output.GraphicEqualizer.EQBand[3].LocationID; break;
                          case 6: result = output.GraphicEqualizer.EQBand[4].LocationID; break;
                          case 7: result = output.GraphicEqualizer.EQBand[5].LocationID; break;
                          case 8: result = output.GraphicEqualizer.EQBand[6].LocationID; break;
                          case 9: result = output.GraphicEqualizer.EQBand[7].LocationID; break;
                          case 10: result = output.GraphicEqualizer.EQBand[8].LocationID; break;
                          case 11: result = output.GraphicEqualizer.EQBand[9].LocationID; break;
                        }
                        break;
                      case kERTYPE_LIMITER_PARAM: result = output.Limiter.LocationID; break;
                      default:
                        result = output.LocationID;
                        break;
                    }
                    foundIt = true;
                    break;
                  }
                }
                handled = true;
                break;
            #endregion
            // These types are accepted without a lookup. They leave handled false and result null,
            // and the room loops go on over every subroom.
            case kERTYPE_UNDEFINED:
            case kERTYPE_Q_G_STATE:
            case kERTYPE_Q_G_PRIORITY:
            case kERTYPE_V2V_GLOBAL_STATUS:
            case kERTYPE_TO_STATUS:
            case kERTYPE_AI_ASW_STATUS:
            case kERTYPE_BF_ZONE_STATUS:
            case kERTYPE_BF_ZONE_MODE:
            case kERTYPE_BF_ZONE_LEVEL:
            case kERTYPE_CT_RMTMIC_STATUS:
            case kERTYPE_CT_RMTMIC_DBF_STATUS:
            case kERTYPE_CT_RMTMIC_DBF_MODE:
            case kERTYPE_CTH_STATUS:
            case kERTYPE_AI_HWVOL:
              // Nothing is set, so foundIt stays false and the next subroom repeats the same empty
              // case.
              break;
            // Any type with no case at all is reported through ThrowNotImplementedException, with
            // its name formatted into the message and logged at error level.
            default:
              string fn = "GetRoomrLocationIdFromEPA";
              string err = "EObject {0} not implemented";
              // obj.Item1.ToString() gives the enum member name used in the message.
              ThrowNotImplementedException(fn, MyFormat(err, new object[] { obj.Item1.ToString() }), LogLevel.Error);
              break;
          } // switch
          // Leaves the subroom loop once any branch has set foundIt, so the first subroom in
          // kernel order that matches wins.
          if (foundIt) {
            break;
          }
        }
        // Leaves the physical room loop as well, so later rooms are never searched after a match.
        if (foundIt) {
          break;
        }
      }
      // null when nothing matched, or when a branch set foundIt without assigning a location.
      return result;
    }
  }
}

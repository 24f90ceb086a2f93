/*
 * Converts RoomR USB transmits, USB expansion transmits, virtual references, VoIP receives and
 * transmits, and a device's VoIP and SFB phone settings into CTIMP013/CTIMP014 objects through the
 * CopyRoomRToEPA overloads. Each parser builds a local list and files it in a dictionary on
 * E2RCommon, keyed by configuration name, device name or a fixed key. Along the way the parsers
 * share converter state with the rest of the partial class. _GLinkAssignmentMapping gives each new
 * (source type, id) pair the next _GLinkIndex, _PLinkDownMapping gives out per-firmware-device
 * indexes, and _Groups keeps the first converted object under each channel name or label. Because
 * numbers are assigned on first sight, the order in which these parsers are called decides which
 * index each channel receives.
 */
using System;
using System.Collections.Generic;

using RmrProtocol_V10;

using EvveTor;

namespace ObroNia
{
    public partial class RoomRConverter
    {
        #region Private Load Extensions Methods

        /// <summary>
        /// Each USB transmit is converted on its own. If one item throws, error is set to
        /// PartialConversionFailed and the loop moves on, so the rest still convert. The returned
        /// flag is true on every path, so callers learn of failures only through error.
        /// </summary>
        private bool ParseUsbTransmits(string configName, CUsbTransmit[] usbTransmits, ref EPAT2RoomR.EErrorCodes error)
        {
            bool errorFlag = true;

            List<CTIMP013USB_Tx> __UsbTxs = new List<CTIMP013USB_Tx>();

            foreach (CUsbTransmit usbTx in usbTransmits)
            {
                try
                {
                    CTIMP013USB_Tx __usbTx = new CTIMP013USB_Tx();

                    // The target must be filled before its ID is read, because that ID becomes the
                    // GLink key below.
                    this.CopyRoomRToEPA(usbTx, ref __usbTx);

                    // The item joins the list before the GLink and group steps. If one of those
                    // steps throws, the item is still kept, but error is still set.
                    __UsbTxs.Add(__usbTx);

                    // Add GLink list
                    Tuple<UInt16, UInt32> __GLinkAssignment = new Tuple<UInt16, UInt32>((UInt16)GLinkSourceTypes.Usb, __usbTx.ID);

                    // Only an unseen (Usb, ID) pair takes a new index. The post-increment stores
                    // the current value and then advances it: with _GLinkIndex at 5, the pair maps
                    // to 5 and the next new pair gets 6. A repeated ID keeps its first index.
                    if (!this._GLinkAssignmentMapping.ContainsKey(__GLinkAssignment))
                    {
                        this.E2RCommon.ThrowNotImplementedException("ParseUsbTransmits",
                            String.Format("adding glink {0} for {1}", this._GLinkIndex, usbTx.ChannelName),
                            Slf.LogLevel.Info);

                        this._GLinkAssignmentMapping.Add(__GLinkAssignment, this._GLinkIndex++);
                    }

                    // Only the first object seen for a channel name is grouped; later items with
                    // the same name are not appended to that group.
                    if (!this._Groups.ContainsKey(usbTx.ChannelName))
                    {
                        List<object> __group = new List<object>() { __usbTx };
                        this._Groups.Add(usbTx.ChannelName, __group);
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }

            if (__UsbTxs.Count > 0)
            {
                // An existing list for this configName is replaced, not merged. An input with no
                // convertible items leaves any earlier entry as it was.
                if (this.E2RCommon._UsbTxs.ContainsKey(configName)) this.E2RCommon._UsbTxs.Remove(configName);
                this.E2RCommon._UsbTxs.Add(configName, __UsbTxs);
            }

            return errorFlag;
        }

        /// <summary>
        /// Converts expansion USB transmits. Here the ID and output channel come from VTable and
        /// PLink lookups rather than from the copy, and the GLink key uses a system number instead
        /// of the ID.
        /// </summary>
        private bool ParseUsbTransmitExps(string configName, CUsbTransmitExp[] usbTransmits, ref EPAT2RoomR.EErrorCodes error)
        {
            bool errorFlag = true;

            List<CTIMP013USB_Exp_Tx> __UsbExpTxs = new List<CTIMP013USB_Exp_Tx>();

            foreach (CUsbTransmitExp usbTx in usbTransmits)
            {
                try
                {
                    CTIMP013USB_Exp_Tx __usbExpTx = new CTIMP013USB_Exp_Tx();

                    // All three lookups treat the first IDNode of LocationID as the device. An
                    // empty IDNode array throws here, and the catch below records it as a partial
                    // failure.
                    UInt32 __fwDid = EPPT2RoomRCommon.GetFwDidFromModelID(usbTx.LocationID.IDNode[0].ObjectID, this.Kernel);
                    string __serialNumber = this.E2RCommon.GetSerialNumberFromParent(usbTx.LocationID, this.Kernel);
                    UInt16 __Sepn = this.E2RCommon.GetSepnFromVTable(usbTx.LocationID, __serialNumber, this.Kernel, this.VTable);

                    // Save PlinkDouwn
                    Tuple<UInt32, UInt16, UInt16> __PLinkDown = new Tuple<UInt32, UInt16, UInt16>(__fwDid, (UInt16)PLinkLists.UsbExp, __Sepn);
                    // PLink down indexes are counted per firmware device. _PlinkDownIndex[__fwDid]
                    // supplies the value and is then advanced, so two new expansions on the same
                    // fwDid get consecutive numbers. A repeated (fwDid, UsbExp, Sepn) triple
                    // reuses its first number.
                    if (!this._PLinkDownMapping.ContainsKey(__PLinkDown))
                    {
                        this.E2RCommon.ThrowNotImplementedException("ParseUsbTransmitExps",
                            String.Format("adding plink down {0} with value {1} for {2}", __PLinkDown, this._PlinkDownIndex[__fwDid], usbTx.ChannelName),
                            Slf.LogLevel.Info);

                        this._PLinkDownMapping.Add(__PLinkDown, this._PlinkDownIndex[__fwDid]++);
                    }

                    // The Sepn from VTable becomes the ID, and the PLink down index becomes the
                    // output channel number, both assigned before CopyRoomRToEPA runs with false
                    // and the serial number.
                    __usbExpTx.ID = __Sepn;
                    __usbExpTx.TIMP013USB_Exp_TxEXP.TIMP013USB_Exp_TxEXP_EXP_SN = __serialNumber;
                    __usbExpTx.TIMP013USB_Exp_TxOUTPUT_CHANNEL.TIMP013USB_Exp_TxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER = MyConvert.ToByte(this._PLinkDownMapping[__PLinkDown]);

                    this.CopyRoomRToEPA(usbTx, ref __usbExpTx, false, __serialNumber); // No Channel Check done, possible error on expansion usbTx
                    __UsbExpTxs.Add(__usbExpTx);

                    // Add GLink list
                    UInt32 __systemNum = MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(__fwDid, this._PLinkDownMapping[__PLinkDown]));
                    // The GLink key uses the AudioExp source type with the number
                    // GetSystemNumbering builds from fwDid and the PLink down index, not with the
                    // Sepn ID.
                    Tuple<UInt16, UInt32> __GLink = new Tuple<UInt16, UInt32>((UInt16)GLinkSourceTypes.AudioExp, __systemNum);

                    if (!this._GLinkAssignmentMapping.ContainsKey(__GLink))
                    {
                        this.E2RCommon.ThrowNotImplementedException("ParseUsbTransmitExps",
                            String.Format("adding glink {0} for {1}", this._GLinkIndex, usbTx.ChannelName),
                            Slf.LogLevel.Info);

                        this._GLinkAssignmentMapping.Add(__GLink, this._GLinkIndex++);
                    }

                    if (!this._Groups.ContainsKey(usbTx.ChannelName))
                    {
                        List<object> __group = new List<object>() { __usbExpTx };
                        this._Groups.Add(usbTx.ChannelName, __group);
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }

            if (__UsbExpTxs.Count > 0)
            {
                // As with plain USB transmits, a later call for the same configName replaces the
                // stored list.
                if (this.E2RCommon._UsbExpTxs.ContainsKey(configName)) this.E2RCommon._UsbExpTxs.Remove(configName);
                this.E2RCommon._UsbExpTxs.Add(configName, __UsbExpTxs);
            }

            return errorFlag;
        }

        /// <summary>
        /// Virtual references are not tied to a configuration, and each one is registered under two
        /// GLink source types.
        /// </summary>
        private bool ParseVirtualReferences(CVirtualReference[] virtualReferences, ref EPAT2RoomR.EErrorCodes error)
        {
            bool errorFlag = true;

            List<CTIMP013Virtual_Reference> __VirtualRefs = new List<CTIMP013Virtual_Reference>();

            foreach (CVirtualReference virtualRef in virtualReferences)
            {
                try
                {
                    CTIMP013Virtual_Reference __v_ref = new CTIMP013Virtual_Reference();

                    this.CopyRoomRToEPA(virtualRef, ref __v_ref);

                    __VirtualRefs.Add(__v_ref);

                    // Add GLink list
                    Tuple<UInt16, UInt32> __GLinkAssignment_7 = new Tuple<UInt16, UInt32>((UInt16)GLinkSourceTypes.Ethernet, __v_ref.ID);
                    // The Ethernet pair is checked first, then AudioShMem. A new reference
                    // therefore takes two consecutive indexes, for example 8 and 9 when
                    // _GLinkIndex starts at 8.
                    if (!this._GLinkAssignmentMapping.ContainsKey(__GLinkAssignment_7))
                    {
                        this.E2RCommon.ThrowNotImplementedException("ParseVirtualReferences",
                            String.Format("adding glink {0} for {1}", this._GLinkIndex, virtualRef.Name),
                            Slf.LogLevel.Info);

                        this._GLinkAssignmentMapping.Add(__GLinkAssignment_7, this._GLinkIndex++);
                    }

                    // Add GLink list
                    Tuple<UInt16, UInt32> __GLinkAssignment_16 = new Tuple<UInt16, UInt32>((UInt16)GLinkSourceTypes.AudioShMem, __v_ref.ID);
                    if (!this._GLinkAssignmentMapping.ContainsKey(__GLinkAssignment_16))
                    {
                        this.E2RCommon.ThrowNotImplementedException("ParseVirtualReferences",
                            String.Format("adding glink {0} for {1}", this._GLinkIndex, virtualRef.Name),
                            Slf.LogLevel.Info);

                        this._GLinkAssignmentMapping.Add(__GLinkAssignment_16, this._GLinkIndex++);
                    }

                    if (!this._Groups.ContainsKey(virtualRef.Name))
                    {
                        List<object> __group = new List<object>() { __v_ref };
                        this._Groups.Add(virtualRef.Name, __group);
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }

            if (__VirtualRefs.Count > 0)
            {
                // The list goes under the fixed key "VirtualRefs" with a plain Add, not the
                // remove-then-add used for the USB lists.
                this.E2RCommon._VirtualRefs.Add("VirtualRefs", __VirtualRefs);
            }

            return errorFlag;
        }

        /// <summary>
        /// VoIP receives create no GLink entries; they only fill the list and _Groups.
        /// </summary>
        private bool ParseVoipReceives(string configName, CVoipReceive[] VoipReceives, ref EPAT2RoomR.EErrorCodes error)
        {
            bool errorFlag = true;

            List<CTIMP014VoIP_Rx> __VoipRxs = new List<CTIMP014VoIP_Rx>();

            foreach (CVoipReceive voipRx in VoipReceives)
            {
                try
                {
                    CTIMP014VoIP_Rx __VoipRx = new CTIMP014VoIP_Rx();

                    this.CopyRoomRToEPA(voipRx, ref __VoipRx);

                    __VoipRxs.Add(__VoipRx);

                    if (!this._Groups.ContainsKey(voipRx.ChannelName))
                    {
                        List<object> __group = new List<object>() { __VoipRx };
                        this._Groups.Add(voipRx.ChannelName, __group);
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }

            if (__VoipRxs.Count > 0)
            {
                // Unlike the USB parsers, a repeat call for the same configName appends to the
                // existing list, so receives from several audio configurations build up under one
                // key.
                if (!this.E2RCommon._VoipRxs.ContainsKey(configName))
                {
                    this.E2RCommon._VoipRxs.Add(configName, __VoipRxs);
                }
                else
                {
                    foreach (CTIMP014VoIP_Rx item in __VoipRxs)
                    {
                        this.E2RCommon._VoipRxs[configName].Add(item);
                    }
                }
            }

            return errorFlag;
        }

        /// <summary>
        /// Copies the device's VoIP base settings along with the SIP log flag. Only phones that a
        /// VoIP receive refers to become user agents. This method has no try/catch, so any
        /// exception reaches the caller.
        /// </summary>
        private bool ParseVoipSettings(CTimpDeviceProps dev)
        {
            bool errorFlag = true;

            CVoipSettings __VoipSettings = new CVoipSettings();

            List<CTIMP014User_Agent> __uas = new List<CTIMP014User_Agent>();

            this.CopyRoomRToEPA(dev.VoipBase, ref __VoipSettings, dev.VoipSipLogEnable);

            foreach (CVoipPhone voipPhone in dev.VoipBase.VoipPhone)
            {
                if (this.PhoneIsAllocated(voipPhone))
                {
                    // An unnamed allocated phone gets a generated name: device "Dsp1" with ID 0
                    // gives "VoIP_Dsp1_01", since the ID is shifted by one and padded to two
                    // digits. The name is written back to the source phone, so it stays in the
                    // RoomR model.
                    if (string.IsNullOrEmpty(voipPhone.Name))
                    {
                        voipPhone.Name = string.Format("VoIP_{0}_{1:D2}", dev.Name, voipPhone.ID + 1);
                    }

                    CTIMP014User_Agent __VoipUA = new CTIMP014User_Agent();

                    this.CopyRoomRToEPA(voipPhone, ref __VoipUA);

                    __uas.Add(__VoipUA);

                    // Add it to group
                    if (__VoipUA.ID != 0)
                    {
                        // Every allocated phone is listed, but a user agent with ID 0 is not
                        // grouped. The others are grouped by RmrLabel, and the first one with a
                        // given label is kept.
                        List<object> __group = new List<object>() { __VoipUA };
                        if (!this._Groups.ContainsKey(__VoipUA.RmrLabel))
                        {
                            this._Groups.Add(__VoipUA.RmrLabel, __group);
                        }
                    }
                }
            }

            // The key puts the first IDNode's Type in the upper 16 bits and its ObjectID in the
            // lower 16. For example, Type 2 and ObjectID 7 give 0x00020007. The two parts stay
            // apart only while ObjectID fits in 16 bits.
            UInt32 __UDP = (dev.LocationID.IDNode[0].Type << 16) | dev.LocationID.IDNode[0].ObjectID;
            // The raw base and the converted settings are stored under the same packed key, so the
            // two can be matched per device.
            _VoipBases.Add(__UDP, dev.VoipBase);
            _VoipSettings.Add(__UDP, __VoipSettings);

            this.E2RCommon._UserAgents.Add(dev.Name, __uas);

            return errorFlag;
        }

        /// <summary>
        /// Searches only the first physical room, across all its subrooms and audio configurations.
        /// A receive matches when its first IDNode equals the phone's and the ObjectIDs of their
        /// last IDNodes are equal. The found flag breaks out of all three loops at the first match.
        /// </summary>
        private bool PhoneIsAllocated(CVoipPhone phone)
        {
            bool found = false;

            foreach (CSubroom subroom in this.Kernel.PhysicalRooms[0].Subrooms)
            {
                foreach (CAudioConfiguration audioConfig in subroom.AudioConfigurations)
                {
                    foreach (CVoipReceive voipreceive in audioConfig.VoipReceives)
                    {
                        if (voipreceive.LocationID.IDNode[0].Equals(phone.LocationID.IDNode[0]) &&
                           (voipreceive.LocationID.IDNode[voipreceive.LocationID.IDNode.Length-1].ObjectID == phone.LocationID.IDNode[phone.LocationID.IDNode.Length - 1].ObjectID))
                        {
                            found = true;
                            break;
                        }
                    }

                    if (found)
                    {
                        break;
                    }
                }

                if (found)
                {
                    break;
                }
            }

            return found;
        }

        /// <summary>
        /// Unlike the VoIP settings, every Skype phone is converted with no allocation check, and
        /// each one is grouped regardless of its ID. Exceptions are not caught here either.
        /// </summary>
        private bool ParseSFBSettings(CTimpDeviceProps dev)
        {
            bool errorFlag = true;

            CSFBSettings __SFBSettings = new CSFBSettings();

            List<CTIMP014SFB_User_Agent> __uas = new List<CTIMP014SFB_User_Agent>();

            this.CopyRoomRToEPA(dev.VoipSkypeBase, ref __SFBSettings);

            foreach (CVoipSkypePhone voipPhone in dev.VoipSkypeBase.VoipSkypePhone)
            {
                CTIMP014SFB_User_Agent __VoipUA = new CTIMP014SFB_User_Agent();

                this.CopyRoomRToEPA(voipPhone, ref __VoipUA);

                __uas.Add(__VoipUA);

                // Add it to group
                List<object> __group = new List<object>() { __VoipUA };
                if (!this._Groups.ContainsKey(__VoipUA.RmrLabel))
                {
                    this._Groups.Add(__VoipUA.RmrLabel, __group);
                }
            }

            // The same Type and ObjectID packing as for VoIP forms the device key for the Skype
            // base and its settings.
            UInt32 __UDP = (dev.LocationID.IDNode[0].Type << 16) | dev.LocationID.IDNode[0].ObjectID;
            _SkypeVoipBases.Add(__UDP, dev.VoipSkypeBase);
            _SkypeVoipSettings.Add(__UDP, __SFBSettings);

            this.E2RCommon._SkypeUserAgents.Add(dev.Name, __uas);

            return errorFlag;
        }

        /// <summary>
        /// VoIP transmits are registered in the GLink mapping under the VoiceSynthesis source type
        /// with their copied ID. Like receives, they are appended when the configName already
        /// exists.
        /// </summary>
        private bool ParseVoipTransmits(string configName, CVoipTransmit[] VoipTransmits, ref EPAT2RoomR.EErrorCodes error)
        {
            bool errorFlag = true;

            List<CTIMP014VoIP_Tx> __VoipTxs = new List<CTIMP014VoIP_Tx>();

            foreach (CVoipTransmit voipTx in VoipTransmits)
            {
                try
                {
                    CTIMP014VoIP_Tx __VoipTx = new CTIMP014VoIP_Tx();

                    this.CopyRoomRToEPA(voipTx, ref __VoipTx);

                    __VoipTxs.Add(__VoipTx);

                    // Add GLink list
                    Tuple<UInt16, UInt32> __GLinkAssignment = new Tuple<UInt16, UInt32>((UInt16)GLinkSourceTypes.VoiceSynthesis, __VoipTx.ID);

                    // A new (VoiceSynthesis, ID) pair takes the current _GLinkIndex and advances
                    // it, and a repeated ID keeps its first index.
                    if (!this._GLinkAssignmentMapping.ContainsKey(__GLinkAssignment))
                    {
                        this.E2RCommon.ThrowNotImplementedException("ParseVoipTransmits",
                            String.Format("adding glink {0} for {1}", this._GLinkIndex, voipTx.ChannelName),
                            Slf.LogLevel.Info);

                        this._GLinkAssignmentMapping.Add(__GLinkAssignment, this._GLinkIndex++);
                    }

                    // Add it to group
                    if (!this._Groups.ContainsKey(voipTx.ChannelName))
                    {
                        List<object> __group = new List<object>() { __VoipTx };
                        this._Groups.Add(voipTx.ChannelName, __group);
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }

            if (__VoipTxs.Count > 0)
            {
                // When the configName already exists, the new transmits are appended after those
                // stored by earlier calls, so list order follows call order.
                if (!this.E2RCommon._VoipTxs.ContainsKey(configName))
                {
                    this.E2RCommon._VoipTxs.Add(configName, __VoipTxs);
                }
                else
                {
                    foreach (CTIMP014VoIP_Tx item in __VoipTxs)
                    {
                        this.E2RCommon._VoipTxs[configName].Add(item);
                    }
                }
            }

            return errorFlag;
        }

        #endregion
    }
}

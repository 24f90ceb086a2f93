/*
 * Converts the room model held in Kernel into protocol records, with one Parse method per kind of
 * object. Most list parsers share a pattern: each item is copied into a new record by
 * CopyRoomRToEPA inside its own try, a failure sets error to PartialConversionFailed and the loop
 * goes on, and the gathered list is stored in an E2RCommon table under the config name. Along the
 * way they register numbers in the shared _GLinkAssignmentMapping and the per-device plink maps,
 * and put the first object seen for each channel name into _Groups. ParseTimpDeviceProps drives
 * device-level work and calls ParseVoipSettings and ParseTelcoSettings; the latter reads receives
 * that ParseTelcoReceives must already have stored.
 */
using static RenroNor.EPAT2RoomR;
using RmrProtocol_V10;
using Slf;
using System;
using System.Collections.Generic;
using System.Linq;
using DaldaVan;
using static RmrProtocol_V10.CKernel;

namespace RenroNor
{
    public partial class RoomRConverter
    {
        /// <summary>
        /// Builds speaker records for one audio config. Failures are reported only through error;
        /// the returned value stays true.
        /// </summary>
        private bool ParseSpeakerOutputs(string configName, CSpeakerOutput[] speakerOutput, ref EErrorCodes error)
        {
            var success = true;

            var temp = new List<CTIMP017Speaker>();
            foreach (var itm in speakerOutput)
            {
                try
                {
                    var spkr = new CTIMP017Speaker();
                    CopyRoomRToEPA(itm, ref spkr);
                    temp.Add(spkr);

                    // The key pairs a fixed tag (8 here) with the record ID, so speakers and other
                    // kinds with the same ID get separate glink entries.
                    var key = new Tuple<ushort, uint>(8, spkr.ID);
                    if (!_GLinkAssignmentMapping.ContainsKey(key))
                    {
                        // ThrowNotImplementedException is called before the glink mapping entry is
                        // added.
                        E2RCommon.ThrowNotImplementedException(nameof(ParseSpeakerOutputs), $"adding glink {_GLinkIndex} for {itm.ChannelName}");
                        // A new key takes the current shared _GLinkIndex, and the counter is then
                        // advanced by one. For example, if the index is 12, this speaker gets 12
                        // and the next new key of any kind gets 13.
                        _GLinkAssignmentMapping.Add(key, _GLinkIndex++);
                    }

                    // Only the first object seen under a channel name goes into _Groups. Later
                    // items with the same name are converted but not grouped.
                    if (!_Groups.ContainsKey(itm.ChannelName))
                    {
                        var collection = new List<object>(1) { spkr };
                        _Groups.Add(itm.ChannelName, collection);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            // An empty input or all-failed input leaves any earlier entry for configName
            // untouched.
            if (temp.Count > 0)
            {
                // Removing and then adding means the most recent call for a config replaces the
                // earlier speaker list.
                if (E2RCommon._Speakers.ContainsKey(configName))
                {
                    E2RCommon._Speakers.Remove(configName);
                }
                E2RCommon._Speakers.Add(configName, temp);
            }

            return success;
        }

        /// <summary>
        /// Fills _StackInfo from the kernel's stack settings and picks the stack's discovery
        /// virtual ID. It returns false when there is no device to take the ID from.
        /// </summary>
        private bool ParseStackSettings()
        {
            // The stack name is copied onto the settings object first, so the following copy
            // carries it into _StackInfo.
            Kernel.StackSettingsObj.StackName = Kernel.StackName;
            CopyRoomRToEPA(Kernel.StackSettingsObj, ref _StackInfo);

            // The first TIMP device wins. A huddle device is used only when there are no TIMP
            // devices.
            if (Kernel.TimpDevicePropObjs.Length > 0)
            {
                _StackInfo.StackDevDISCOVERY.DISCOVERY_VIRTUAL_ID = Kernel.TimpDevicePropObjs[0].VirtualDID;
            }
            else if (Kernel.HuddleDeviceProps.Length > 0)
            {
                _StackInfo.StackDevDISCOVERY.DISCOVERY_VIRTUAL_ID = Kernel.HuddleDeviceProps[0].VirtualDID;
            }
            else
            {
                // By this point the settings copy has already been written into _StackInfo; only
                // the virtual ID is left unset.
                return false;
            }

            return true;
        }


        /// <summary>
        /// Builds microphone records for one config. It follows the speaker pattern, except that it
        /// registers no glink entries.
        /// </summary>
        private bool ParseStandardMicrophones(string configName, CStandardMicrophone[] microphones, ref EErrorCodes error)
        {
            var success = true;

            var temp = new List<CTIMP018SRMicrophone>();
            foreach (var itm in microphones)
            {
                // This call runs outside the try, so an exception here is not turned into
                // PartialConversionFailed. It leaves the loop and the method instead.
                itm.SignalGenerator.SetLocationNodes(itm.LocationID.IDNode, addNode: true);

                try
                {
                    var mic = new CTIMP018SRMicrophone();
                    CopyRoomRToEPA(itm, ref mic);
                    temp.Add(mic);

                    // The list is built for every microphone but is used only if the channel name
                    // is new to _Groups.
                    var collection = new List<object>(1) { mic };
                    if (!_Groups.ContainsKey(itm.ChannelName))
                    {
                        _Groups.Add(itm.ChannelName, collection);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            if (temp.Count > 0)
            {
                // As with speakers, a repeated configName replaces the earlier microphone list.
                if (E2RCommon._SRMicrophones.ContainsKey(configName))
                {
                    E2RCommon._SRMicrophones.Remove(configName);
                }
                E2RCommon._SRMicrophones.Add(configName, temp);
            }

            return success;
        }

        /// <summary>
        /// Runs audio configuration and preset parsing for each subroom that is either available or
        /// atomic. Other subrooms are skipped.
        /// </summary>
        private bool ParseSubrooms(CPhysicalRoom room, CSubroom[] subrooms, uint roomNumber, ref EErrorCodes error)
        {
            var success = true;

            foreach (var itm in subrooms)
            {
                if (itm.IsAvailable || itm.IsAtomicSubroom)
                {
                    // success is overwritten on every qualifying subroom, so the returned value is
                    // whatever ParsePresets returned for the last one.
                    success = ParseAudioConfigurations(room, itm.Name, itm.ID, itm.IsAtomicSubroom, itm.AudioConfigurations, roomNumber, ref error);
                    success = ParsePresets(room, itm.Name, itm.Presets, ref error);
                }
            }

            return success;
        }


        /// <summary>
        /// Builds telco receive records for one config. They are stored where ParseTelcoSettings
        /// later finds them by config name.
        /// </summary>
        private bool ParseTelcoReceives(string configName, CTelcoReceive[] telcoReceives, ref EErrorCodes error)
        {
            var success = true;

            var temp = new List<CTIMP013Telco_Rx>();
            foreach (var itm in telcoReceives)
            {
                try
                {
                    var telcoReceive = new CTIMP013Telco_Rx();
                    CopyRoomRToEPA(itm, ref telcoReceive);
                    temp.Add(telcoReceive);


                    if (!_Groups.ContainsKey(itm.ChannelName))
                    {
                        var collection = new List<object>(1) { telcoReceive };
                        _Groups.Add(itm.ChannelName, collection);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            if (temp.Count > 0)
            {
                // The indexer assignment replaces any list already stored under configName.
                E2RCommon._TelcoRxs[configName] = temp;
            }

            return success;
        }

        /// <summary>
        /// Copies one telco device's settings into every stored telco receive that belongs to that
        /// device. It scans all rooms, subrooms and audio configs.
        /// </summary>
        private bool ParseTelcoSettings(CTimpDeviceProps robj)
        {
            var success = true;
            foreach (var cPhysicalRoom in Kernel.PhysicalRooms)
            {
                foreach (var subroom in cPhysicalRoom.Subrooms)
                {
                    foreach (var config in subroom.AudioConfigurations)
                    {

                        // Only configs that declare telco receives and already have an entry in
                        // _TelcoRxs are touched. If ParseTelcoReceives has not yet run for a
                        // config, nothing is applied to it.
                        if (config.TelcoReceives.Length > 0)
                        {
                            if (E2RCommon._TelcoRxs.ContainsKey(config.Name))
                            {
                                foreach (var vtcvar in E2RCommon._TelcoRxs[config.Name])
                                {
                                    // Looks up the receive's system numbering with tag 3. A null
                                    // result means no owner is known, and the receive is skipped.
                                    var epdata = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(3, vtcvar.ID);
                                    if (epdata != null)
                                    {
                                        var did = EPPT2RoomRCommon.GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, Kernel);
                                        // Item1 of the lookup is compared with the firmware DID of
                                        // robj's first location node. Only receives owned by this
                                        // device get its settings.
                                        if (epdata.Item1 == did)
                                        {
                                            vtcvar.TIMP013Telco_RxLEVEL.LEVEL_DIAL_TONE_LEVEL = robj.TelcoConfig.DialToneLevel;
                                            vtcvar.TIMP013Telco_RxLEVEL.LEVEL_DTMF_LEVEL = robj.TelcoConfig.DTMFLevel;
                                            vtcvar.TIMP013Telco_RxLEVEL.LEVEL_AUDIBLE_CONNECT_LEVEL = robj.TelcoConfig.AudibleHookIndicationLevel;
                                            vtcvar.TIMP013Telco_RxSETTINGS.SETTINGS_AUDIBLE_CONNECT_ENABLE = robj.TelcoConfig.AudibleHookIndicationEnable;
                                            vtcvar.TIMP013Telco_RxSETTINGS.SETTINGS_AUTO_ANSWER_RINGS = robj.TelcoConfig.AutoAnswerRings;
                                            vtcvar.TIMP013Telco_RxSETTINGS.SETTINGS_AUTO_DISCONNECT_MODE = robj.TelcoConfig.AutoDisconnect;
                                            vtcvar.TIMP013Telco_RxSETTINGS.SETTINGS_RING_TYPE = robj.TelcoConfig.RingerSelection;
                                            vtcvar.TIMP013Telco_RxSETTINGS.SETTINGS_ADAPT = robj.TelcoConfig.TelcoAdaptMode;
                                            vtcvar.TIMP013Telco_RxSETTINGS.SETTINGS_HOOK_FLASH_DURATION = robj.TelcoConfig.HookFlashDuration;

                                            // The ringer enable, level and cadence settings
                                            // follow.
                                            vtcvar.TIMP013Telco_RxSETTINGS.SETTINGS_RING_ENABLE = robj.TelcoConfig.RingerEnable;
                                            vtcvar.TIMP013Telco_RxSETTINGS.SETTINGS_RING_LEVEL = robj.TelcoConfig.RingerLevel;
                                            vtcvar.TIMP013Telco_RxSETTINGS.SETTINGS_RING_CAD_CUST = robj.TelcoConfig.RingCadence;

                                            // The ring on and off times, country code and local
                                            // number are then copied as well, completing the
                                            // device-wide telco settings.
                                            vtcvar.TIMP013Telco_RxSETTINGS.SETTINGS_RING_ON_TIME = robj.TelcoConfig.RingOnTime;
                                            vtcvar.TIMP013Telco_RxSETTINGS.SETTINGS_RING_OFF_TIME = robj.TelcoConfig.RingOffTime;
                                            vtcvar.TIMP013Telco_RxSETTINGS.SETTINGS_COUNTRY_CODE = robj.TelcoConfig.CountryCode;
                                            vtcvar.TIMP013Telco_RxSETTINGS.SETTINGS_LOCAL_NUMBER = robj.TelcoConfig.LocalNumber;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            
            // Always returns true. Unmatched receives are simply left unchanged.
            return success;
        }

        /// <summary>
        /// Builds telco transmit records for one config and gives each one a glink entry tagged 4.
        /// </summary>
        private bool ParseTelcoTransmits(string configName, CTelcoTransmit[] telcoTransmits, ref EErrorCodes error)
        {
            var success = true;

            var temp = new List<CTIMP013Telco_Tx>();
            foreach (var itm in telcoTransmits)
            {
                try
                {
                    var telcoTransmit = new CTIMP013Telco_Tx();
                    CopyRoomRToEPA(itm, ref telcoTransmit);
                    temp.Add(telcoTransmit);

                    var key = new Tuple<ushort, uint>(4, telcoTransmit.ID);
                    if (!_GLinkAssignmentMapping.ContainsKey(key))
                    {
                        E2RCommon.ThrowNotImplementedException(nameof(ParseTelcoTransmits), $"adding glink {_GLinkIndex} for {itm.ChannelName}");
                        _GLinkAssignmentMapping.Add(key, _GLinkIndex++);
                    }

                    if (!_Groups.ContainsKey(itm.ChannelName))
                    {
                        var collection = new List<object>(1) { telcoTransmit };
                        _Groups.Add(itm.ChannelName, collection);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            if (temp.Count > 0)
            {
                // Unlike ParseTelcoReceives, this uses Add without checking for an existing entry
                // under configName.
                E2RCommon._TelcoTxs.Add(configName, temp);
            }

            return success;
        }


        /// <summary>
        /// Records each timed event in _Timers by its ID. An Add that throws for an item is caught,
        /// and only error is changed.
        /// </summary>
        private bool ParseTimedEvents(CTimedEvent[] timedEvents, ref EErrorCodes error)
        {
            var success = true;

            foreach (var itm in timedEvents)
            {
                try
                {
                    _Timers.Add(itm.ID, itm);
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            return success;
        }

        /// <summary>
        /// Updates the box and virtual-box records for each TIMP device, then applies Dante, VoIP
        /// and telco handling by device type. Nothing happens when there are no TIMP devices.
        /// </summary>
        private bool ParseTimpDeviceProps(ref EErrorCodes error)
        {
            var success = true;

            if (Kernel.TimpDevicePropObjs.Length > 0)
            {
                // This sets the same virtual ID that ParseStackSettings chooses when TIMP devices
                // exist.
                _StackInfo.StackDevDISCOVERY.DISCOVERY_VIRTUAL_ID = Kernel.TimpDevicePropObjs[0].VirtualDID;

                foreach (var itm in Kernel.TimpDevicePropObjs)
                {
                    try
                    {
                        // type is read here but not used further in this method.
                        var type = itm.LocationID.IDNode[0].Type;
                        var modelID = itm.LocationID.IDNode[0].ObjectID;
                        // Each box is read, filled through ref, and stored back under the model ID
                        // of the device's first location node. The virtual box is handled the same
                        // way.
                        var box = GetBoxDev(modelID);
                        CopyRoomRToEPA(itm, ref box);
                        SetBoxDev(modelID, box);

                        var vbox = GetVBoxDev(modelID);
                        CopyDevToVBox(itm, ref vbox);
                        SetVBoxDev(modelID, vbox);

                        if (IsDanteDevice((uint)itm.DeviceType))
                        {
                            // updates Dante Global Info, not Units
                            GetDanteGlobalPortInformation(itm);
                        }

                        if (E2RCommon.IsVoipDevice((uint)itm.DeviceType))
                        {
                            // ParseVoipSettings must run for this device before its receives are
                            // referenced elsewhere. It registers the device's bases and user
                            // agents under its parent key and name.
                            success = ParseVoipSettings(itm);
                        }

                        if (IsTelcoDevice(itm.DeviceType))
                        {
                            // Relies on _TelcoRxs already being filled by ParseTelcoReceives for
                            // the relevant configs.
                            success = ParseTelcoSettings(itm);
                        }
                    }
                    catch
                    {
                        error = EErrorCodes.PartialConversionFailed;
                        // A later VoIP or telco device assigns success again, so false survives
                        // only if no such call follows the failing device.
                        success = false;
                    }
                }
            }

            return success;
        }

        /// <summary>
        /// Builds USB receive records for one config. It registers no link numbers.
        /// </summary>
        private bool ParseUsbReceives(string configName, CUsbReceive[] usbReceives, ref EErrorCodes error)
        {
            var success = true;

            var temp = new List<CTIMP013USB_Rx>();

            foreach (var itm in usbReceives)
            {
                try
                {
                    var usbReceive = new CTIMP013USB_Rx();
                    CopyRoomRToEPA(itm, ref usbReceive);
                    temp.Add(usbReceive);

                    if (!_Groups.ContainsKey(itm.ChannelName))
                    {
                        var collection = new List<object>(1) { usbReceive };
                        _Groups.Add(itm.ChannelName, collection);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            if (temp.Count > 0)
            {
                // Stored with Add, so a second call for the same configName does not merge or
                // replace.
                E2RCommon._UsbRxs.Add(configName, temp);
            }

            return success;
        }

        /// <summary>
        /// Builds USB expansion receive records. Each gets a per-device plink-up channel number and
        /// the serial number of its parent device.
        /// </summary>
        private bool ParseUsbReceiveExps(string configName, CUsbReceiveExp[] usbReceives, ref EErrorCodes error)
        {
            var success = true;

            var temp = new List<CTIMP013USB_Exp_Rx>();

            foreach (var itm in usbReceives)
            {
                try
                {
                    var usbReceive = new CTIMP013USB_Exp_Rx();
                    var fwDid = EPPT2RoomRCommon.GetFwDidFromModelID(itm.LocationID.IDNode[0].ObjectID, Kernel);
                    var serialNumber = E2RCommon.GetSerialNumberFromParent(itm.LocationID, Kernel);
                    var sepn = E2RCommon.GetSepnFromVTable(itm.LocationID, serialNumber, Kernel, VTable);

                    // The key combines the device's firmware DID, a fixed tag of 29 and the sepn.
                    // The same expansion port therefore always maps to the same channel.
                    var key = new Tuple<uint, ushort, ushort>(fwDid, 29, sepn);
                    if (!_PLinkUpMapping.ContainsKey(key))
                    {
                        E2RCommon.ThrowNotImplementedException(nameof(ParseUsbReceiveExps), $"adding plink up {key} with value {_PlinkUpIndex[fwDid]} for {itm.ChannelName}");
                        // The counter is kept per firmware DID. For example, if
                        // _PlinkUpIndex[fwDid] is 3, this key gets 3 and the device's next new key
                        // gets 4. The counter must already exist for fwDid before this indexer
                        // runs.
                        _PLinkUpMapping.Add(key, _PlinkUpIndex[fwDid]++);
                    }

                    // The ID, serial number and channel are set before CopyRoomRToEPA, which is
                    // passed false and the serial number for this kind of record.
                    usbReceive.ID = sepn;
                    usbReceive.TIMP013USB_Exp_RxEXP.TIMP013USB_Exp_RxEXP_EXP_SN = serialNumber;
                    // The mapped channel value goes through MyConvert.ToByte into the byte-sized
                    // channel field.
                    usbReceive.TIMP013USB_Exp_RxINPUT_CHANNEL.TIMP013USB_Exp_RxINPUT_CHANNEL_INPUT_CHANNEL_NUMBER = MyConvert.ToByte(_PLinkUpMapping[key]);

                    CopyRoomRToEPA(itm, ref usbReceive, false, serialNumber);
                    temp.Add(usbReceive);

                    if (!_Groups.ContainsKey(itm.ChannelName))
                    {
                        var collection = new List<object>(1) { usbReceive };
                        _Groups.Add(itm.ChannelName, collection);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            if (temp.Count > 0)
            {
                E2RCommon._UsbExpRxs.Add(configName, temp);
            }

            return success;
        }

        /// <summary>
        /// Builds USB transmit records for one config and gives each one a glink entry tagged 15.
        /// </summary>
        private bool ParseUsbTransmits(string configName, CUsbTransmit[] usbTransmits, ref EErrorCodes error)
        {
            var success = true;

            var temp = new List<CTIMP013USB_Tx>();
            foreach (var itm in usbTransmits)
            {
                try
                {
                    _ = new CTIMP013USB_Exp_Tx();
                    var usbTransmit = new CTIMP013USB_Tx();
                    CopyRoomRToEPA(itm, ref usbTransmit);
                    temp.Add(usbTransmit);

                    var key = new Tuple<ushort, uint>(15, usbTransmit.ID);
                    if (!_GLinkAssignmentMapping.ContainsKey(key))
                    {
                        E2RCommon.ThrowNotImplementedException(nameof(ParseUsbTransmits), $"adding glink {_GLinkIndex} for {itm.ChannelName}");
                        _GLinkAssignmentMapping.Add(key, _GLinkIndex++);
                    }

                    if (!_Groups.ContainsKey(itm.ChannelName))
                    {
                        var collection = new List<object>(1) { usbTransmit };
                        _Groups.Add(itm.ChannelName, collection);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            if (temp.Count > 0)
            {
                E2RCommon._UsbTxs.Add(configName, temp);
            }

            return success;
        }

        /// <summary>
        /// Builds USB expansion transmit records. It mirrors ParseUsbReceiveExps using the
        /// plink-down map and tag 30, and also registers a glink entry.
        /// </summary>
        private bool ParseUsbTransmitExps(string configName, CUsbTransmitExp[] usbTransmits, ref EErrorCodes error)
        {
            var success = true;

            var temp = new List<CTIMP013USB_Exp_Tx>();
            foreach (var itm in usbTransmits)
            {
                try
                {
                    var usbTransmit = new CTIMP013USB_Exp_Tx();
                    var fwDid = EPPT2RoomRCommon.GetFwDidFromModelID(itm.LocationID.IDNode[0].ObjectID, Kernel);
                    var serialNumber = E2RCommon.GetSerialNumberFromParent(itm.LocationID, Kernel);
                    var sepn = E2RCommon.GetSepnFromVTable(itm.LocationID, serialNumber, Kernel, VTable);

                    var key = new Tuple<uint, ushort, ushort>(fwDid, 30, sepn);
                    if (!_PLinkDownMapping.ContainsKey(key))
                    {
                        E2RCommon.ThrowNotImplementedException(nameof(ParseUsbTransmitExps), $"adding plink down {key} with value {_PlinkDownIndex[fwDid]} for {itm.ChannelName}");
                        // Like the plink-up counter, _PlinkDownIndex is per firmware DID and must
                        // hold an entry for fwDid.
                        _PLinkDownMapping.Add(key, _PlinkDownIndex[fwDid]++);
                    }

                    usbTransmit.ID = sepn;
                    usbTransmit.TIMP013USB_Exp_TxEXP.TIMP013USB_Exp_TxEXP_EXP_SN = serialNumber;
                    usbTransmit.TIMP013USB_Exp_TxOUTPUT_CHANNEL.TIMP013USB_Exp_TxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER = MyConvert.ToByte(_PLinkDownMapping[key]);

                    CopyRoomRToEPA(itm, ref usbTransmit, false, serialNumber);
                    temp.Add(usbTransmit);

                    // The glink key is tagged 19. Its ID is the system numbering built from the
                    // device DID and the plink-down channel just assigned, so it depends on the
                    // mapping above.
                    var glinkKey = new Tuple<ushort, uint>(19,
                        MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(fwDid, _PLinkDownMapping[key])));
                    if (!_GLinkAssignmentMapping.ContainsKey(glinkKey))
                    {
                        E2RCommon.ThrowNotImplementedException(nameof(ParseUsbTransmitExps), $"adding glink {_GLinkIndex} for {itm.ChannelName}");
                        _GLinkAssignmentMapping.Add(glinkKey, _GLinkIndex++);
                    }

                    if (!_Groups.ContainsKey(itm.ChannelName))
                    {
                        var collection = new List<object>(1) { usbTransmit };
                        _Groups.Add(itm.ChannelName, collection);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            if (temp.Count > 0)
            {
                E2RCommon._UsbExpTxs.Add(configName, temp);
            }

            return success;
        }

        /// <summary>
        /// Builds virtual reference records. They are not tied to a config and are grouped by Name
        /// rather than ChannelName.
        /// </summary>
        private bool ParseVirtualReferences(CVirtualReference[] virtualReferences, ref EErrorCodes error)
        {
            var success = true;

            var temp = new List<CTIMP013Virtual_Reference>();
            foreach (var itm in virtualReferences)
            {
                try
                {
                    var virtualReference = new CTIMP013Virtual_Reference();
                    CopyRoomRToEPA(itm, ref virtualReference);
                    temp.Add(virtualReference);

                    // Each reference gets two glink entries, tagged 7 and 16, so it advances
                    // _GLinkIndex by up to two.
                    var key = new Tuple<ushort, uint>(7, virtualReference.ID);
                    if (!_GLinkAssignmentMapping.ContainsKey(key))
                    {
                        E2RCommon.ThrowNotImplementedException(nameof(ParseVirtualReferences), $"adding glink {_GLinkIndex} for {itm.Name}");
                        _GLinkAssignmentMapping.Add(key, _GLinkIndex++);
                    }

                    key = new Tuple<ushort, uint>(16, virtualReference.ID);
                    if (!_GLinkAssignmentMapping.ContainsKey(key))
                    {
                        E2RCommon.ThrowNotImplementedException(nameof(ParseVirtualReferences), $"adding glink {_GLinkIndex} for {itm.Name}");
                        _GLinkAssignmentMapping.Add(key, _GLinkIndex++);
                    }

                    if (!_Groups.ContainsKey(itm.Name))
                    {
                        var collection = new List<object>(1) { virtualReference };
                        _Groups.Add(itm.Name, collection);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            if (temp.Count > 0)
            {
                // All references go under the fixed key "VirtualRefs" with Add, so this is meant
                // to run once per conversion.
                E2RCommon._VirtualRefs.Add("VirtualRefs", temp);
            }

            return success;
        }

        /// <summary>
        /// Builds VoIP receive records for one config. They are appended to any list already stored
        /// for that config rather than replacing it.
        /// </summary>
        private bool ParseVoipReceives(string configName, CVoipReceive[] VoipReceives, ref EErrorCodes error)
        {
            var success = true;

            var temp = new List<CTIMP014VoIP_Rx>();
            foreach (var itm in VoipReceives)
            {
                try
                {
                    var VoipReceive = new CTIMP014VoIP_Rx();
                    CopyRoomRToEPA(itm, ref VoipReceive);
                    temp.Add(VoipReceive);


                    if (!_Groups.ContainsKey(itm.ChannelName))
                    {
                        var collection = new List<object>(1) { VoipReceive };
                        _Groups.Add(itm.ChannelName, collection);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            if (temp.Count > 0)
            {
                // In the append branch, temp itself is not stored; its items are copied into the
                // existing list.
                if (E2RCommon._VoipRxs.ContainsKey(configName))
                {
                    foreach (var itm in temp)
                    {
                        // there can be multiple bases for a single config, especially those that have goto configs (soft buttons)
                        E2RCommon._VoipRxs[configName].Add(itm);
                    }
                }
                else
                {
                    E2RCommon._VoipRxs.Add(configName, temp);
                }
            }

            return success;
        }

        /// <summary>
        /// Converts one VoIP device's base settings and its allocated phones into user agents. The
        /// results are registered under the device's parent key and name.
        /// </summary>
        private bool ParseVoipSettings(CTimpDeviceProps dev)
        {
            var success = true;
            var settings = new CVoipSettings();
            var userAgents = new List<CTIMP014User_Agent>();

            // The device's SIP log flag is passed into the settings copy alongside the base.
            CopyRoomRToEPA(dev.VoipBase, ref settings, dev.VoipSipLogEnable);

            foreach (var phone in dev.VoipBase.VoipPhone)
            {
                // Phones not referenced by any config's VoIP receive get no user agent.
                if (PhoneIsAllocated(phone))
                {
                    if (string.IsNullOrEmpty(phone.Name))
                    {
                        // Unnamed phones get a generated name that is stored on the phone object,
                        // using a one-based two-digit number. For example, device "Main" with
                        // phone ID 0 gives "VoIP_Main_01", and ID 11 gives "VoIP_Main_12".
                        phone.Name = $"VoIP_{dev.Name}_{phone.ID + 1:D2}";
                    }

                    var agent = new CTIMP014User_Agent();
                    CopyRoomRToEPA(phone, ref agent);
                    userAgents.Add(agent);

                    // An agent with ID 0 is still kept in userAgents, but it is not placed in
                    // _Groups.
                    if (agent.ID != 0)
                    {
                        var collection = new List<object>(1) { agent };
                        if (!_Groups.ContainsKey(agent.RmrLabel))
                        {
                            _Groups.Add(agent.RmrLabel, collection);
                        }
                    }
                }
            }

            // The key packs the first node's Type into the high 16 bits and its ObjectID into the
            // low bits. For example, Type 2 and ObjectID 5 give 131077. Every later lookup of this
            // device's base and settings must build the key the same way.
            var parentKey = (dev.LocationID.IDNode[0].Type << 16) | dev.LocationID.IDNode[0].ObjectID;
            _VoipBases.Add(parentKey, dev.VoipBase);
            _VoipSettings.Add(parentKey, settings);
            E2RCommon._UserAgents.Add(dev.Name, userAgents);
            return success;
        }

        /// <summary>
        /// Decides whether a phone is used by searching the VoIP receives of every audio config for
        /// one on the same device.
        /// </summary>
        private bool PhoneIsAllocated(CVoipPhone phone)
        {
            var isAllocated = false;
            // Every physical room is searched, so a phone used in any room counts as allocated.
            foreach (var sbr in Kernel.PhysicalRooms.SelectMany(r => r.Subrooms))
            {
                foreach (var config in sbr.AudioConfigurations)
                {
                    foreach (var allocated in config.VoipReceives)
                    {
                        // A match needs an equal first location node (the device) and an equal
                        // ObjectID on the last node of each path. For example, paths ending in
                        // ObjectID 3 under the same device match even if their middle nodes
                        // differ.
                        if (allocated.LocationID.IDNode[0].Equals(phone.LocationID.IDNode[0]))
                        {
                            if (allocated.LocationID.IDNode[allocated.LocationID.IDNode.Length - 1].ObjectID == phone.LocationID.IDNode[phone.LocationID.IDNode.Length - 1].ObjectID)
                            {
                                isAllocated = true;
                                break;
                            }
                        }
                    }
                    // These checks carry the inner break outward, so the search stops at the first
                    // match.
                    if (isAllocated)
                    {
                        break;
                    }
                }
                if (isAllocated)
                {
                    break;
                }
            }

            return isAllocated;
        }

        /// <summary>
        /// Builds VoIP transmit records for one config and gives each one a glink entry tagged 6.
        /// Like receives, they are appended to an existing config list.
        /// </summary>
        private bool ParseVoipTransmits(string configName, CVoipTransmit[] VoipTransmits, ref EErrorCodes error)
        {
            var success = true;

            var temp = new List<CTIMP014VoIP_Tx>();
            foreach (var itm in VoipTransmits)
            {
                try
                {
                    var VoipTransmit = new CTIMP014VoIP_Tx();
                    CopyRoomRToEPA(itm, ref VoipTransmit);
                    temp.Add(VoipTransmit);

                    var key = new Tuple<ushort, uint>(6, VoipTransmit.ID);
                    if (!_GLinkAssignmentMapping.ContainsKey(key))
                    {
                        E2RCommon.ThrowNotImplementedException(nameof(ParseVoipTransmits), $"adding glink {_GLinkIndex} for {itm.ChannelName}");
                        _GLinkAssignmentMapping.Add(key, _GLinkIndex++);
                    }

                    if (!_Groups.ContainsKey(itm.ChannelName))
                    {
                        var collection = new List<object>(1) { VoipTransmit };
                        _Groups.Add(itm.ChannelName, collection);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            if (temp.Count > 0)
            {
                if (E2RCommon._VoipTxs.ContainsKey(configName))
                {
                    foreach (var itm in temp)
                    {
                        // there can be multiple bases for a single config, especially those that have goto configs (soft buttons)
                        E2RCommon._VoipTxs[configName].Add(itm);
                    }
                }
                else
                {
                    E2RCommon._VoipTxs.Add(configName, temp);
                }
            }

            return success;
        }
    }
}

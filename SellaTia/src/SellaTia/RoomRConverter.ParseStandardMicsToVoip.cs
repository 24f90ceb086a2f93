/*
 * Converts RoomR device-model objects into EPA protocol blocks for microphones, telco, USB,
 * USB-expansion, VoIP, SFB and virtual reference channels, plus per-device settings and timers.
 * Each Parse method converts items one at a time with CopyRoomRToEPA, collects the results per
 * audio configuration name in shared dictionaries, and registers the first block seen for each
 * channel name in _Groups. Transmit-side blocks also get a slot in _GLinkAssignmentMapping from
 * the shared _GLinkIndex counter, and expansion blocks get a per-device-type PLink channel number.
 * A failure on one item sets error to PartialConversionFailed and the loop moves on.
 * ParseTelcoSettings only finds receives that ParseTelcoReceives has already stored in _TelcoRxs,
 * so receives must be parsed before device properties.
 */
using static SellaTia.EPAT2RoomR;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using ZalviVio;

namespace SellaTia
{
    internal partial class RoomRConverter
    {        
        #region RoomR 1.0 Converter
   
        /// <summary>
        /// Converts each standard microphone to a CTIMP018SRMicrophone and stores the list for
        /// configName in E2RCommon._SRMicrophones. The result is always true, so failures show only
        /// through error.
        /// </summary>
        private bool ParseStandardMicrophones(
                    string subroomName,
                    string configName,
                    CStandardMicrophone[] microphones,
           ref EErrorCodes error)
        {
            bool _retVal = true;

            List<CTIMP018SRMicrophone> srMicrophones = new List<CTIMP018SRMicrophone>();

            foreach (CStandardMicrophone sr in microphones)
            {
                // This call sits outside the try, so an exception here is not turned into
                // PartialConversionFailed and leaves the method.
                sr.SignalGenerator.SetLocationNodes(sr.LocationID.IDNode, true);
                
                try
                {
                    CTIMP018SRMicrophone eSr = new CTIMP018SRMicrophone();
                    CopyRoomRToEPA(sr, ref eSr);

                    srMicrophones.Add(eSr); //for configuration file
                    List<object> sr18s = new List<object>();
                    sr18s.Add(eSr);

                    // Only the first block seen for a channel name goes into _Groups; a later item
                    // with the same ChannelName is converted but not grouped.
                    if (_Groups.ContainsKey(sr.ChannelName) == false)
                    {
                        _Groups.Add(sr.ChannelName, sr18s);
                    }
                }
                catch
                {
                    // Marks the failure and carries on with the next microphone; a failed item is
                    // not added to srMicrophones.
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            // An empty or fully failed input leaves any earlier entry for configName untouched.
            if (srMicrophones.Count > 0)
            {
                // The new list replaces an existing entry for this configuration instead of being
                // merged with it.
                if (E2RCommon._SRMicrophones.ContainsKey(configName) == true)
                {
                    E2RCommon._SRMicrophones.Remove(configName);
                }

                E2RCommon._SRMicrophones.Add(configName, srMicrophones);
            }

            return _retVal;
        }

        /// <summary>
        /// Parses audio configurations and then presets for each subroom, passing the subroom name
        /// and the shared error so any partial failure is kept.
        /// </summary>
        private bool ParseSubrooms(
                                CPhysicalRoom room,
                                CSubroom[] subrooms,
                                uint roomNumber,
               ref EErrorCodes error)
        {
            bool _retVal = true;

            foreach (CSubroom subroom in subrooms)
            {
                _retVal = ParseAudioConfigurations(
                                                  room,
                                                  subroom.Name,
                                                  subroom.ID,
                                                  subroom.IsAtomicSubroom,
                                                  subroom.AudioConfigurations,
                                                  roomNumber,
                                         ref error);

                _retVal = ParsePresets(
                                      room,
                                      subroom.Name,
                                      subroom.Presets,
                              ref error);
            }

            return _retVal;
        }

        /// <summary>
        /// Converts telco receives for one configuration and stores them in _TelcoRxs under
        /// configName, where ParseTelcoSettings later looks them up. The result is always true when
        /// the method returns.
        /// </summary>
        private bool ParseTelcoReceives(
                    string subroomName,
                    string configName,
                    CTelcoReceive[] telcoReceives,
           ref EErrorCodes error)
        {
            bool _retVal = true;

            List<CTIMP013Telco_Rx> telcoRxs = new List<CTIMP013Telco_Rx>();

            foreach (CTelcoReceive rx in telcoReceives)
            {
                try
                {
                    CTIMP013Telco_Rx eRx = new CTIMP013Telco_Rx();                  
                    CopyRoomRToEPA(rx, ref eRx);

                    telcoRxs.Add(eRx);

                    // The single-item list becomes the _Groups entry only when no block with this
                    // channel name has been registered yet.
                    if (_Groups.ContainsKey(rx.ChannelName) == false)
                    {
                        List<object> rxs = new List<object>();
                        rxs.Add(eRx);

                        _Groups.Add(rx.ChannelName, rxs);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            // Nothing is stored when no receive converted, so ParseTelcoSettings finds no entry
            // for this configuration.
            if (telcoRxs.Count > 0)
            {
                _TelcoRxs.Add(configName, telcoRxs);
            }

            return _retVal;
        }

        /// <summary>
        /// Applies one telco device's TelcoConfig to every stored telco receive that sits on a box
        /// of the same firmware model. It walks all rooms, subrooms and configurations in Kernel,
        /// not just those of this device.
        /// </summary>
        private bool ParseTelcoSettings(
            CTimpDeviceProps robj,
            ref EErrorCodes error)
        {
            bool _retVal = true;

            foreach (CPhysicalRoom room in Kernel.PhysicalRooms)
            {
                foreach (CSubroom subroom in room.Subrooms)
                {
                    foreach (CAudioConfiguration config in subroom.AudioConfigurations)
                    {
                        // Skips configurations with no telco receives or whose receives were not
                        // converted into _TelcoRxs.
                        if (config.TelcoReceives.Length > 0 &&
                            _TelcoRxs.ContainsKey(config.Name))
                        {
                            foreach (CTIMP013Telco_Rx rx in _TelcoRxs[config.Name])
                            {
                                // Maps the TELCO_RX block code and the receive's ID back to EP
                                // data; a null result means the receive is skipped.
                                Tuple<byte, UInt16, UInt16> epData = E2RCommon.GetEPDataFromSystemNumbering(
                                                                     (decimal)EBlockCodes.TELCO_RX,
                                                                     rx.ID);

                                if (epData != null)
                                {
                                    // The firmware device ID is looked up from the model ID in the
                                    // first location node of this device.
                                    UInt32 boxModel = E2RCommon.GetFwDidFromModelID(
                                                                robj.LocationID.IDNode[0].ObjectID,
                                                                Kernel);

                                    // Only receives whose first EP data item equals this device's
                                    // firmware ID take the settings, so receives on other models
                                    // keep their own values.
                                    if (epData.Item1 == boxModel)
                                    {
                                        rx.TIMP013Telco_RxLEVEL.LEVEL_DTMF_LEVEL = robj.TelcoConfig.DTMFLevel;
                                        rx.TIMP013Telco_RxLEVEL.LEVEL_AUDIBLE_CONNECT_LEVEL = robj.TelcoConfig.AudibleHookIndicationLevel;

                                        rx.TIMP013Telco_RxSETTINGS.SETTINGS_AUTO_ANSWER_RINGS = robj.TelcoConfig.AutoAnswerRings;
                                        rx.TIMP013Telco_RxSETTINGS.SETTINGS_AUTO_DISCONNECT_MODE = robj.TelcoConfig.AutoDisconnect;
                                        rx.TIMP013Telco_RxSETTINGS.SETTINGS_RING_TYPE = robj.TelcoConfig.RingerSelection;
                                        rx.TIMP013Telco_RxSETTINGS.SETTINGS_ADAPT = robj.TelcoConfig.TelcoAdaptMode;
                                        // The hook flash duration is cast to decimal to match the
                                        // type of the EPA field.
                                        rx.TIMP013Telco_RxSETTINGS.SETTINGS_HOOK_FLASH_DURATION = (decimal)robj.TelcoConfig.HookFlashDuration;
                                        rx.TIMP013Telco_RxSETTINGS.SETTINGS_RING_ENABLE = robj.TelcoConfig.RingerEnable;
                                        rx.TIMP013Telco_RxSETTINGS.SETTINGS_RING_LEVEL = robj.TelcoConfig.RingerLevel;
                                        rx.TIMP013Telco_RxSETTINGS.SETTINGS_HOOK_ENABLE = robj.TelcoConfig.RingerEnable;
                                        rx.TIMP013Telco_RxSETTINGS.SETTINGS_HOOK_LEVEL = robj.TelcoConfig.AudibleHookIndicationLevel;
                                        rx.TIMP013Telco_RxSETTINGS.SETTINGS_RING_CAD_CUST = robj.TelcoConfig.RingCadence;

                                        rx.TIMP013Telco_RxSETTINGS.SETTINGS_RING_ON_TIME = robj.TelcoConfig.RingOnTime;
                                        rx.TIMP013Telco_RxSETTINGS.SETTINGS_RING_OFF_TIME = robj.TelcoConfig.RingOffTime;
                                        rx.TIMP013Telco_RxSETTINGS.SETTINGS_COUNTRY_CODE = robj.TelcoConfig.CountryCode;
                                        rx.TIMP013Telco_RxSETTINGS.SETTINGS_LOCAL_NUMBER = robj.TelcoConfig.LocalNumber;                                        
                                    }

                                }
                            }
                        }

                    }

               }
            }

            return _retVal;
        }

        /// <summary>
        /// Converts telco transmits for one configuration, gives each a global link slot and stores
        /// the list in _TelcoTxs under configName. The result is always true when the method
        /// returns.
        /// </summary>
        private bool ParseTelcoTransmits(
                                string subroomName,
                                string configName,
                                CTelcoTransmit[] telcoTransmits,
                       ref EErrorCodes error)
        {
            bool _retVal = true;

            List<CTIMP013Telco_Tx> telcoTxs = new List<CTIMP013Telco_Tx>();

            foreach (CTelcoTransmit tx in telcoTransmits)
            {
                try
                {

                    CTIMP013Telco_Tx etx = new CTIMP013Telco_Tx();
                    CopyRoomRToEPA(tx, ref etx);

                    telcoTxs.Add(etx);

                    // The mapping key pairs the TELCO_TX block code with the block ID, so
                    // transmits of different block types with the same ID get separate slots.
                    Tuple<UInt16, UInt32> key = new Tuple<UInt16, UInt32>((UInt16)EBlockCodes.TELCO_TX, etx.ID);

                    // A new key takes the current _GLinkIndex and advances it: with the index at 5
                    // the key gets 5 and the index becomes 6. A repeated key keeps its first slot
                    // and does not advance the counter.
                    if (_GLinkAssignmentMapping.ContainsKey(key) == false)
                    {
                        _GLinkAssignmentMapping.Add(key, _GLinkIndex++);
                    }

                    if (_Groups.ContainsKey(tx.ChannelName) == false)
                    {
                        List<object> rxs = new List<object>();
                        rxs.Add(etx);

                        _Groups.Add(tx.ChannelName, rxs);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            if (telcoTxs.Count > 0)
            {
                _TelcoTxs.Add(configName, telcoTxs);
            }

            return _retVal;
        }

        /// <summary>
        /// Stores each timed event in _Timers keyed by its ID. The result is always true.
        /// </summary>
        private bool ParseTimedEvents(
                                    CTimedEvent[] timedEvents,
                              ref EErrorCodes error)
        {
            bool _retVal = true;

            foreach (CTimedEvent timer in timedEvents)
            {
                try
                {
                    // Any exception from the add is caught below, marks a partial failure and lets
                    // the remaining timers be added.
                    _Timers.Add(timer.ID, timer);

                } catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            return _retVal;
        }

        /// <summary>
        /// Converts every TIMP device-property object: it updates the box device and its VTable
        /// entry, then gathers Dante, VoIP, SFB or telco settings by device type. Unlike the
        /// channel parsers, a caught failure also makes the result false.
        /// </summary>
        private bool ParseTimpDeviceProps(
               ref EErrorCodes error)
        {

            bool _retVal = true;

            // The discovery virtual ID comes from the first device object only and is set before
            // the loop, outside the try.
            _StackInfo.StackDevDISCOVERY.DISCOVERY_VIRTUAL_ID = Kernel.TimpDevicePropObjs[0].VirtualDID;

            foreach (CTimpDeviceProps robj in Kernel.TimpDevicePropObjs)
            {
                try
                {
                    //convert to EPA Timp protocol
                    uint objKey = robj.LocationID.IDNode[0].ObjectID;

                    
                    // Each device is fetched by the ObjectID of its first location node, filled by
                    // reference and written back under the same key; the VTable entry follows the
                    // same get, copy, set order.
                    CBoxDev epaBox = GetBoxDev(objKey);
                    CopyRoomRToEPA(robj, ref epaBox);
                    SetBoxDev(objKey, epaBox);

                    CVTableDevice vdev = GetVBoxDev(objKey);
                    CopyDevToVBox(robj, ref vdev);
                    SetVBoxDev(objKey, vdev);

                    // The Dante check takes the EPA box model derived from the RoomR device type,
                    // while the VoIP and telco checks use the device type itself.
                    if (IsDanteDevice(GetEPABoxModelFromRoomr(robj.DeviceType)))
                    {
                        GetDanteGlobalPortInformation(robj);
                    }

                    // VoIP devices get both plain VoIP and SFB settings parsed; exceptions from
                    // either reach the catch below.
                    if (IsVoipDevice(robj.DeviceType))
                    {
                        _retVal = ParseVoipSettings(robj, ref error);
                        _retVal = ParseSFBSettings(robj, ref error);
                    }

                    // Telco settings need the receives that ParseTelcoReceives stored in _TelcoRxs
                    // before this runs.
                    if (IsTelcoDevice(robj.DeviceType))
                    {
                        _retVal = ParseTelcoSettings(robj, ref error);
                    }
                }
                catch
                {
                    // Marks partial failure and returns false at the end, but the loop still
                    // continues with the next device.
                    error = EErrorCodes.PartialConversionFailed;
                    _retVal = false;
                }

            }

            return _retVal;
        }

        /// <summary>
        /// Converts USB receives for one configuration and stores them in _UsbRxs under configName,
        /// with the first block per channel name recorded in _Groups. The result is always true
        /// when the method returns.
        /// </summary>
        private bool ParseUsbReceives(
                    string subroomName,
                    string configName,
                    CUsbReceive[] usbReceives,
           ref EErrorCodes error)
        {
            bool _retVal = true;

            List<CTIMP013USB_Rx> usbRxs = new List<CTIMP013USB_Rx>();

            foreach (CUsbReceive rx in usbReceives)
            {
                try
                {
                    CTIMP013USB_Rx erx = new CTIMP013USB_Rx();
                    CopyRoomRToEPA(rx, ref erx);

                    usbRxs.Add(erx);

                    if (_Groups.ContainsKey(rx.ChannelName) == false)
                    {
                        List<object> rxs = new List<object>();
                        rxs.Add(erx);

                        _Groups.Add(rx.ChannelName, rxs); 
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            if (usbRxs.Count > 0)
            {
                _UsbRxs.Add(configName, usbRxs);
            }

            return _retVal;
        }

        /// <summary>
        /// Converts USB expansion receives, giving each an ID taken from the VTable and an input
        /// channel number counted per device type. The list for configName is stored in _UsbExpRxs.
        /// </summary>
        private bool ParseUsbReceiveExps(
                    string subroomName,
                    string configName,
                    CUsbReceiveExp[] usbReceives,
           ref EErrorCodes error)
        {
            bool _retVal = true;

            List<CTIMP013USB_Exp_Rx> usbRxs = new List<CTIMP013USB_Exp_Rx>();

            foreach (CUsbReceiveExp rx in usbReceives)
            {
                try
                {
                    CTIMP013USB_Exp_Rx erx = new CTIMP013USB_Exp_Rx();                  

                    // The device type is the ObjectID of the first location node; it selects which
                    // _PlinkUpIndex counter is used.
                    UInt32 type = rx.LocationID.IDNode[0].ObjectID;
                    String expSn = GetSerialNumberFromParent(rx.LocationID);
                    // The expansion serial number comes from the parent location and, together
                    // with the location, looks up the ID that becomes both the block ID and part
                    // of the mapping key.
                    UInt16 expId = E2RCommon.GetSepnFromVTable(rx.LocationID, expSn, Kernel, VTable);

                    // The key combines device type, the PLINK_UP block code and the expansion ID,
                    // so one expansion on one device type maps to one channel.
                    Tuple<UInt32, UInt16, UInt16> key = new Tuple<UInt32, UInt16, UInt16>(type, (UInt16)EBlockCodes.PLINK_UP, expId);

                    if (_PLinkUpMapping.ContainsKey(key) == false)
                    {
                        // A new key takes that type's current counter and advances it: if
                        // _PlinkUpIndex for this type is 0, the first expansion gets 0 and the
                        // next new one gets 1. A repeated key keeps its number.
                        _PLinkUpMapping.Add(key, _PlinkUpIndex[type]++);
                    }

                    // ID, serial number and channel number are set before the copy, and the serial
                    // number is also passed into CopyRoomRToEPA.
                    erx.ID = expId;
                    erx.TIMP013USB_Exp_RxEXP.TIMP013USB_Exp_RxEXP_EXP_SN = expSn;
                    // The channel number read back from the mapping is converted to a byte for the
                    // EPA field.
                    erx.TIMP013USB_Exp_RxINPUT_CHANNEL.TIMP013USB_Exp_RxINPUT_CHANNEL_INPUT_CHANNEL_NUMBER = MyConvert.ToByte(_PLinkUpMapping[key]);

                    CopyRoomRToEPA(rx, ref erx, false, expSn);

                    usbRxs.Add(erx);
                    
                    if (_Groups.ContainsKey(rx.ChannelName) == false)
                    {
                        List<object> rxs = new List<object>();
                        rxs.Add(erx);

                        _Groups.Add(rx.ChannelName, rxs); 
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            if (usbRxs.Count > 0)
            {
                _UsbExpRxs.Add(configName, usbRxs);
            }

            return _retVal;
        }

        /// <summary>
        /// Converts USB transmits for one configuration, assigns each a global link slot under the
        /// USB_TX block code and stores the list in _UsbTxs. The result is always true when the
        /// method returns.
        /// </summary>
        private bool ParseUsbTransmits(
                                string subroomName,
                                string configName,
                                CUsbTransmit[] usbTransmits,
                       ref EErrorCodes error)
        {
            bool _retVal = true;

            List<CTIMP013USB_Tx> usbTxs = new List<CTIMP013USB_Tx>();

            foreach (CUsbTransmit tx in usbTransmits)
            {
                try
                {
                    CTIMP013USB_Tx utx = new CTIMP013USB_Tx();
                    CopyRoomRToEPA(tx, ref utx);

                    usbTxs.Add(utx);

                    // The key uses the USB_TX block code with the block ID, keeping USB slots
                    // apart from telco, VoIP and virtual ones with equal IDs.
                    Tuple<UInt16, UInt32> key = new Tuple<UInt16, UInt32>((UInt16)EBlockCodes.USB_TX, utx.ID);

                    if (_GLinkAssignmentMapping.ContainsKey(key) == false)
                    {
                        _GLinkAssignmentMapping.Add(key, _GLinkIndex++);
                    }

                    if (_Groups.ContainsKey(tx.ChannelName) == false)
                    {
                        List<object> rxs = new List<object>();
                        rxs.Add(utx);

                        _Groups.Add(tx.ChannelName, rxs); 
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            if (usbTxs.Count > 0)
            {
                _UsbTxs.Add(configName, usbTxs);
            }

            return _retVal;
        }

        /// <summary>
        /// Converts USB expansion transmits much like expansion receives, but with the PLINK_DOWN
        /// mapping and counters, and also gives each one a global link slot. The list for
        /// configName goes into _UsbExpTxs.
        /// </summary>
        private bool ParseUsbTransmitExps(
                    string subroomName,
                    string configName,
                    CUsbTransmitExp[] usbTransmits,
           ref EErrorCodes error)
        {
            bool _retVal = true;

            List<CTIMP013USB_Exp_Tx> usbTxs = new List<CTIMP013USB_Exp_Tx>();

            foreach (CUsbTransmitExp tx in usbTransmits)
            {
                try
                {
                    CTIMP013USB_Exp_Tx usbTx = new CTIMP013USB_Exp_Tx();

                    UInt32 type = tx.LocationID.IDNode[0].ObjectID;
                    String expSn = GetSerialNumberFromParent(tx.LocationID);
                    UInt16 expId = E2RCommon.GetSepnFromVTable(tx.LocationID, expSn, Kernel, VTable);

                    // Keyed by device type, PLINK_DOWN and expansion ID, so the down channels are
                    // numbered separately from the up channels of the same expansion.
                    Tuple<UInt32, UInt16, UInt16> key = new Tuple<UInt32, UInt16, UInt16>(type, (UInt16)EBlockCodes.PLINK_DOWN, expId);

                    if (_PLinkDownMapping.ContainsKey(key) == false)
                    {
                        // The per-type down counter advances only for keys not seen before, giving
                        // each expansion a stable output channel number.
                        _PLinkDownMapping.Add(key, _PlinkDownIndex[type]++);
                    }

                    usbTx.ID = expId;
                    usbTx.TIMP013USB_Exp_TxEXP.TIMP013USB_Exp_TxEXP_EXP_SN = expSn;
                    usbTx.TIMP013USB_Exp_TxOUTPUT_CHANNEL.TIMP013USB_Exp_TxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER = MyConvert.ToByte(_PLinkDownMapping[key]);


                    CopyRoomRToEPA(tx, ref usbTx, false, expSn);

                    usbTxs.Add(usbTx);

                    // The global link key uses the USB_EXP_TX code and a system number built from
                    // the device type and the PLink down channel, not the block ID used by the
                    // other transmits.
                    Tuple<UInt16, UInt32> expTxKey = new Tuple<UInt16, UInt32>((UInt16)EBlockCodes.USB_EXP_TX, MyConvert.ToUInt32(E2RCommon.GetSystemNumbering(type, _PLinkDownMapping[key])));

                    if (_GLinkAssignmentMapping.ContainsKey(expTxKey) == false)
                    {
                        _GLinkAssignmentMapping.Add(expTxKey, _GLinkIndex++);
                    }

                    if (_Groups.ContainsKey(tx.ChannelName) == false)
                    {
                        List<object> rxs = new List<object>();
                        rxs.Add(usbTx);

                        _Groups.Add(tx.ChannelName, rxs); 
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            if (usbTxs.Count > 0)
            {
                _UsbExpTxs.Add(configName, usbTxs);
            }

            return _retVal;
        }

        /// <summary>
        /// Converts all virtual references into one list stored in E2RCommon._VirtualRefs under the
        /// fixed key "VirtualRefs". Each reference takes two global link slots. The result is
        /// always true when the method returns.
        /// </summary>
        private bool ParseVirtualReferences(
                    CVirtualReference[] virtualReferences,
           ref EErrorCodes error)
        {
            bool _retVal = true;

            List<CTIMP013Virtual_Reference> vrefs = new List<CTIMP013Virtual_Reference>();

            foreach (CVirtualReference vref in virtualReferences)
            {
                try
                {
                    CTIMP013Virtual_Reference rxTx = new CTIMP013Virtual_Reference();
                    CopyRoomRToEPA(vref, ref rxTx);

                    vrefs.Add(rxTx);

                    // The receive side is registered first, so a new reference gets two
                    // consecutive slots: with _GLinkIndex at 7, VIRTUAL_RX gets 7 and VIRTUAL_TX
                    // gets 8.
                    Tuple<UInt16, UInt32> key = new Tuple<UInt16, UInt32>((UInt16)EBlockCodes.VIRTUAL_RX, rxTx.ID);

                    if (_GLinkAssignmentMapping.ContainsKey(key) == false)
                    {
                        _GLinkAssignmentMapping.Add(key, _GLinkIndex++);
                    }

                    // The key variable is reused for the transmit side; both keys share the block
                    // ID and differ only in block code.
                    key = new Tuple<UInt16, UInt32>((UInt16)EBlockCodes.VIRTUAL_TX, rxTx.ID);

                    if (_GLinkAssignmentMapping.ContainsKey(key) == false)
                    {
                        _GLinkAssignmentMapping.Add(key, _GLinkIndex++);
                    }

                    // Virtual references are grouped by their Name rather than a channel name.
                    if (_Groups.ContainsKey(vref.Name) == false)
                    {
                        List<object> rxs = new List<object>();
                        rxs.Add(rxTx);

                        _Groups.Add(vref.Name, rxs); 
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            if (vrefs.Count > 0)
            {
                // The list goes under one fixed key, so all virtual references share one entry.
                E2RCommon._VirtualRefs.Add("VirtualRefs", vrefs);
            }

            return _retVal;
        }

        /// <summary>
        /// Converts VoIP receives for one configuration and adds them to _VoipRxs, appending to an
        /// existing list for configName instead of replacing it. The result is always true when the
        /// method returns.
        /// </summary>
        private bool ParseVoipReceives(
                    string subroomName,
                    string configName,
                    CVoipReceive[] VoipReceives,
           ref EErrorCodes error)
        {
            bool _retVal = true;

            List<CTIMP014VoIP_Rx> VoipRxs = new List<CTIMP014VoIP_Rx>();

            foreach (CVoipReceive rx in VoipReceives)
            {
                try
                {
                    CTIMP014VoIP_Rx erx = new CTIMP014VoIP_Rx();
                    CopyRoomRToEPA(rx, ref erx);

                    VoipRxs.Add(erx);

                    if (_Groups.ContainsKey(rx.ChannelName) == false)
                    {
                        List<object> rxs = new List<object>();
                        rxs.Add(erx);

                        _Groups.Add(rx.ChannelName, rxs); 
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            if (VoipRxs.Count > 0)
            {
                // The first call for a configuration stores the new list itself; later calls copy
                // their items into that stored list.
                if (_VoipRxs.ContainsKey(configName) == false)
                {
                    _VoipRxs.Add(configName, VoipRxs);
                }
                else
                {
                    foreach (CTIMP014VoIP_Rx r in VoipRxs)
                    {
                        _VoipRxs[configName].Add(r);
                    }
                }
            }

            return _retVal;
        }

        /// <summary>
        /// Builds VoIP base settings and one user agent per phone for a device, keyed by a packed
        /// location ID and by device name. It has no catch, so failures go to the caller's catch in
        /// ParseTimpDeviceProps.
        /// </summary>
        private bool ParseVoipSettings(
            CTimpDeviceProps dev,
            ref EErrorCodes error)
        {
            bool _retVal = true;

            //RmrProtocol_v10 changes this section significantly.
            //TimpDevice device properties has turned into a UA settings and VoIP Base settings.

            CVoipSettings v = new CVoipSettings();
            List<CTIMP014User_Agent> UAs = new List<CTIMP014User_Agent>();

            // The base settings are copied before the phones so the stored settings and user
            // agents come from the same VoipBase.
            CopyRoomRToEPA(dev.VoipBase, ref v);

            foreach (CVoipPhone phone in dev.VoipBase.VoipPhone)
            {
                CTIMP014User_Agent ua = new CTIMP014User_Agent();

                CopyRoomRToEPA(phone, ref ua);
                UAs.Add(ua);

                // Only user agents with a nonzero ID are grouped, by their RmrLabel, and only the
                // first one per label is kept.
                if (ua.ID != 0)
                {
                    List<object> voips = new List<object>();
                    voips.Add(ua);

                    if (_Groups.ContainsKey(ua.RmrLabel) == false)
                    {
                        _Groups.Add(ua.RmrLabel, voips);                    
                    }
                }
            }

            // The location node's Type goes in the upper 16 bits and ObjectID in the lower bits:
            // Type 2 and ObjectID 3 give 0x20003, which is 131075. The pair stays distinct only
            // while ObjectID fits in 16 bits.
            UInt32 id = (dev.LocationID.IDNode[0].Type << 16) | (dev.LocationID.IDNode[0].ObjectID);

            // Base, settings and user agents are stored under the same device, the first two by
            // packed ID and the agents by device name.
            _VoipBases.Add(id, dev.VoipBase);
            _VoipSettings.Add(id, v);
            _UserAgents.Add(dev.Name, UAs);


            return _retVal;
        }

        /// <summary>
        /// Builds SFB base settings and one SFB user agent per phone for a device, stored like the
        /// VoIP ones but in the Skype dictionaries. It has no catch, so failures go to
        /// ParseTimpDeviceProps.
        /// </summary>
        private bool ParseSFBSettings(
            CTimpDeviceProps dev,
            ref EErrorCodes error)
        {
            bool _retVal = true;

            CSFBSettings sfbv = new CSFBSettings();
            List<CTIMP014SFB_User_Agent> UAs = new List<CTIMP014SFB_User_Agent>();

            CopyRoomRToEPA(dev.VoipSkypeBase, ref sfbv);

            // Unlike plain VoIP phones, every SFB user agent is offered to _Groups by RmrLabel,
            // whatever its ID.
            foreach (CVoipSkypePhone phone in dev.VoipSkypeBase.VoipSkypePhone)
            {
                CTIMP014SFB_User_Agent ua = new CTIMP014SFB_User_Agent();

                CopyRoomRToEPA(phone, ref ua);
                UAs.Add(ua);

                List<object> voips = new List<object>();
                voips.Add(ua);

                if (_Groups.ContainsKey(ua.RmrLabel) == false)
                {
                    _Groups.Add(ua.RmrLabel, voips);
                }
            }

            // The same packing as in ParseVoipSettings, so VoIP and SFB entries of one device
            // share the same ID.
            UInt32 id = (dev.LocationID.IDNode[0].Type << 16) | (dev.LocationID.IDNode[0].ObjectID);

            _SkypeVoipBases.Add(id, dev.VoipSkypeBase);
            _SkypeVoipSettings.Add(id, sfbv);
            _SkypeUserAgents.Add(dev.Name, UAs);

            return _retVal;
        }

        /// <summary>
        /// Converts VoIP transmits for one configuration, gives each a global link slot under the
        /// VOIP_TX code and appends them to any existing _VoipTxs list for configName. The result
        /// is always true when the method returns.
        /// </summary>
        private bool ParseVoipTransmits(
                                string subroomName,
                                string configName,
                                CVoipTransmit[] VoipTransmits,
                       ref EErrorCodes error)
        {
            bool _retVal = true;

            List<CTIMP014VoIP_Tx> VoipTxs = new List<CTIMP014VoIP_Tx>();

            foreach (CVoipTransmit tx in VoipTransmits)
            {
                try
                {
                    CTIMP014VoIP_Tx etx = new CTIMP014VoIP_Tx();
                    CopyRoomRToEPA(tx, ref etx);

                    VoipTxs.Add(etx);

                    // The mapping key pairs VOIP_TX with the block ID; a repeated key keeps its
                    // first slot and leaves _GLinkIndex unchanged.
                    Tuple<UInt16, UInt32> key = new Tuple<UInt16, UInt32>((UInt16)EBlockCodes.VOIP_TX, etx.ID);

                    if (_GLinkAssignmentMapping.ContainsKey(key) == false)
                    {
                        _GLinkAssignmentMapping.Add(key, _GLinkIndex++);
                    }

                    if (_Groups.ContainsKey(tx.ChannelName) == false)
                    {
                        List<object> rxs = new List<object>();
                        rxs.Add(etx);

                        _Groups.Add(tx.ChannelName, rxs); 
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            if (VoipTxs.Count > 0)
            {
                // New configurations get the list itself, and later calls add their transmits to
                // it, matching how VoIP receives are merged.
                if (_VoipTxs.ContainsKey(configName) == false)
                {
                    _VoipTxs.Add(configName, VoipTxs);
                }
                else
                {
                    foreach (CTIMP014VoIP_Tx rx in VoipTxs)
                    {
                        _VoipTxs[configName].Add(rx);
                    }
                }
            }

            return _retVal;
        }

        #endregion

    }
}

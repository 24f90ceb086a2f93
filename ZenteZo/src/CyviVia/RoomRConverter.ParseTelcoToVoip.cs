/*
 * Turns the room model's per-configuration channel arrays (telco, USB, USB expander, VoIP, virtual
 * references, timed events) into device-side objects and records them in shared state. Each Parse
 * method builds a local list, converts one item at a time with CopyRoomRToEPA, and then files the
 * list under the configuration name in an E2RCommon table. While items are converted, the methods
 * add entries to the shared link maps (_GLinkAssignmentMapping, _PLinkUpMapping,
 * _PLinkDownMapping), each new entry taking the next counter value, and each method registers the
 * first object seen for each name in _Groups. ParseTimpDeviceProps works per device, calling the
 * VoIP, SFB and telco settings parsers. ParseTelcoSettings can only update telco receives already
 * stored by ParseTelcoReceives, so that call order matters.
 */
using System;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib.Zip;
using ZenteZo;
using static CyviVia.EPAT2RoomR;
using Slf;
using RmrProtocol_V10;

namespace CyviVia
{
    internal partial class RoomRConverter
    {
        /// <summary>
        /// Converts each telco receive of one configuration and stores the list in
        /// E2RCommon._TelcoRxs under configName. A failing item is skipped and only sets error to
        /// PartialConversionFailed, so the method itself always returns true.
        /// </summary>
        private bool ParseTelcoReceives(string configName, CTelcoReceive[] telcoReceives, ref EErrorCodes error)
        {
            bool status = true;

            // Items are collected here first so that the shared table only gets a list when at
            // least one item converted.
            var telcoRxs = new List<CTIMP013Telco_Rx>();
            foreach (var telcoReceive in telcoReceives)
            {
                try
                {
                    var telcoRx = new CTIMP013Telco_Rx();
                    CopyRoomRToEPA(telcoReceive, ref telcoRx);
                    telcoRxs.Add(telcoRx);
                    // Only the first object per channel name is kept in _Groups; a later item with
                    // the same ChannelName is converted and listed but never added to its group.
                    if (!_Groups.ContainsKey(telcoReceive.ChannelName))
                    {
                        var tmpObjects = new List<object>{ telcoRx };
                        _Groups.Add(telcoReceive.ChannelName, tmpObjects);

                    }
                }
                catch (Exception exp)
                {
                    // The loop continues after a failure, so one bad item does not stop the rest
                    // of the configuration from converting.
                    error = EErrorCodes.PartialConversionFailed;
                }
            }
            // With an empty input array, or when every item failed, nothing is stored and
            // configName gets no entry.
            if (telcoRxs.Count > 0)
            {
                E2RCommon._TelcoRxs.Add(configName, telcoRxs);
            }
            return status;
        }

        /// <summary>
        /// Copies one device's telco configuration onto every telco receive, across all rooms,
        /// whose numbering resolves to this device. It only finds receives that ParseTelcoReceives
        /// has already stored in E2RCommon._TelcoRxs; configurations not yet parsed are left
        /// unchanged. Returns true.
        /// </summary>
        private bool ParseTelcoSettings(CTimpDeviceProps robj)
        {
            bool status = true;
            /* find all telco objects that have a matching IDNode to the id given
             * in the settings, because multiple configs can be tied to the same device.
             */
            foreach (var Configuration in Kernel.PhysicalRooms)
            {
                foreach (var Subroom in Configuration.Subrooms)
                {
                    foreach (var Config in Subroom.AudioConfigurations)
                    {
                        // Both checks are needed: a configuration may declare telco receives whose
                        // conversion produced no stored list, and indexing _TelcoRxs for it would
                        // not find an entry.
                        if (Config.TelcoReceives.Length > 0 && E2RCommon._TelcoRxs.ContainsKey(Config.Name))
                        {
                            foreach (var Telco in E2RCommon._TelcoRxs[Config.Name])
                            {
                                // A null result means the receive's ID could not be resolved, and
                                // that receive is skipped; otherwise Item1 is compared with the
                                // device ID below.
                                var tmp = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(3, Telco.ID);
                                if (tmp != null)
                                {
                                    // The device ID comes from the first node of the device's
                                    // LocationID, so only that node decides which device the
                                    // settings belong to.
                                    var lid = EPPT2RoomRCommon.GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, Kernel);
                                    // A match means this receive lives on the device being parsed;
                                    // several configurations can point at the same device, so
                                    // several receives may be updated from one robj.
                                    if (tmp.Item1 == lid)
                                    {
                                        // The level values and the settings values go into
                                        // separate sections of the receive; every field is
                                        // overwritten, even ones the configuration parse had
                                        // already set.
                                        Telco.TIMP013Telco_RxLEVEL.LEVEL_DIAL_TONE_LEVEL = robj.TelcoConfig.DialToneLevel;
                                        Telco.TIMP013Telco_RxLEVEL.LEVEL_DTMF_LEVEL = robj.TelcoConfig.DTMFLevel;
                                        Telco.TIMP013Telco_RxLEVEL.LEVEL_AUDIBLE_CONNECT_LEVEL = robj.TelcoConfig.AudibleHookIndicationLevel;
                                        Telco.TIMP013Telco_RxSETTINGS.SETTINGS_AUDIBLE_CONNECT_ENABLE = robj.TelcoConfig.AudibleHookIndicationEnable;
                                        Telco.TIMP013Telco_RxSETTINGS.SETTINGS_AUTO_ANSWER_RINGS = robj.TelcoConfig.AutoAnswerRings;
                                        Telco.TIMP013Telco_RxSETTINGS.SETTINGS_AUTO_DISCONNECT_MODE = robj.TelcoConfig.AutoDisconnect;
                                        Telco.TIMP013Telco_RxSETTINGS.SETTINGS_RING_TYPE = robj.TelcoConfig.RingerSelection;
                                        Telco.TIMP013Telco_RxSETTINGS.SETTINGS_ADAPT = robj.TelcoConfig.TelcoAdaptMode;
                                        // HookFlashDuration is cast to decimal because the
                                        // settings field uses that type; the other fields are
                                        // assigned without a cast.
                                        Telco.TIMP013Telco_RxSETTINGS.SETTINGS_HOOK_FLASH_DURATION = (decimal)robj.TelcoConfig.HookFlashDuration;
                                        Telco.TIMP013Telco_RxSETTINGS.SETTINGS_RING_ENABLE = robj.TelcoConfig.RingerEnable;
                                        Telco.TIMP013Telco_RxSETTINGS.SETTINGS_RING_LEVEL = robj.TelcoConfig.RingerLevel;
                                        Telco.TIMP013Telco_RxSETTINGS.SETTINGS_RING_CAD_CUST = robj.TelcoConfig.RingCadence;
                                        Telco.TIMP013Telco_RxSETTINGS.SETTINGS_RING_ON_TIME = robj.TelcoConfig.RingOnTime;
                                        Telco.TIMP013Telco_RxSETTINGS.SETTINGS_RING_OFF_TIME = robj.TelcoConfig.RingOffTime;
                                        Telco.TIMP013Telco_RxSETTINGS.SETTINGS_COUNTRY_CODE = robj.TelcoConfig.CountryCode;
                                        Telco.TIMP013Telco_RxSETTINGS.SETTINGS_LOCAL_NUMBER = robj.TelcoConfig.LocalNumber;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return status;
        }

        /// <summary>
        /// Converts each telco transmit of one configuration, gives each transmit ID a global link
        /// number if it has none yet, and stores the list in E2RCommon._TelcoTxs under configName.
        /// Always returns true; a failing item only sets error.
        /// </summary>
        private bool ParseTelcoTransmits(string configName, CTelcoTransmit[] telcoTransmits, ref EErrorCodes error)
        {
            bool status = true;

            var telcoTxs = new List<CTIMP013Telco_Tx>();

            foreach (var telcoTransmit in telcoTransmits)
            {
                try
                {
                    var telcoTx = new CTIMP013Telco_Tx();
                    CopyRoomRToEPA(telcoTransmit, ref telcoTx);
                    telcoTxs.Add(telcoTx);
                    // The constant 4 in the key keeps telco transmit IDs apart from the IDs other
                    // parsers put in the same map under their own constants (15, 19, 7, 16, 6).
                    var key = new Tuple<ushort, uint>(4, telcoTx.ID);
                    if (!_GLinkAssignmentMapping.ContainsKey(key))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseTelcoTransmits", String.Format("adding glink {0} for {1}", _GLinkIndex, telcoTransmit.ChannelName));
                        // Post-increment: if _GLinkIndex is 12, this transmit gets 12 and the
                        // counter moves to 13, so numbers are handed out in parse order and never
                        // reused.
                        _GLinkAssignmentMapping.Add(key, _GLinkIndex++);
                    }
                    // An ID that already has a link number keeps it; only _Groups is still checked
                    // for the channel name.
                    if (!_Groups.ContainsKey(telcoTransmit.ChannelName))
                    {
                        var tmpObjects = new List<object>{ telcoTx };
                        _Groups.Add(telcoTransmit.ChannelName, tmpObjects);

                    }
                }
                catch (Exception exp)
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }
            if (telcoTxs.Count > 0)
            {
                E2RCommon._TelcoTxs.Add(configName, telcoTxs);
            }
            return status;
        }

        /// <summary>
        /// Stores every timed event in _Timers under its ID, with no conversion. Any exception from
        /// the add is caught per event, sets PartialConversionFailed, and the remaining events are
        /// still added; returns true.
        /// </summary>
        private bool ParseTimedEvents(CTimedEvent[] timedEvents, ref EErrorCodes error)
        {
            bool status = true;
            foreach (var timedEvent in timedEvents)
            {
                try
                {
                    _Timers.Add(timedEvent.ID, timedEvent);
                }
                catch (Exception exp)
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }
            return status;
        }

        /// <summary>
        /// Applies every device's properties to its box and virtual box, and dispatches to the
        /// Dante, VoIP/SFB and telco settings parsers by device type. Returns false if any device
        /// threw, and sets error to PartialConversionFailed. With no devices nothing changes and
        /// the result is true.
        /// </summary>
        private bool ParseTimpDeviceProps(ref EErrorCodes error)
        {
            bool status = true;
            // Guards the [0] access below; an empty device array would fail there.
            if (Kernel.TimpDevicePropObjs.Length > 0)
            {
                // The stack's virtual ID comes only from the first device, whatever the others
                // hold.
                _StackInfo.StackDevDISCOVERY.DISCOVERY_VIRTUAL_ID = Kernel.TimpDevicePropObjs[0].VirtualDID;
                foreach (var dev in Kernel.TimpDevicePropObjs)
                {
                    try
                    {
                        var type = dev.LocationID.IDNode[0].Type;
                        var objid = dev.LocationID.IDNode[0].ObjectID;
                        var leddev = GetBoxDev(objid);
                        // The box is read, filled and written back with SetBoxDev, so the
                        // converted values only take effect after the set call.
                        CopyRoomRToEPA(dev, ref leddev);
                        SetBoxDev(objid, leddev);
                        //Now we need to convert to the virtual box with the Virtual = TRUE flag
                        var vbox = GetVBoxDev(objid);
                        // The same device properties also fill the virtual box, which is read and
                        // written back the same way as the box above.
                        CopyDevToVBox(dev, ref vbox);
                        SetVBoxDev(objid, vbox);
                        if (IsDanteDevice((uint)dev.DeviceType))
                        {
                            GetDanteGlobalPortInformation(dev);
                        }
                        if (E2RCommon.IsVoipDevice((uint)dev.DeviceType))
                        {
                            // ParseVoipSettings and ParseSFBSettings have no try/catch, so an
                            // exception in either one reaches the catch of this loop and marks the
                            // whole device as failed.
                            status = ParseVoipSettings(dev);
                            status = ParseSFBSettings(dev);
                        }
                        // For telco devices this runs inside the per-device loop, so the telco
                        // receives already stored get this device's settings before the next
                        // device is handled.
                        if (IsTelcoDevice(dev.DeviceType))
                        {
                            status = ParseTelcoSettings(dev);
                        }
                    }
                    catch (Exception exp)
                    {
                        // The failing device's remaining steps are skipped, but later devices are
                        // still processed.
                        error = EErrorCodes.PartialConversionFailed;
                        status = false;
                    }
                }
            }
            return status;
        }

        /// <summary>
        /// Converts each USB receive of one configuration and stores the list in E2RCommon._UsbRxs
        /// under configName. Unlike the transmit parsers, it adds no link mapping. It always
        /// returns true, and failures only set error.
        /// </summary>
        private bool ParseUsbReceives(string configName, CUsbReceive[] usbReceives, ref EErrorCodes error)
        {
            bool status = true;

            var usbRxs = new List<CTIMP013USB_Rx>();

            foreach (var usbReceive in usbReceives)
            {
                try
                {
                    var usbRx = new CTIMP013USB_Rx();
                    CopyRoomRToEPA(usbReceive, ref usbRx);
                    usbRxs.Add(usbRx);
                    if (!_Groups.ContainsKey(usbReceive.ChannelName))
                    {
                        var tmpObjects = new List<object>{ usbRx };
                        _Groups.Add(usbReceive.ChannelName, tmpObjects);

                    }
                }
                catch (Exception exp)
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }
            if (usbRxs.Count > 0)
            {
                E2RCommon._UsbRxs.Add(configName, usbRxs);
            }
            return status;
        }

        /// <summary>
        /// Converts each USB expander receive, giving it an upstream channel number that is counted
        /// per device. The device ID, the expander serial number and the sepn value are resolved
        /// from the item's LocationID and written into the object before the remaining fields are
        /// copied. The list is stored in E2RCommon._UsbExpRxs under configName, and the method
        /// always returns true.
        /// </summary>
        private bool ParseUsbReceiveExps(string configName, CUsbReceiveExp[] usbReceives, ref EErrorCodes error)
        {
            bool status = true;

            var usbRxs = new List<CTIMP013USB_Exp_Rx>();

            foreach (var usbReceive in usbReceives)
            {
                try
                {
                    var usbRx = new CTIMP013USB_Exp_Rx();
                    // The device ID comes from the first LocationID node; it picks which
                    // per-device counter in _PlinkUpIndex supplies the channel number.
                    var fwdid = EPPT2RoomRCommon.GetFwDidFromModelID(usbReceive.LocationID.IDNode[0].ObjectID, Kernel);
                    var serialNumber = E2RCommon.GetSerialNumberFromParent(usbReceive.LocationID, Kernel);
                    var sepn = E2RCommon.GetSepnFromVTable(usbReceive.LocationID, serialNumber, Kernel, VTable);
                    // The key is the triple (device ID, 29, sepn), so the same sepn on two devices
                    // gets two separate channel numbers.
                    var key = new Tuple<uint, ushort, ushort>(fwdid, 29, sepn);
                    if (!_PLinkUpMapping.ContainsKey(key))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseUsbReceiveExps",
                            String.Format("adding plink up {0} with value {1} for {2}", key, _PlinkUpIndex[fwdid],
                                usbReceive.ChannelName));
                        // Each device has its own counter: if _PlinkUpIndex[fwdid] is 3, this
                        // expander receive gets 3 and that device's counter moves to 4, while
                        // other devices' counters stay as they are.
                        _PLinkUpMapping.Add(key, _PlinkUpIndex[fwdid]++);
                    }
                    // The object's ID is the sepn value, not anything taken from the source item.
                    usbRx.ID = sepn;
                    usbRx.TIMP013USB_Exp_RxEXP.TIMP013USB_Exp_RxEXP_EXP_SN = serialNumber;
                    // The channel number is read back from the map, so a key that already existed
                    // reuses the number it was given before.
                    usbRx.TIMP013USB_Exp_RxINPUT_CHANNEL.TIMP013USB_Exp_RxINPUT_CHANNEL_INPUT_CHANNEL_NUMBER =
                        MyConvert.ToByte(_PLinkUpMapping[key]);
                    CopyRoomRToEPA(usbReceive, ref usbRx, false, serialNumber);

                    usbRxs.Add(usbRx);

                    if (!_Groups.ContainsKey(usbReceive.ChannelName))
                    {
                        var tmpObjects = new List<object>{ usbRx };
                        _Groups.Add(usbReceive.ChannelName, tmpObjects);

                    }
                }
                catch (Exception exp)
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }
            if (usbRxs.Count > 0)
            {
                E2RCommon._UsbExpRxs.Add(configName, usbRxs);
            }
            return status;
        }

        /// <summary>
        /// Converts each USB transmit of one configuration, gives each ID a global link number
        /// under the constant 15 if it has none yet, and stores the list in E2RCommon._UsbTxs under
        /// configName. Always returns true; a failing item only sets error.
        /// </summary>
        private bool ParseUsbTransmits(string configName, CUsbTransmit[] usbTransmits, ref EErrorCodes error)
        {
            bool status = true;

            var usbTxs = new List<CTIMP013USB_Tx>();

            foreach (var usbTransmit in usbTransmits)
            {
                try
                {
                    var usbTx = new CTIMP013USB_Tx();
                    CopyRoomRToEPA(usbTransmit, ref usbTx);
                    usbTxs.Add(usbTx);
                    var key = new Tuple<ushort, uint>(15, usbTx.ID);
                    if (!_GLinkAssignmentMapping.ContainsKey(key))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseUsbTransmits", String.Format("adding glink {0} for {1}", _GLinkIndex, usbTransmit.ChannelName));
                        _GLinkAssignmentMapping.Add(key, _GLinkIndex++);
                    }
                    if (!_Groups.ContainsKey(usbTransmit.ChannelName))
                    {
                        var tmpObjects = new List<object>{ usbTx };
                        _Groups.Add(usbTransmit.ChannelName, tmpObjects);

                    }
                }
                catch (Exception exp)
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }
            if (usbTxs.Count > 0)
            {
                E2RCommon._UsbTxs.Add(configName, usbTxs);
            }
            return status;
        }

        /// <summary>
        /// Converts each USB expander transmit. It gives the transmit a downstream channel number
        /// from the per-device counter in _PlinkDownIndex, then a global link number keyed on the
        /// system numbering of that channel. The list is stored in E2RCommon._UsbExpTxs under
        /// configName. Always returns true; a failing item only sets error.
        /// </summary>
        private bool ParseUsbTransmitExps(string configName, CUsbTransmitExp[] usbTransmits, ref EErrorCodes error)
        {
            bool status = true;

            var usbTxs = new List<CTIMP013USB_Exp_Tx>();

            foreach (var usbTransmit in usbTransmits)
            {
                try
                {
                    var usbTx = new CTIMP013USB_Exp_Tx();
                    var fwdid = EPPT2RoomRCommon.GetFwDidFromModelID(usbTransmit.LocationID.IDNode[0].ObjectID, Kernel);
                    var serialNumber = E2RCommon.GetSerialNumberFromParent(usbTransmit.LocationID, Kernel);
                    var sepn = E2RCommon.GetSepnFromVTable(usbTransmit.LocationID, serialNumber, Kernel, VTable);
                    var key = new Tuple<uint, ushort, ushort>(fwdid, 30, sepn);
                    if (!_PLinkDownMapping.ContainsKey(key))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseUsbTransmitExps",
                            String.Format("adding plink down {0} with value {1} for {2}", key, _PlinkDownIndex[fwdid],
                                usbTransmit.ChannelName));
                        _PLinkDownMapping.Add(key, _PlinkDownIndex[fwdid]++);
                    }
                    usbTx.ID = sepn;
                    usbTx.TIMP013USB_Exp_TxEXP.TIMP013USB_Exp_TxEXP_EXP_SN = serialNumber;
                    usbTx.TIMP013USB_Exp_TxOUTPUT_CHANNEL.TIMP013USB_Exp_TxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER = MyConvert.ToByte(_PLinkDownMapping[key]);
                    CopyRoomRToEPA(usbTransmit, ref usbTx, false, serialNumber);

                    usbTxs.Add(usbTx);

                    // The global key is built from the downstream channel number just assigned, so
                    // the per-device mapping must happen first; a new transmit uses up one
                    // downstream number and one global link number.
                    var gkey = new Tuple<ushort, uint>(19, MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(fwdid, (ushort)_PLinkDownMapping[key])));
                    if (!_GLinkAssignmentMapping.ContainsKey(gkey))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseUsbTransmitExps",
                            String.Format("adding glink {0} for {1}", _GLinkIndex, usbTransmit.ChannelName));
                        // Post-increment as in the other parsers: the current _GLinkIndex goes to
                        // this key and the shared counter moves up by one.
                        _GLinkAssignmentMapping.Add(gkey, _GLinkIndex++);
                    }
                    if (!_Groups.ContainsKey(usbTransmit.ChannelName))
                    {
                        var tmpObjects = new List<object>{ usbTx };
                        _Groups.Add(usbTransmit.ChannelName, tmpObjects);

                    }
                }
                catch (Exception exp)
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }
            if (usbTxs.Count > 0)
            {
                E2RCommon._UsbExpTxs.Add(configName, usbTxs);
            }
            return status;
        }

        /// <summary>
        /// Converts every virtual reference and stores the list under the fixed key "VirtualRefs"
        /// instead of a configuration name. Each reference is registered in _Groups by its Name,
        /// not by a channel name. Always returns true; a failing item only sets error.
        /// </summary>
        private bool ParseVirtualReferences(CVirtualReference[] virtualReferences, ref EErrorCodes error)
        {
            bool status = true;

            var virtuals = new List<CTIMP013Virtual_Reference>();

            foreach (var virtReference in virtualReferences)
            {
                try
                {
                    var virtualRef = new CTIMP013Virtual_Reference();
                    CopyRoomRToEPA(virtReference, ref virtualRef);
                    virtuals.Add(virtualRef);
                    // A virtual reference needs two global link entries, one under constant 7 and
                    // one under constant 16, for the same ID.
                    var key = new Tuple<ushort, uint>(7, virtualRef.ID);
                    if (!_GLinkAssignmentMapping.ContainsKey(key))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseVirtualReferences", String.Format("adding glink {0} for {1}", _GLinkIndex, virtReference.Name));
                        _GLinkAssignmentMapping.Add(key, _GLinkIndex++);
                    }
                    // Reusing key here takes the second slot: with _GLinkIndex at 20 and neither
                    // key present, (7, ID) gets 20, (16, ID) gets 21 and the counter ends at 22.
                    key = new Tuple<ushort, uint>(16, virtualRef.ID);
                    if (!_GLinkAssignmentMapping.ContainsKey(key))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseVirtualReferences", String.Format("adding glink {0} for {1}", _GLinkIndex, virtReference.Name));
                        _GLinkAssignmentMapping.Add(key, _GLinkIndex++);
                    }
                    if (!_Groups.ContainsKey(virtReference.Name))
                    {
                        var tmpObjects = new List<object>{ virtualRef };
                        _Groups.Add(virtReference.Name, tmpObjects);

                    }
                }
                catch (Exception exp)
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }
            if (virtuals.Count > 0)
            {
                // Because the key is fixed, every call writes to the same entry of _VirtualRefs.
                E2RCommon._VirtualRefs.Add("VirtualRefs", virtuals);
            }
            return status;
        }

        /// <summary>
        /// Converts each VoIP receive of one configuration. The result is stored in
        /// E2RCommon._VoipRxs under configName, or appended when that configuration already has a
        /// list, so repeated calls for one configuration add up. Always returns true; a failing
        /// item only sets error.
        /// </summary>
        private bool ParseVoipReceives(string configName, CVoipReceive[] VoipReceives, ref EErrorCodes error)
        {
            bool status = true;

            var VoipRxs = new List<CTIMP014VoIP_Rx>();

            foreach (var VoipReceive in VoipReceives)
            {
                try
                {
                    var VoipRx = new CTIMP014VoIP_Rx();
                    CopyRoomRToEPA(VoipReceive, ref VoipRx);
                    VoipRxs.Add(VoipRx);
                    if (!_Groups.ContainsKey(VoipReceive.ChannelName))
                    {
                        var tmpObjects = new List<object>{ VoipRx };
                        _Groups.Add(VoipReceive.ChannelName, tmpObjects);

                    }
                }
                catch (Exception exp)
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }
            if (VoipRxs.Count > 0)
            {
                // Without this check, a second call for the same configName would try to add a
                // second entry instead of extending the first list.
                if (!E2RCommon._VoipRxs.ContainsKey(configName))
                {
                    E2RCommon._VoipRxs.Add(configName, VoipRxs);
                }
                else
                {
                    foreach (var r in VoipRxs)
                    {
                        E2RCommon._VoipRxs[configName].Add(r);
                    }
                }
            }
            return status;
        }

        /// <summary>
        /// Converts one device's VoIP base and its phones into settings and user-agent objects and
        /// files them under a key built from the device's location. It has no try/catch, so an
        /// exception goes to ParseTimpDeviceProps and leaves the later registrations undone.
        /// Returns true.
        /// </summary>
        private bool ParseVoipSettings(CTimpDeviceProps dev)
        {
            bool status = true;
            var v = new CVoipSettings();
            var vu = new List<CTIMP014User_Agent>();
                CopyRoomRToEPA(dev.VoipBase, ref v, dev.VoipSipLogEnable);

                foreach (var VoipPhone in dev.VoipBase.VoipPhone)
                {
                    var vua = new CTIMP014User_Agent();
                    CopyRoomRToEPA(VoipPhone, ref vua);
                    vu.Add(vua);
                    if (vua.ID != 0)  // don't track virtual userAgents
                    {
                        List<object> tmpObjects = new List<object>{ vua };
                        if (!_Groups.ContainsKey(vua.RmrLabel))
                        {
                            _Groups.Add(vua.RmrLabel, tmpObjects);
                        }
                    }
                }
                // The key puts the node Type in the upper 16 bits and the ObjectID in the lower
                // bits: Type 2 and ObjectID 5 give 0x00020005 (131077). Keys stay distinct only
                // while ObjectID fits in 16 bits.
                var key = (uint)dev.LocationID.IDNode[0].Type << 16 | (uint)dev.LocationID.IDNode[0].ObjectID;
                _VoipBases.Add(key, dev.VoipBase);
                _VoipSettings.Add(key, v);
                // The user-agent list is filed by device name, and it includes the agents with ID
                // 0 that were left out of _Groups.
                E2RCommon._UserAgents.Add(dev.Name, vu);
            return status;
        }

        /// <summary>
        /// Does the same as ParseVoipSettings for the device's SFB base and phones, with the same
        /// location key. Every SFB user agent goes into _Groups by its RmrLabel, with no ID filter;
        /// only the first agent for each label is kept. No try/catch, so failures go to the caller;
        /// returns true.
        /// </summary>
        private bool ParseSFBSettings(CTimpDeviceProps dev)
        {
            bool status = true;
            var v = new CSFBSettings();
            var vu = new List<CTIMP014SFB_User_Agent>();
            CopyRoomRToEPA(dev.VoipSkypeBase, ref v);

            foreach (var VoipPhone in dev.VoipSkypeBase.VoipSkypePhone)
            {
                var vua = new CTIMP014SFB_User_Agent();
                CopyRoomRToEPA(VoipPhone, ref vua);
                vu.Add(vua);
                // The group list is built before the check, but it is only stored when the label
                // is new.
                List<object> tmpObjects = new List<object>{ vua };
                if (!_Groups.ContainsKey(vua.RmrLabel))
                {
                    _Groups.Add(vua.RmrLabel, tmpObjects);
                }
            }
            // Same Type/ObjectID packing as in ParseVoipSettings, so a device's VoIP and SFB
            // entries share one key value in their separate maps.
            var key = (uint)dev.LocationID.IDNode[0].Type << 16 | (uint)dev.LocationID.IDNode[0].ObjectID;
            _SkypeVoipBases.Add(key, dev.VoipSkypeBase);
            _SkypeVoipSettings.Add(key, v);
            E2RCommon._SkypeUserAgents.Add(dev.Name, vu);
            return status;
        }

        /// <summary>
        /// Converts each VoIP transmit of one configuration and gives each ID a global link number
        /// under constant 6 if it has none yet. The list is stored in E2RCommon._VoipTxs under
        /// configName, or appended to an existing list for that configuration. Always returns true;
        /// a failing item only sets error.
        /// </summary>
        private bool ParseVoipTransmits(string configName, CVoipTransmit[] VoipTransmits, ref EErrorCodes error)
        {
            bool status = true;

            var VoipTxs = new List<CTIMP014VoIP_Tx>();

            foreach (var VoipTransmit in VoipTransmits)
            {
                try
                {
                    var VoipTx = new CTIMP014VoIP_Tx();
                    CopyRoomRToEPA(VoipTransmit, ref VoipTx);
                    VoipTxs.Add(VoipTx);
                    // As in the other transmit parsers, the constant keeps these IDs apart from
                    // other kinds in the shared map, and an ID that already has a link number
                    // keeps it.
                    var key = new Tuple<ushort, uint>(6, VoipTx.ID);
                    if (!_GLinkAssignmentMapping.ContainsKey(key))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseVoipTransmits", String.Format("adding glink {0} for {1}", _GLinkIndex, VoipTransmit.ChannelName));
                        _GLinkAssignmentMapping.Add(key, _GLinkIndex++);
                    }
                    if (!_Groups.ContainsKey(VoipTransmit.ChannelName))
                    {
                        var tmpObjects = new List<object>{ VoipTx };
                        _Groups.Add(VoipTransmit.ChannelName, tmpObjects);

                    }
                }
                catch (Exception exp)
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }
            if (VoipTxs.Count > 0)
            {
                // Same append rule as in ParseVoipReceives: an existing list for configName is
                // extended instead of replaced.
                if (!E2RCommon._VoipTxs.ContainsKey(configName))
                {
                    E2RCommon._VoipTxs.Add(configName, VoipTxs);
                }
                else
                {
                    foreach (var r in VoipTxs)
                    {
                        E2RCommon._VoipTxs[configName].Add(r);
                    }
                }
            }
            return status;
        }
    }
}

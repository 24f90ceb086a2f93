/*
 * Converts device and channel records from Kernel into CHUD001 and CTIMP013 export objects and
 * files them in shared collections for later linking. Each channel method resolves fwDid, serial
 * number and sepn, then takes physical channel numbers from per-fwDid counters and glink numbers
 * from one shared counter, so the numbers depend on the order in which the methods run. Each
 * converted object is also put in _Groups under its device name or channel name. Per-configuration
 * lists go into E2RCommon dictionaries and replace any earlier entry for that configuration. A
 * failing item sets error to PartialConversionFailed and the remaining items are still converted.
 * ParseBluetoothTransmits must run before ParseBluetoothDeviceProps, and
 * ParseCTBeamFormingMicrophones must run before the BeamForm2 methods.
 */
using static ObroNia.EPAT2RoomR;
using EvveTor;
using Slf;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObroNia
{
    public partial class RoomRConverter
    {
        /// <summary>
        /// Converts each Bluetooth device, then links the converted devices to the transmit lists
        /// already in E2RCommon._BluetoothTxs and files them in E2RCommon._BluetoothExps under the
        /// same keys. Returns true; per-device failures show only through error.
        /// </summary>
        private bool ParseBluetoothDeviceProps(CBluetoothDeviceProps[] deviceProps, ref EErrorCodes error)
        {
            bool rc = true;
            List<CHUD001Bluetooth_Exp> xmlObjs = new List<CHUD001Bluetooth_Exp>();

            foreach (CBluetoothDeviceProps bdev in deviceProps)
            {
                try
                {
                    string serialNumber = bdev.SerialNumber;
                    ushort sepn = E2RCommon.GetSepnFromVTable(bdev.LocationID, serialNumber, Kernel, VTable);
                    CHUD001Bluetooth_Exp epatimpObj = new CHUD001Bluetooth_Exp() { ID = sepn };
                    epatimpObj.HUD001Bluetooth_ExpEXP.HUD001Bluetooth_ExpEXP_EXP_SN = serialNumber;
                    // CopyRoomRToEPA fills the remaining fields from the device. The ref lets it
                    // hand back a different object, and the variable's value after the call is the
                    // one that gets stored.
                    CopyRoomRToEPA(bdev, ref epatimpObj, serialNumber);
                    xmlObjs.Add(epatimpObj);

                    List<object> objs = new List<object>() { epatimpObj };
                    // Only the first object for a given name is registered in _Groups. A later
                    // device with the same name stays in xmlObjs but gets no group entry.
                    if (!_Groups.ContainsKey(bdev.Name))
                    {
                        _Groups.Add(bdev.Name, objs);
                    }
                }
                catch
                {
                    // The failing device is skipped and the loop goes on to the next device, so
                    // the run reports a partial conversion rather than stopping.
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            // The linking pass is outside the try. An exception here, for example from a
            // LocationID with fewer than two IDNode entries, is not turned into
            // PartialConversionFailed and reaches the caller.
            if (xmlObjs.Count > 0)
            {
                foreach (CBluetoothDeviceProps bdev in deviceProps)
                {
                    foreach (CPhysicalRoom room in Kernel.PhysicalRooms)
                    {
                        foreach (CSubroom subroom in room.Subrooms)
                        {
                            foreach (CAudioConfiguration config in subroom.AudioConfigurations)
                            {
                                foreach (CBluetoothTransmit transmit in config.BluetoothTransmits)
                                {
                                    // A transmit belongs to this device when the first two nodes
                                    // of their LocationIDs are equal. Any deeper nodes are not
                                    // compared.
                                    if (transmit.LocationID.IDNode[0].Equals(bdev.LocationID.IDNode[0]) && transmit.LocationID.IDNode[1].Equals(bdev.LocationID.IDNode[1]))
                                    {

                                        // E2RCommon._BluetoothTxs is filled by
                                        // ParseBluetoothTransmits and keyed by configuration name.
                                        // If that method has not run, this loop finds nothing and
                                        // no device is linked.
                                        foreach (KeyValuePair<string, List<CHUD001Bluetooth_Exp_Tx>> keyPair in E2RCommon._BluetoothTxs)
                                        {
                                            foreach (CHUD001Bluetooth_Exp_Tx gpio in keyPair.Value)
                                            {
                                                // ParseBluetoothTransmits sets each Tx object's
                                                // RmrLabel to the transmit's ChannelName, which is
                                                // what makes this comparison work.
                                                if (gpio.RmrLabel == transmit.ChannelName)
                                                {
                                                    foreach (CHUD001Bluetooth_Exp device in xmlObjs)
                                                    {
                                                        // The converted device's RmrLabel is compared with
                                                        // the device Name. That label is set by
                                                        // CopyRoomRToEPA, not by this method.
                                                        if (device.RmrLabel == bdev.Name)
                                                        {
                                                            // Each key's device list is created on first use.
                                                            // The Contains check keeps a device from being added
                                                            // twice when several transmits or Tx objects lead
                                                            // back to it.
                                                            if (!E2RCommon._BluetoothExps.ContainsKey(keyPair.Key))
                                                            {
                                                                E2RCommon._BluetoothExps.Add(keyPair.Key, new List<CHUD001Bluetooth_Exp>());
                                                            }

                                                            if (!E2RCommon._BluetoothExps[keyPair.Key].Contains(device))
                                                            {
                                                                E2RCommon._BluetoothExps[keyPair.Key].Add(device);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return rc;
        }
        /// <summary>
        /// Converts each Bluetooth receive of one audio configuration, gives it input and output
        /// channel numbers and a glink number, and stores the list in E2RCommon._BluetoothRxs under
        /// configName.
        /// </summary>
        private bool ParseBluetoothReceives(string configName, CBluetoothReceive[] robjs, ref EErrorCodes error)
        {
            bool rc = true;
            List<CHUD001Bluetooth_Exp_Rx> xmlObjs = new List<CHUD001Bluetooth_Exp_Rx>();

            foreach (CBluetoothReceive ro in robjs)
            {
                try
                {
                    // fwDid comes from the model of the first LocationID node and selects the
                    // counters in _PlinkUpIndex and _PlinkDownIndex. If fwDid is missing from
                    // those counters, the lookup throws inside the try and the receive is skipped.
                    uint fwDid = EPPT2RoomRCommon.GetFwDidFromModelID(ro.LocationID.IDNode[0].ObjectID, Kernel);
                    string serialNumber = E2RCommon.GetSerialNumberFromParent(ro.LocationID, Kernel);
                    ushort sepn = E2RCommon.GetSepnFromVTable(ro.LocationID, serialNumber, Kernel, VTable);

                    // Each key combines fwDid, the GpioIn connection type and sepn, so receives
                    // with the same fwDid and sepn share one channel number.
                    Tuple<uint, ushort, ushort> plinkupTuple = new Tuple<uint, ushort, ushort>(fwDid, (ushort)EvveTor.CTIMP013GPIO_Exp_Rx.Constants.PhysicalConnectionTypes.GpioIn, sepn);
                    Tuple<uint, ushort, ushort> plinkDownTuple = new Tuple<uint, ushort, ushort>(fwDid, (ushort)EvveTor.CTIMP013GPIO_Exp_Rx.Constants.PhysicalConnectionTypes.GpioIn, sepn);

                    // A new key takes the current counter for its fwDid and then advances it. For
                    // example, with _PlinkUpIndex[fwDid] at 3 the key gets 3 and the counter
                    // becomes 4; a later receive with the same key reuses 3.
                    if (!_PLinkUpMapping.ContainsKey(plinkupTuple))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseBluetoothReceives", String.Format("adding plink up {0} with value {1} for {2}", plinkupTuple, _PlinkUpIndex[fwDid], ro.ChannelName), Slf.LogLevel.Debug);
                        _PLinkUpMapping.Add(plinkupTuple, _PlinkUpIndex[fwDid]++);
                    }
                    // The down mapping uses its own counter in the same way, so the up and down
                    // numbers for one receive can differ.
                    if (!_PLinkDownMapping.ContainsKey(plinkDownTuple))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseBluetoothReceives", String.Format("adding plink down {0} with value {1} for {2}", plinkDownTuple, _PlinkDownIndex[fwDid], ro.ChannelName), Slf.LogLevel.Debug);
                        _PLinkDownMapping.Add(plinkDownTuple, _PlinkDownIndex[fwDid]++);
                    }

                    CHUD001Bluetooth_Exp_Rx epaObj = new CHUD001Bluetooth_Exp_Rx() { ID = sepn };
                    // Both mapped numbers are narrowed to a byte by MyConvert.ToByte before they
                    // go into the channel fields.
                    epaObj.HUD001Bluetooth_Exp_RxINPUT_CHANNEL.HUD001Bluetooth_Exp_RxINPUT_CHANNEL_INPUT_CHANNEL_NUMBER = MyConvert.ToByte(_PLinkUpMapping[plinkupTuple]);
                    epaObj.HUD001Bluetooth_Exp_RxOUTPUT_CHANNEL.HUD001Bluetooth_Exp_RxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER = MyConvert.ToByte(_PLinkDownMapping[plinkDownTuple]);
                    CopyRoomRToEPA(ro, ref epaObj, serialNumber);
                    xmlObjs.Add(epaObj);

                    // The glink key pairs the Audio glink type with the system number that
                    // GetSystemNumbering derives from fwDid and the output channel number. A key
                    // seen for the first time takes _GLinkIndex, which is one counter shared by
                    // every fwDid and by every Parse method here.
                    Tuple<ushort, uint> glinkTuple = new Tuple<ushort, uint>((ushort)EvveTor.CHUD001Bluetooth_Exp_Rx.Constants.GlinkTypes.Audio, MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(fwDid, _PLinkDownMapping[plinkDownTuple])));
                    if (!_GLinkAssignmentMapping.ContainsKey(glinkTuple))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseBluetoothReceives", String.Format("adding glink {0} for {1}", _GLinkIndex, ro.ChannelName), Slf.LogLevel.Debug);
                        _GLinkAssignmentMapping.Add(glinkTuple, _GLinkIndex++);
                    }

                    // Add to groups for RMR linkages
                    List<object> dests = new List<object> { epaObj };
                    // The first object registered under a channel name keeps that _Groups entry; a
                    // later receive with the same ChannelName is not added.
                    if (!_Groups.ContainsKey(ro.ChannelName))
                    {
                        _Groups.Add(ro.ChannelName, dests);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            if (xmlObjs.Count > 0)
            {
                // The new list replaces any earlier entry for configName. When no receive
                // converted, an existing entry is left unchanged.
                if (E2RCommon._BluetoothRxs.ContainsKey(configName))
                {
                    E2RCommon._BluetoothRxs.Remove(configName);
                }
                E2RCommon._BluetoothRxs.Add(configName, xmlObjs);
            }

            return rc;
        }
        /// <summary>
        /// Converts each Bluetooth transmit of one audio configuration into a Tx object with an
        /// output channel number and a glink number. The objects are stored in
        /// E2RCommon._BluetoothTxs under configName, where ParseBluetoothDeviceProps later looks
        /// them up.
        /// </summary>
        private bool ParseBluetoothTransmits(string configName, CBluetoothTransmit[] robjs, ref EErrorCodes error)
        {
            bool rc = true;
            List<CHUD001Bluetooth_Exp_Tx> xmlObjs = new List<CHUD001Bluetooth_Exp_Tx>();

            foreach (CBluetoothTransmit ro in robjs)
            {
                try
                {
                    uint fwDid = EPPT2RoomRCommon.GetFwDidFromModelID(ro.LocationID.IDNode[0].ObjectID, Kernel);
                    string serialNumber = E2RCommon.GetSerialNumberFromParent(ro.LocationID, Kernel);
                    ushort sepn = E2RCommon.GetSepnFromVTable(ro.LocationID, serialNumber, Kernel, VTable);

                    // Only a down mapping is needed. The GpioOut type keeps these keys apart from
                    // GpioIn keys with the same fwDid and sepn, but both draw from
                    // _PlinkDownIndex[fwDid]; for example, a receive that took 0 leaves 1 for the
                    // next new transmit key.
                    Tuple<uint, ushort, ushort> plinkTuple = new Tuple<uint, ushort, ushort>(fwDid, (ushort)EvveTor.CHUD001Bluetooth_Exp_Tx.Constants.PhysicalConnectionTypes.GpioOut, sepn);

                    if (!_PLinkDownMapping.ContainsKey(plinkTuple))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseBluetoothTransmits", String.Format("adding plink down {0} with value {1} for {2}", plinkTuple, _PlinkDownIndex[fwDid], ro.ChannelName), Slf.LogLevel.Debug);
                         _PLinkDownMapping.Add(plinkTuple, _PlinkDownIndex[fwDid]++);
                    }

                    // RmrLabel is set to ChannelName here so that the label matching in
                    // ParseBluetoothDeviceProps can find this object.
                    CHUD001Bluetooth_Exp_Tx epaObj = new CHUD001Bluetooth_Exp_Tx() { ID = sepn, RmrLabel = ro.ChannelName };

                    CopyRoomRToEPA(ro, ref epaObj, serialNumber);
                    // This is assigned after CopyRoomRToEPA, so this channel number is the value
                    // left on the object.
                    epaObj.HUD001Bluetooth_Exp_TxOUTPUT_CHANNEL.HUD001Bluetooth_Exp_TxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER = MyConvert.ToByte(_PLinkDownMapping[plinkTuple]);

                    xmlObjs.Add(epaObj);

                    Tuple<ushort, uint> glinkTuple = new Tuple<ushort, uint>((ushort)EvveTor.CHUD001Bluetooth_Exp_Tx.Constants.GlinkTypes.Audio, MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(fwDid, _PLinkDownMapping[plinkTuple])));
                    if (!_GLinkAssignmentMapping.ContainsKey(glinkTuple))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseBluetoothTransmits", String.Format("adding glink {0} for {1}", _GLinkIndex, ro.ChannelName), Slf.LogLevel.Debug);
                        _GLinkAssignmentMapping.Add(glinkTuple, _GLinkIndex++);
                    }

                    // Add to groups for RMR linkages
                    List<object> dests = new List<object> { epaObj };
                    if (!_Groups.ContainsKey(ro.ChannelName))
                    {
                        _Groups.Add(ro.ChannelName, dests);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }


            if (xmlObjs.Count > 0)
            {
                // The new list replaces any earlier entry for configName. When no transmit
                // converted, an existing entry is left unchanged.
                if (E2RCommon._BluetoothTxs.ContainsKey(configName)) {
                    E2RCommon._BluetoothTxs.Remove(configName);
                }
                E2RCommon._BluetoothTxs.Add(configName, xmlObjs);
            }

            return rc;
        }
        /// <summary>
        /// Returns true without reading or changing any state.
        /// </summary>
        private bool ParseCommands()
        {

            return true;
        }
        /// <summary>
        /// Builds one _Groups entry per component group. The entry holds the room channels named by
        /// the group's member IDs, in member order. Returns true; failures show only through error.
        /// </summary>
        private bool ParseComponentGroups(CPhysicalRoom room, CComponentGroup[] componentGroups, ref EErrorCodes error)
        {
            foreach (CComponentGroup componentGroup in componentGroups)
            {
                try
                {
                    List<object> group = new List<object>();
                    string key = componentGroup.Name;

                    RmrProtocol_V10.Constants.EDataType dataType;
                    // The group's routable type picks the data type that is used to look up every
                    // member in the room.
                    dataType = E2RCommon.ConvertRoutableTypeToEObject(componentGroup.RoutableComponentGrpType);
                    foreach (CIDList objId in componentGroup.MemberIDs)
                    {
                        object o = GetChannelFromRoom(room, dataType, objId.ID);
                        group.Add(o);
                    }
                    // This Add has no ContainsKey check. A name already in _Groups throws, the
                    // exception is caught below, and the whole group is dropped with
                    // PartialConversionFailed; the same happens when any member lookup throws.
                    _Groups.Add(key, group);
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }
            return true;
        }
        /// <summary>
        /// Returns true without reading or changing any state.
        /// </summary>
        private bool ParseControllers()
        {

            return true;
        }

        /// <summary>
        /// Converts each CP2 GPIO expander and registers it in _Groups by name. It then lists every
        /// matching converted expander under each audio configuration name in
        /// E2RCommon._GPIODevices.
        /// </summary>
        private bool ParseCP2GPIOExpanderDevicePropsArray(CCP2GPIOExpanderDeviceProps[] cP2GPIOExpanderDevicePropsArray, ref EErrorCodes error)
        {
            bool rc = true;
            List<CTIMP013GPIO_Exp> xmlObjs = new List<CTIMP013GPIO_Exp>();

            foreach (CCP2GPIOExpanderDeviceProps gpio in cP2GPIOExpanderDevicePropsArray)
            {
                try
                {
                    string serialNumber = gpio.SerialNumber;
                    ushort sepn = E2RCommon.GetSepnFromVTable(gpio.LocationID, serialNumber, Kernel, VTable);
                    CTIMP013GPIO_Exp epatimpObj = new CTIMP013GPIO_Exp() { ID = sepn };
                    epatimpObj.TIMP013GPIO_ExpEXP.TIMP013GPIO_ExpEXP_EXP_SN = serialNumber;
                    // Both the EXP and the UNIT serial fields are set to the expander's own serial
                    // number.
                    epatimpObj.TIMP013GPIO_ExpUNIT.TIMP013GPIO_ExpUNIT_UNIT_SN = serialNumber;
                    CopyRoomRToEPA(gpio, ref epatimpObj, false);
                    xmlObjs.Add(epatimpObj);

                    List<object> objs = new List<object>() { epatimpObj };
                    if (!_Groups.ContainsKey(gpio.Name))
                    {
                        // As in the other methods, the first expander registered under a name
                        // keeps the _Groups entry.
                        _Groups.Add(gpio.Name, objs);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            if (xmlObjs.Count > 0)
            {
                foreach (CCP2GPIOExpanderDeviceProps gpio in cP2GPIOExpanderDevicePropsArray)
                {
                    foreach (CPhysicalRoom room in Kernel.PhysicalRooms)
                    {
                        foreach (CSubroom subroom in room.Subrooms)
                        {
                            foreach (CAudioConfiguration config in subroom.AudioConfigurations)
                            {
                                // The matching does not depend on the room, subroom or
                                // configuration. Each expander whose RmrLabel equals a device name
                                // is therefore added under every audio configuration name in the
                                // kernel, and Contains stops the repeated outer passes from adding
                                // it twice.
                                foreach (CTIMP013GPIO_Exp gpioExp in xmlObjs)
                                {
                                    if (gpioExp.RmrLabel == gpio.Name)
                                    {
                                        if (!E2RCommon._GPIODevices.ContainsKey(config.Name))
                                        {
                                            E2RCommon._GPIODevices.Add(config.Name, new List<CTIMP013GPIO_Exp>());
                                        }

                                        if (!E2RCommon._GPIODevices[config.Name].Contains(gpioExp))
                                        {
                                            E2RCommon._GPIODevices[config.Name].Add(gpioExp);
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }

            return rc;
        }

        /// <summary>
        /// Follows the same steps as the GPIO expander method for USB expanders and fills
        /// E2RCommon._USBDevices. Only the EXP serial is set before CopyRoomRToEPA, which here also
        /// receives the serial number.
        /// </summary>
        private bool ParseCP2USBExpanderDevicePropsArray(CCP2USBExpanderDeviceProps[] cP2USBExpanderDevicePropsArray, ref EErrorCodes error)
        {
            bool rc = true;
            List<CTIMP013USB_Exp> xmlObjs = new List<CTIMP013USB_Exp>();

            foreach (CCP2USBExpanderDeviceProps gpio in cP2USBExpanderDevicePropsArray)
            {
                try
                {
                    string serialNumber = gpio.SerialNumber;
                    ushort sepn = E2RCommon.GetSepnFromVTable(gpio.LocationID, serialNumber, Kernel, VTable);
                    CTIMP013USB_Exp epatimpObj = new CTIMP013USB_Exp() { ID = sepn };
                    epatimpObj.TIMP013USB_ExpEXP.TIMP013USB_ExpEXP_EXP_SN = serialNumber;
                    CopyRoomRToEPA(gpio, ref epatimpObj, false, serialNumber);
                    xmlObjs.Add(epatimpObj);

                    List<object> objs = new List<object>() { epatimpObj };
                    if (!_Groups.ContainsKey(gpio.Name))
                    {
                        _Groups.Add(gpio.Name, objs);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            if (xmlObjs.Count > 0)
            {
                foreach (CCP2USBExpanderDeviceProps gpio in cP2USBExpanderDevicePropsArray)
                {
                    foreach (CPhysicalRoom room in Kernel.PhysicalRooms)
                    {
                        foreach (CSubroom subroom in room.Subrooms)
                        {
                            foreach (CAudioConfiguration config in subroom.AudioConfigurations)
                            {
                                // Every converted USB expander whose RmrLabel matches the current
                                // device name is listed under each audio configuration name,
                                // created on first use.
                                foreach (CTIMP013USB_Exp usbExp in xmlObjs)
                                {
                                    if (usbExp.RmrLabel == gpio.Name)
                                    {
                                        if (!E2RCommon._USBDevices.ContainsKey(config.Name))
                                        {
                                            E2RCommon._USBDevices.Add(config.Name, new List<CTIMP013USB_Exp>());
                                        }

                                        if (!E2RCommon._USBDevices[config.Name].Contains(usbExp))
                                        {
                                            E2RCommon._USBDevices[config.Name].Add(usbExp);
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }

            return rc;
        }

        /// <summary>
        /// Applies each BeamForm2 device's LocateTimeout to the microphones already in
        /// E2RCommon._CTBeamFormingMicrophones whose level label equals the device name.
        /// ParseCTBeamFormingMicrophones must have filled that dictionary first. There is no try
        /// here, so an exception reaches the caller.
        /// </summary>
        private bool ParseCTBeamForm2DeviceProps(CCTBeamForm2DeviceProps[] cTBeamForm2DeviceProps)
        {
            bool rc = true;

            Dictionary<string, List<CTIMP013CT_Beamforming_Mic>> orig = new Dictionary<string, List<CTIMP013CT_Beamforming_Mic>>();

            foreach (CCTBeamForm2DeviceProps tc in cTBeamForm2DeviceProps)
            {
                foreach (KeyValuePair<string, List<CTIMP013CT_Beamforming_Mic>> entry in E2RCommon._CTBeamFormingMicrophones)
                {
                    string configName = entry.Key;
                    List<CTIMP013CT_Beamforming_Mic> objs = entry.Value;

                    for (int i = 0; i < objs.Count; i++)
                    {
                        CTIMP013CT_Beamforming_Mic obj = objs[i];
                        // Matching is by label text only. A device name that appears as the label
                        // in several configurations updates the microphone in each of them.
                        if (tc.Name == obj.TIMP013CT_Beamforming_MicLEVEL.TIMP013CT_Beamforming_MicLEVEL_LEVEL_LABEL)
                        {
                            string serialNumber = E2RCommon.GetSerialNumberFromParent(tc.LocationID, Kernel);

                            // For an integer LocateTimeout in an unchecked context, the cast keeps
                            // only the low eight bits, so 300 becomes 44. CopyRoomRToEPA takes obj
                            // by ref, and the next line writes the possibly replaced object back
                            // into the shared list.
                            CopyRoomRToEPA(ref obj, (byte)tc.LocateTimeout);
                            objs[i] = obj;
                        }
                    }

                    if (orig.ContainsKey(configName))
                    {
                        orig.Remove(configName);
                    }
                    orig.Add(configName, objs);

                }
            }

            return rc;
        }

        /// <summary>
        /// Does the same as the CT BeamForm2 method for the CTH microphones in
        /// E2RCommon._CTHBeamFormingMicrophones, matching on the HUD001 level label.
        /// </summary>
        private bool ParseCTHBeamForm2DeviceProps(CCTHBeamForm2DeviceProps[] cTBeamForm2DeviceProps)
        {
            bool rc = true;

            Dictionary<string, List<CHUD001CTH_Beamforming_Mic>> orig = new Dictionary<string, List<CHUD001CTH_Beamforming_Mic>>();

            foreach (CCTHBeamForm2DeviceProps tc in cTBeamForm2DeviceProps)
            {
                foreach (KeyValuePair<string, List<CHUD001CTH_Beamforming_Mic>> entry in E2RCommon._CTHBeamFormingMicrophones)
                {
                    string configName = entry.Key;
                    List<CHUD001CTH_Beamforming_Mic> objs = entry.Value;

                    for (int i = 0; i < objs.Count; i++)
                    {
                        CHUD001CTH_Beamforming_Mic obj = objs[i];
                        if (tc.Name == obj.HUD001CTH_Beamforming_MicLEVEL.HUD001CTH_Beamforming_MicLEVEL_LEVEL_LABEL)
                        {
                            string serialNumber = E2RCommon.GetSerialNumberFromParent(tc.LocationID, Kernel);

                            // The same byte cast and write-back apply here. Without writing back,
                            // a replaced object would not reach the shared list.
                            CopyRoomRToEPA(ref obj, (byte)tc.LocateTimeout);
                            objs[i] = obj;
                        }
                    }

                    if (orig.ContainsKey(configName))
                    {
                        orig.Remove(configName);
                    }
                    orig.Add(configName, objs);

                }
            }

            return rc;
        }

        /// <summary>
        /// Converts each CT beamforming microphone of one audio configuration with input and output
        /// channel numbers and a glink number, and stores the list in
        /// E2RCommon._CTBeamFormingMicrophones under configName.
        /// </summary>
        private bool ParseCTBeamFormingMicrophones(string configName, CCTBeamFormingMicrophone[] bfmMicrophones, ref EErrorCodes error)
        {
            bool rc = true;
            List<CTIMP013CT_Beamforming_Mic> xmlObjs = new List<CTIMP013CT_Beamforming_Mic>();

            foreach (CCTBeamFormingMicrophone ro in bfmMicrophones)
            {
                try
                {
                    uint fwDid = EPPT2RoomRCommon.GetFwDidFromModelID(ro.LocationID.IDNode[0].ObjectID, Kernel);
                    string serialNumber = E2RCommon.GetSerialNumberFromParent(ro.LocationID, Kernel);
                    ushort sepn = E2RCommon.GetSepnFromVTable(ro.LocationID, serialNumber, Kernel, VTable);

                    // The keys use the CTIn connection type. The up and down mappings each take
                    // their number from their own per-fwDid counter.
                    Tuple<uint, ushort, ushort> plinkupTuple = new Tuple<uint, ushort, ushort>(fwDid, (ushort)EvveTor.CTIMP013CT_Beamforming_Mic.Constants.PhysicalConnectionTypes.CTIn, sepn);
                    Tuple<uint, ushort, ushort> plinkDownTuple = new Tuple<uint, ushort, ushort>(fwDid, (ushort)EvveTor.CTIMP013CT_Beamforming_Mic.Constants.PhysicalConnectionTypes.CTIn, sepn);

                    if (!_PLinkUpMapping.ContainsKey(plinkupTuple))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseCTBeamFormingMicrophones", String.Format("adding plink up {0} with value {1} for {2}", plinkupTuple, _PlinkUpIndex[fwDid], ro.ChannelName), Slf.LogLevel.Debug);
                        _PLinkUpMapping.Add(plinkupTuple, _PlinkUpIndex[fwDid]++);
                    }
                    if (!_PLinkDownMapping.ContainsKey(plinkDownTuple))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseCTBeamFormingMicrophones", String.Format("adding plink down {0} with value {1} for {2}", plinkDownTuple, _PlinkDownIndex[fwDid], ro.ChannelName), Slf.LogLevel.Debug);
                        _PLinkDownMapping.Add(plinkDownTuple, _PlinkDownIndex[fwDid]++);
                    }

                    CTIMP013CT_Beamforming_Mic epaObj = new CTIMP013CT_Beamforming_Mic() { ID = sepn };
                    epaObj.TIMP013CT_Beamforming_MicEXP.TIMP013CT_Beamforming_MicEXP_EXP_SN = serialNumber;
                    epaObj.TIMP013CT_Beamforming_MicINPUT_CHANNEL.TIMP013CT_Beamforming_MicINPUT_CHANNEL_INPUT_CHANNEL_NUMBER=MyConvert.ToByte(_PLinkUpMapping[plinkupTuple]);
                    epaObj.TIMP013CT_Beamforming_MicOUTPUT_CHANNEL.TIMP013CT_Beamforming_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER = MyConvert.ToByte(_PLinkDownMapping[plinkDownTuple]);
                    // The locate timeout is taken from the parent device at this point.
                    // ParseCTBeamForm2DeviceProps later passes each matching device's
                    // LocateTimeout to CopyRoomRToEPA for these same objects.
                    CopyRoomRToEPA(ro, ref epaObj, false, serialNumber, GetLocateTimeoutFromParent(ro, serialNumber));
                    xmlObjs.Add(epaObj);

                    // The glink number is allocated on the output channel's system number, in the
                    // same way as for Bluetooth receives.
                    Tuple<ushort, uint> glinkTuple = new Tuple<ushort, uint>((ushort)EvveTor.CTIMP013CT_Beamforming_Mic.Constants.GlinkTypes.Audio, MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(fwDid, _PLinkDownMapping[plinkDownTuple])));
                    if (!_GLinkAssignmentMapping.ContainsKey(glinkTuple))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseCTBeamFormingMicrophones", String.Format("adding glink {0} for {1}", _GLinkIndex, ro.ChannelName), Slf.LogLevel.Debug);
                        _GLinkAssignmentMapping.Add(glinkTuple, _GLinkIndex++);
                    }

                    // Add to groups for RMR linkages
                    List<object> dests = new List<object> { epaObj };
                    if (!_Groups.ContainsKey(ro.ChannelName))
                    {
                        _Groups.Add(ro.ChannelName, dests);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            if (xmlObjs.Count > 0)
            {
                // Replaces any earlier list for configName. The stored list is the one that
                // ParseCTBeamForm2DeviceProps later edits in place.
                if (E2RCommon._CTBeamFormingMicrophones.ContainsKey(configName))
                {
                    E2RCommon._CTBeamFormingMicrophones.Remove(configName);
                }
                E2RCommon._CTBeamFormingMicrophones.Add(configName, xmlObjs);
            }

            return rc;
        }

        /// <summary>
        /// Converts each CT speaker output of one audio configuration with an output channel number
        /// and a glink number, and stores the list in E2RCommon._CTSpeakers under configName.
        /// </summary>
        private bool ParseCTSpeakers(string configName, CCTSpeakerOutput[] speakers, ref EErrorCodes error)
        {
            bool rc = true;
            List<CTIMP013CT_Beamforming_Speaker> xmlObjs = new List<CTIMP013CT_Beamforming_Speaker>();

            foreach (CCTSpeakerOutput ro in speakers)
            {
                try
                {
                    uint fwDid = EPPT2RoomRCommon.GetFwDidFromModelID(ro.LocationID.IDNode[0].ObjectID, Kernel);
                    string serialNumber = E2RCommon.GetSerialNumberFromParent(ro.LocationID, Kernel);
                    ushort sepn = E2RCommon.GetSepnFromVTable(ro.LocationID, serialNumber, Kernel, VTable);

                    // CTOut keys draw from the same _PlinkDownIndex[fwDid] as the other output
                    // channels of that fwDid. For example, if a microphone took 0 first, the next
                    // new speaker key gets 1.
                    Tuple<uint, ushort, ushort> plinkTuple = new Tuple<uint, ushort, ushort>(fwDid, (ushort)EvveTor.CTIMP013CT_Beamforming_Speaker.Constants.PhysicalConnectionTypes.CTOut, sepn); // OUT

                    if (!_PLinkDownMapping.ContainsKey(plinkTuple))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseCTSpeakers", String.Format("adding plink down {0} with value {1} for {2}", plinkTuple, _PlinkDownIndex[fwDid], ro.ChannelName), Slf.LogLevel.Debug);
                        _PLinkDownMapping.Add(plinkTuple, _PlinkDownIndex[fwDid]++);
                    }

                    // RmrLabel is set from ChannelName, which is also the name the speaker is
                    // registered under in _Groups.
                    CTIMP013CT_Beamforming_Speaker epaObj = new CTIMP013CT_Beamforming_Speaker() { ID = sepn, RmrLabel = ro.ChannelName };
                    epaObj.TIMP013CT_Beamforming_SpeakerEXP.TIMP013CT_Beamforming_SpeakerEXP_EXP_SN = serialNumber;
                    epaObj.TIMP013CT_Beamforming_SpeakerOUTPUT_CHANNEL.TIMP013CT_Beamforming_SpeakerOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER = MyConvert.ToByte(_PLinkDownMapping[plinkTuple]);

                    CopyRoomRToEPA(ro, ref epaObj, serialNumber);

                    xmlObjs.Add(epaObj);

                    Tuple<ushort, uint> glinkTuple = new Tuple<ushort, uint>((ushort)EvveTor.CTIMP013CT_Beamforming_Speaker.Constants.GlinkTypes.Audio, MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(fwDid, _PLinkDownMapping[plinkTuple])));
                    if (!_GLinkAssignmentMapping.ContainsKey(glinkTuple))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseCTSpeakers", String.Format("adding glink {0} for {1}", _GLinkIndex, ro.ChannelName), Slf.LogLevel.Debug);
                        _GLinkAssignmentMapping.Add(glinkTuple, _GLinkIndex++);
                    }

                    // Add to groups for RMR linkages
                    List<object> dests = new List<object> { epaObj };
                    // The first speaker registered under a channel name keeps the _Groups entry; a
                    // later speaker with the same ChannelName is not added.
                    if (!_Groups.ContainsKey(ro.ChannelName))
                    {
                        _Groups.Add(ro.ChannelName, dests);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            if (xmlObjs.Count > 0)
            {
                // The new list replaces any earlier entry for configName. When no speaker
                // converted, an existing entry is left unchanged.
                if (E2RCommon._CTSpeakers.ContainsKey(configName))
                {
                    E2RCommon._CTSpeakers.Remove(configName);
                }
                E2RCommon._CTSpeakers.Add(configName, xmlObjs);
            }

            return rc;
        }
    }
}

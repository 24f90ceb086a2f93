/*
 * Maps an endpoint address (endpoint type, number, bank and pin numbers plus a box id) to a
 * CLocationID in the kernel's device tree, and maps a location back to a system endpoint number
 * through the vTable's plink entries. GetRoomrLocationIdFromEPA first finds the timp and huddle
 * devices for the box and classifies the address. It then tries device-specific branches, an
 * overload, and finally GetRoomrLocationIdFromEPANonRoom, stopping once a result is found or a
 * step sets the handled flag. The GPIO expander branch relies on GetSepnFromVTable, which uses the
 * lookups by first ID node and by serial number below. Unresolved cases are reported through
 * ThrowNotImplementedException with a log level.
 */
namespace ObroNia
{
    using ICSharpCode.SharpZipLib.Zip;
    using RmrProtocol_V10;
    using Slf;
    using System;

    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Returns null when nothing matches. The apphandled flag records that a branch claimed the
        /// request: once it is set, later fallbacks are skipped even if locId is still null, so a
        /// claimed but unresolved address yields null.
        /// </summary>
        internal CLocationID GetRoomrLocationIdFromEPA(CVTable vtable, CKernel kernel, bool isAGroup, object boxId, ushort ept, ushort epn, decimal bn, ushort pn = 0, uint endPtNo = 0)
        {
            CLocationID locId = null;
            bool apphandled = false;
            // Both lookups use the same boxId; either, both or neither may be found, and the
            // branches below choose by which one is present.
            var timpDevice = this.GetTimpDeviceFromEPA(vtable, kernel, boxId);
            var huddleDevice = this.GetHuddleDeviceFromEPA(vtable, kernel, boxId);

            // Item1 picks the branch below and Item2 the sub-object; the last argument tells the
            // classifier whether a timp device is absent.
            Tuple<Constants.EDataType, Constants.EDataType> obj = this.GetObjectFromEPA(ept, bn, pn, timpDevice == null);
            if (huddleDevice != null || timpDevice != null)
            {
                // A group-join address with only a huddle device present sets apphandled but
                // leaves locId null, so the method returns null without trying the fallbacks.
                if (obj.Item1 == Constants.EDataType.GROUP_JOIN_BASE)
                {
                    apphandled = true;
                    if (timpDevice != null)
                    {
                        switch (obj.Item2)
                        {
                            case Constants.EDataType.DANTE_CARD_BASE:
                                locId = new CLocationID(timpDevice.DanteCardInfo.LocationID);
                                break;
                            case Constants.EDataType.TELCO_BASE:
                                locId = new CLocationID(timpDevice.TelcoConfig.LocationID);
                                break;
                            case Constants.EDataType.LAN_BASE:
                                {
                                    // The index selects which EthernetValues entry is used and
                                    // must be within that array's bounds.
                                    var indx = this.GetRoomrObjectIndexFromEPA(ept, bn, pn, out isAGroup);
                                    locId = new CLocationID(timpDevice.EthernetValues[indx].LocationID);
                                }
                                break;
                            case Constants.EDataType.SERIAL_BASE:
                                locId = new CLocationID(timpDevice.SerialPort.LocationID);
                                break;
                            case Constants.EDataType.VOIP_VLAN_BASE:
                                // Pin ranges choose the VLAN target: pn 4 to 9 uses the first
                                // Ethernet entry and 11 to 15 the second. Any other pn, for
                                // example 0 to 3, 10 or 16, falls back to the VLAN object itself.
                                // For pn = 12 the result is EthernetValues[1].
                                if (pn >= 4 && pn <= 9)
                                {
                                    locId = new CLocationID(timpDevice.VoipVlan.EthernetValues[0].LocationID);
                                }
                                else if (pn >= 11 && pn <= 15)
                                {
                                    locId = new CLocationID(timpDevice.VoipVlan.EthernetValues[1].LocationID);
                                }
                                else
                                {
                                    locId = new CLocationID(timpDevice.VoipVlan.LocationID);
                                }
                                break;
                            case Constants.EDataType.VOIP_BASE:
                                locId = new CLocationID(timpDevice.VoipBase.LocationID);
                                break;
                            case Constants.EDataType.VOIP_SKYPE_BASE:
                                locId = new CLocationID(timpDevice.VoipSkypeBase.LocationID);
                                break;
                            default:
                                // Unlisted sub-objects resolve to the device root, except bank 16
                                // with pin 2, which resolves to the VoIP VLAN object.
                                if (bn == 16 && pn == 2)
                                {
                                    locId = new CLocationID(timpDevice.VoipVlan.LocationID);
                                }
                                else
                                {
                                    locId = new CLocationID(timpDevice.LocationID);
                                }
                                break;
                        }
                        return locId;
                    }
                }
                else if (obj.Item1 == Constants.EDataType.AUDIO_SUMMARY)
                {
                    apphandled = true;
                    // As with group join, an audio summary address without a huddle device is
                    // claimed with a null result.
                    if (huddleDevice != null)
                    {
                        switch (obj.Item2)
                        {
                            case Constants.EDataType.LAN_BASE:
                                {
                                    var indx = this.GetRoomrObjectIndexFromEPA(ept, bn, pn, out isAGroup);
                                    locId = new CLocationID(huddleDevice.EthernetValues[indx].LocationID);
                                }
                                break;
                            // Serial and any other sub-object resolve to the huddle device's own
                            // location.
                            case Constants.EDataType.SERIAL_BASE:
                            default:
                                locId = new CLocationID(huddleDevice.LocationID);
                                break;
                        }

                        return locId;
                    }
                }
                else if (obj.Item1 == Constants.EDataType.GPIO_PORT && (ept == (ushort)0x20 || ept == (ushort)0x1F))
                {
                    bool handled = false;

                    // Scans each pin of each GPIO expander and stops at the first pin whose system
                    // endpoint number equals endPtNo and whose pin number equals epn; handled lets
                    // the outer loop stop once the inner loop finds it.
                    foreach (CCP2GPIOExpanderDeviceProps gpioExpander in kernel.CP2GPIOExpanderDevicePropsArray)
                    {
                        if (handled)
                        {
                            break;
                        }

                        // The serial number of the expander's parent is needed so
                        // GetSepnFromVTable can match vTable plinks by serial.
                        var expanderSn = this.GetSerialNumberFromParent(gpioExpander.LocationID, kernel);

                        foreach (var pin in gpioExpander.GPIOPin)
                        {
                            if (this.GetSepnFromVTable(pin.LocationID, expanderSn, kernel, vtable) == endPtNo)
                            {
                                // The last ID node holds the pin's ObjectID, which is converted to
                                // the 1-based pin number the address uses.
                                var idnode = pin.LocationID.IDNode[pin.LocationID.IDNode.Length - 1];
                                uint rPin = 0;

                                // For ept 0x20 the ObjectID is offset by 12 before becoming
                                // 1-based, so ObjectID 14 gives rPin 3; for ept 0x1F, ObjectID 2
                                // also gives rPin 3.
                                if (ept == 0x20)
                                {
                                    rPin = idnode.ObjectID - 12 + 1;
                                }
                                else
                                {
                                    rPin = idnode.ObjectID + 1;
                                }

                                if (rPin == epn)
                                {
                                    locId = new CLocationID(pin.LocationID);

                                    // exit
                                    handled = true;
                                    break;
                                }
                            }
                        }
                    }

                    // Claimed even when no pin matched, so a miss here returns null instead of
                    // reaching the fallbacks.
                    apphandled = true;
                }
                else
                {
                    // Remaining classifications go to the overload taking the kernel first, which
                    // reports through apphandled whether it claimed the request.
                    locId = this.GetRoomrLocationIdFromEPA(kernel, vtable, isAGroup, ept, epn, bn, pn, timpDevice, huddleDevice, obj, out apphandled);
                }
            }

            // Runs when neither device was found, and also when the branches above left no result
            // and did not claim the request.
            if (locId == null && !apphandled)
            {
                locId = this.GetRoomrLocationIdFromEPA(kernel, vtable, isAGroup, ept, epn, bn, pn, timpDevice, huddleDevice, obj, out apphandled);
            }

            if (locId == null && !apphandled)
            {
                // Last resort for addresses outside the room devices, such as kernel GPIO pins and
                // plink-attached expanders.
                locId = this.GetRoomrLocationIdFromEPANonRoom(kernel, vtable, epn, timpDevice, huddleDevice, obj, out isAGroup);
            }

            return locId;
        }
        /// <summary>
        /// Integer division drops the last two decimal digits: pinID 1203 gives 12, and any pinID
        /// below 100 gives 0.
        /// </summary>
        private uint GetGPIODevID(uint pinID)
        {
            uint ret = 0;
            ret = pinID / 100;
            return ret;
        }
        /// <summary>
        /// Builds a string of Type:ObjectID pairs, one per ID node, with the type shown by its
        /// EDataType name. The string goes to ThrowNotImplementedException at MINIMAL level; a null
        /// id logs nothing.
        /// </summary>
        internal void PrintLocationID(string method, CLocationID id)
        {
            if (id != null)
            {
                var location = string.Empty;
                foreach (var loc in id.IDNode)
                {
                    location += string.Format("{0}:{1} ", ((Constants.EDataType)loc.Type).ToString(), loc.ObjectID);
                }

                this.ThrowNotImplementedException(method, location, LogLevel.MINIMAL);
            }
        }
        /// <summary>
        /// Finds the system endpoint number for a location by walking the vTable plinks of the
        /// device that owns it. The owning device is identified by the location's first ID node,
        /// and the last ID node's type and ObjectID pick the plink. Returns 0 when nothing matches
        /// and the device is not a huddle device.
        /// </summary>
        internal ushort GetSepnFromVTable(CLocationID locationID, string sn, CKernel kernel, CVTable vtable)
        {
            ushort result = 0;

            int lastNum = locationID.IDNode.Length - 1;
            // Timp devices are checked before huddle devices; if both match the first node, the
            // timp device wins.
            var timpDev = this.GetTimpDevFromIdNode(locationID.IDNode[0], kernel);
            var huddleDev = this.GetHuddleDevFromIdNode(locationID.IDNode[0], kernel);
            CVTableDevice vdev = null;
            // The device's DID is the bank number fed to GetSystemNumbering.
            uint billNo = 0;

            if (timpDev != null)
            {
                vdev = this.GetVTableDevFromTimpDev(timpDev, vtable);
                billNo = (uint)timpDev.DID;
            }
            else if (huddleDev != null)
            {
                vdev = this.GetVTableDevFromHuddleDev(huddleDev, vtable);
                billNo = huddleDev.DID;
            }
            else
            {
                this.ThrowNotImplementedException("GetSepnFromVTable", "Could not find matching Timp Device", LogLevel.ERROR);
            }

            if (vdev != null)
            {
                foreach (var plink in vdev.VTablePlink)
                {
                    // A plink must have the same type as the location's last node and belong to
                    // the serial number sn.
                    if (plink.Type == locationID.IDNode[lastNum].Type && plink.SerialNumber == sn)
                    {
                        // For these two types the plink ID and the location ObjectID must share
                        // parity, e.g. ObjectID 3 only pairs with odd plink IDs.
                        if ((locationID.IDNode[lastNum].Type == (uint)Constants.EDataType.PLINK_CORAL_WIRE || locationID.IDNode[lastNum].Type == (uint)Constants.EDataType.PLINK_MIC_SPK_FILTER)
                            && locationID.IDNode[lastNum].ObjectID % 2 != plink.ID % 2)
                        {
                            continue;
                        }

                        // Splits the plink ID back into endpoint fields; Item3 is the endpoint
                        // number that is recombined with billNo below.
                        var epdata = GetEPDataFromSystemNumbering(decimal.Zero, plink.ID);
                        // For these plink types, the first plink that passes the type, serial and
                        // parity checks decides the result.
                        if (plink.Type == (uint)Constants.EDataType.PLINK_HORIZON_GPIO
                            || plink.Type == (uint)Constants.EDataType.PLINK_LAN_FILTER
                            || plink.Type == (uint)Constants.EDataType.PLINK_DIALOG_20_AUDIO
                            || plink.Type == (uint)Constants.EDataType.PLINK_DIALOG_20_TIP_RING
                            || plink.Type == (uint)Constants.EDataType.PLINK_DIALOG_20_GPIO
                            || plink.Type == (uint)Constants.EDataType.PLINK_TELCO_RELAY
                            || plink.Type == (uint)Constants.EDataType.PLINK_SERIAL_PORTS
                            || plink.Type == (uint)Constants.EDataType.PLINK_ARGON_GPIO
                            || plink.Type == (uint)Constants.EDataType.PLINK_HORIZON_SERIAL
                            || plink.Type == (uint)Constants.EDataType.PLINK_CORAL_WIRE
                            || plink.Type == (uint)Constants.EDataType.PLINK_ARGON_SERIAL
                            || plink.Type == (uint)Constants.EDataType.PLINK_CAMERA_CTRL
                            || plink.Type == (uint)Constants.EDataType.PLINK_MIC_SPK_FILTER
                            )
                        {
                            result = MyConvert.ToUInt16(GetSystemNumbering(billNo, epdata.Item3));
                            break;
                        }
                        else if (plink.Type == (uint)Constants.EDataType.GPIO_PORT)
                        {
                            // GPIO ports compare the 1-based ObjectID with the endpoint number
                            // modulo 12: ObjectID 13 gives 14 % 12 = 2, which matches an Item3 of
                            // 2 or 14.
                            if (((ushort)(locationID.IDNode[lastNum].ObjectID + 1)) % 12 != epdata.Item3 % 12)
                            {
                                continue;
                            }
                            result = MyConvert.ToUInt16(GetSystemNumbering(billNo, epdata.Item3));
                            break;
                        }
                        else if (((ushort)(locationID.IDNode[lastNum].ObjectID + 1)) % 2 == epdata.Item3 % 2)
                        {
                            result = MyConvert.ToUInt16(GetSystemNumbering(billNo, epdata.Item3));
                            break;
                        }
                    }
                }
            }
            else
            {
                this.ThrowNotImplementedException("GetSepnFromVTable", "Could not find matching vTable Device", LogLevel.ERROR);
            }

            // Zero doubles as the not-found value, so a computed numbering of 0 is treated the
            // same as no match.
            if (result == 0)
            {
                if (huddleDev != null)
                {
                    // Huddle devices fall back to numbering the last node's ObjectID directly
                    // under the device's bank.
                    result = MyConvert.ToUInt16(GetSystemNumbering(billNo, locationID.IDNode[lastNum].ObjectID));
                }
                else
                {
                    this.ThrowNotImplementedException("GetSepnFromVTable", "Could not find matching PlinkTable Device", LogLevel.IMPORTANT);
                }
            }

            return result;
        }
        /// <summary>
        /// Matches by serial number and returns the first hit; a null vTable or no match gives
        /// null.
        /// </summary>
        internal CVTableDevice GetVTableDevFromTimpDev(CTimpDeviceProps timpDev, CVTable vTable)
        {
            if (vTable != null)
            {
                foreach (var vt in vTable.VTableDevice)
                {
                    if (vt.SerialNumber == timpDev.SerialNumber)
                    {
                        return vt;
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// Returns the first vTable device without looking at dev, or null when the vTable is null
        /// or has no devices.
        /// </summary>
        internal CVTableDevice GetVTableDevFromHuddleDev(CHuddleDeviceProps dev, CVTable vTable)
        {
            if (vTable != null)
            {
                foreach (var vt in vTable.VTableDevice)
                {
                    return vt;
                }
            }

            return null;
        }
        /// <summary>
        /// Compares each timp device's first ID node with cIDNode using Equals and returns the
        /// first match, or null.
        /// </summary>
        internal CTimpDeviceProps GetTimpDevFromIdNode(CIDNode cIDNode, CKernel kernel)
        {
            foreach (var dev in kernel.TimpDevicePropObjs)
            {
                if (dev.LocationID.IDNode[0].Equals(cIDNode))
                {
                    return dev;
                }
            }

            return null;
        }
        /// <summary>
        /// Same lookup as GetTimpDevFromIdNode, run over the kernel's huddle devices.
        /// </summary>
        internal CHuddleDeviceProps GetHuddleDevFromIdNode(CIDNode cIDNode, CKernel kernel)
        {
            foreach (var dev in kernel.HuddleDeviceProps)
            {
                if (dev.LocationID.IDNode[0].Equals(cIDNode))
                {
                    return dev;
                }
            }

            return null;
        }

        /// <summary>
        /// Resolves addresses that do not sit on a room device's own object tree. The bank number
        /// is the timp device's DID, else the huddle device's DID, else 0. Plink-based cases
        /// compute a system endpoint number and find the vTable plink with that ID and the
        /// classified type. They then pick the kernel device whose serial matches the plink.
        /// </summary>
        private CLocationID GetRoomrLocationIdFromEPANonRoom(CKernel kernel, CVTable vtable, ushort epn, CTimpDeviceProps dev, CHuddleDeviceProps hdev, Tuple<Constants.EDataType, Constants.EDataType> obj, out bool handled)
        {
            handled = false;
            CLocationID locationId = null;

            uint bn = 0;
            if (dev != null)
            {
                bn = (uint)dev.DID;
            }
            else if (hdev != null)
            {
                bn = hdev.DID;
            }

            switch (obj.Item1)
            {
                case Constants.EDataType.GPIO_PORT:
                    // Endpoint numbers 1 to 4 map to kernel GPIO pins 0 to 3; any other epn leaves
                    // the result null and handled false.
                    switch (epn)
                    {
                        case 1:
                            locationId = new CLocationID(kernel.GPIOPins[0].LocationID);
                            break;
                        case 2:
                            locationId = new CLocationID(kernel.GPIOPins[1].LocationID);
                            break;
                        case 3:
                            locationId = new CLocationID(kernel.GPIOPins[2].LocationID);
                            break;
                        case 4:
                            locationId = new CLocationID(kernel.GPIOPins[3].LocationID);
                            break;
                    }
                    break;
                case Constants.EDataType.PLINK_DIALOG_20_AUDIO:
                    // sepn and plink are declared inside this case but are in scope for the whole
                    // switch block, so the later cases reuse them and must reset plink to null
                    // themselves.
                    ushort sepn = 0;
                    // Audio-control GPIO endpoints come in pairs: epn 1 and 2 number endpoint 1, 3
                    // and 4 endpoint 2, and 5 and 6 endpoint 3. Any other epn leaves sepn at 0.
                    if (obj.Item2 == Constants.EDataType.AUDIO_CONTROL_GPIO)
                    {
                        switch (epn)
                        {
                            case 1:
                            case 2:
                                sepn = MyConvert.ToUInt16(GetSystemNumbering(bn, 1));
                                break;
                            case 3:
                            case 4:
                                sepn = MyConvert.ToUInt16(GetSystemNumbering(bn, 2));
                                break;
                            case 5:
                            case 6:
                                sepn = MyConvert.ToUInt16(GetSystemNumbering(bn, 3));
                                break;
                        }
                    }
                    else
                    {
                        sepn = MyConvert.ToUInt16(GetSystemNumbering(bn, epn));
                    }

                    CVTablePlink plink = null;
                    // Takes the first plink across all vTable devices with this type and ID; the
                    // check after the inner loop ends the outer loop too.
                    foreach (var vta in vtable.VTableDevice)
                    {
                        foreach (var vtpl in vta.VTablePlink)
                        {
                            if (vtpl.Type == (ushort)obj.Item1 && vtpl.ID == sepn)
                            {
                                plink = vtpl;
                                break;
                            }
                        }

                        if (plink != null)
                        {
                            break;
                        }
                    }

                    if (plink != null)
                    {
                        // The loop does not stop on a match, so if several Dialog 20 devices share
                        // the serial, the last one sets the result.
                        foreach (var dialog in kernel.Dialog20DevicePropsArray)
                        {
                            if (dialog.SerialNumber == plink.SerialNumber)
                            {
                                if (obj.Item2 == Constants.EDataType.AUDIO_CONTROL_GPIO)
                                {
                                    // Odd endpoint numbers select the first transmitter, even ones
                                    // the second.
                                    if (epn == 1 || epn == 3 || epn == 5)
                                    {
                                        locationId = new CLocationID(dialog.Dialog20Transmitter[0].LocationID);
                                    }
                                    else
                                    {
                                        locationId = new CLocationID(dialog.Dialog20Transmitter[1].LocationID);
                                    }
                                }
                                else
                                {
                                    locationId = new CLocationID(dialog.LocationID);
                                }

                                // handled is set only when a device with the plink's serial
                                // exists; otherwise the case returns null without claiming the
                                // request.
                                handled = true;
                            }
                        }
                    }
                    break;
                // Same plink search as above, numbering epn directly, then matches a USB expander
                // by serial. Serial sub-objects resolve to its serial port, anything else to the
                // expander itself.
                case Constants.EDataType.PLINK_LAN_FILTER:
                    sepn = MyConvert.ToUInt16(GetSystemNumbering(bn, epn));
                    plink = null;

                    foreach (var vta in vtable.VTableDevice)
                    {
                        foreach (var vtpl in vta.VTablePlink)
                        {
                            if (vtpl.Type == (ushort)obj.Item1 && vtpl.ID == sepn)
                            {
                                plink = vtpl;
                                break;
                            }
                        }

                        if (plink != null)
                        {
                            break;
                        }
                    }

                    if (plink != null)
                    {
                        foreach (var cusb in kernel.CP2USBExpanderDevicePropsArray)
                        {
                            if (cusb.SerialNumber == plink.SerialNumber)
                            {
                                if (obj.Item2 == Constants.EDataType.SERIAL_BASE)
                                {
                                    locationId = new CLocationID(cusb.SerialPort.LocationID);
                                }
                                else
                                {
                                    locationId = new CLocationID(cusb.LocationID);
                                }

                                handled = true;
                            }
                        }
                    }
                    break;
                // Same pattern as the LAN filter case, matched against the GPIO expanders.
                case Constants.EDataType.PLINK_HORIZON_GPIO:
                    sepn = MyConvert.ToUInt16(GetSystemNumbering(bn, epn));
                    plink = null;

                    foreach (var vta in vtable.VTableDevice)
                    {
                        foreach (var vtpl in vta.VTablePlink)
                        {
                            if (vtpl.Type == (ushort)obj.Item1 && vtpl.ID == sepn)
                            {
                                plink = vtpl;
                                break;
                            }
                        }

                        if (plink != null)
                        {
                            break;
                        }
                    }

                    if (plink != null)
                    {
                        foreach (var hz in kernel.CP2GPIOExpanderDevicePropsArray)
                        {
                            if (hz.SerialNumber == plink.SerialNumber)
                            {
                                if (obj.Item2 == Constants.EDataType.SERIAL_BASE)
                                {
                                    locationId = new CLocationID(hz.SerialPort.LocationID);
                                }
                                else
                                {
                                    locationId = new CLocationID(hz.LocationID);
                                }

                                handled = true;
                            }
                        }
                    }
                    break;

                // A matched Bluetooth plink resolves to the Bluetooth device's own location,
                // whatever the sub-object.
                case Constants.EDataType.PLINK_BLUETOOTH_GPIO:
                    sepn = MyConvert.ToUInt16(GetSystemNumbering(bn, epn));
                    plink = null;

                    foreach (var vta in vtable.VTableDevice)
                    {
                        foreach (var vtpl in vta.VTablePlink)
                        {
                            if (vtpl.Type == (ushort)obj.Item1 && vtpl.ID == sepn)
                            {
                                plink = vtpl;
                                break;
                            }
                        }

                        if (plink != null)
                        {
                            break;
                        }
                    }

                    if (plink != null)
                    {
                        foreach (var bt in kernel.BluetoothDeviceProps)
                        {
                            if (bt.SerialNumber == plink.SerialNumber)
                            {
                                locationId = new CLocationID(bt.LocationID);

                                handled = true;
                            }
                        }
                    }
                    break;

                // These types are claimed with a null result, so the caller gets null without an
                // error report.
                case Constants.EDataType.PLINK_VAMP_SSH_CODE:
                case Constants.EDataType.NULL_OBJECT:
                    handled = true;
                    break;

                default:
                    // Unsupported classifications are reported at NORMAL level and claimed,
                    // returning null.
                    this.ThrowNotImplementedException("GetRoomrLocationIdFromEPANonRoom", MyFormat("EObject {0} not implemented", new object[] { obj.Item1.ToString() }), LogLevel.NORMAL);
                    handled = true;
                    break;
            }

            return locationId;
        }
    }
}

/*
 * Turns an endpoint address (ept, epn, bn, pn, endPtNo) for the box boxId into a configuration
 * location ID. The entry method finds the box's Timp and Huddle devices, classifies the endpoint
 * into an object pair with GetObjectFromEPA, and picks the LocationID of the matching device part
 * or GPIO pin. Unresolved endpoints go to the other GetRoomrLocationIdFromEPA overload and then to
 * GetRoomrLocationIdFromEPANonRoom, which finds peripherals through vtable plink entries matched
 * by type, system-numbered ID and serial number. A handled flag stops later stages once one claims
 * the endpoint, even with a null result. GetSepnFromVTable maps a location ID back to an endpoint
 * number.
 */
using System;
using System.Linq;

using Slf;
using MyConvert = CyviVia.MyConvert;

namespace CyviVia
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Returns null when no stage resolves the endpoint. Order matters: room-level cases for
        /// the box's devices run first, then the overload, then the non-room lookup, each only
        /// while lid is null and handled is false. endPtNo is read only by the GPIO pin search
        /// below.
        /// </summary>
        internal RmrProtocol_V10.CLocationID GetRoomrLocationIdFromEPA( RmrProtocol_V10.CVTable vtable, RmrProtocol_V10.CKernel kernel, bool isAGroup, object boxId, ushort ept, ushort epn, decimal bn = 0, ushort pn = 0, uint endPtNo = 0)
        {
            // Set by any branch that claims the endpoint; once true, the fallbacks at the end are
            // skipped even if lid is still null.
            bool handled = false;
            // Receives out flags whose values this method does not use.
            bool ignoredFlag;
            RmrProtocol_V10.CLocationID lid = null;

            /* Get the room's existing configuration */
            RmrProtocol_V10.CTimpDeviceProps dev = this.GetTimpDeviceFromEPA( vtable, kernel, boxId);
            // Both lookups run on the same box; either may be null, and the branches below check
            // which one exists.
            RmrProtocol_V10.CHuddleDeviceProps hdev = this.GetHuddleDeviceFromEPA( vtable, kernel, boxId);

            // Item1 is the object class that picks a branch below and Item2 the sub-object inside
            // it; the last argument tells GetObjectFromEPA whether no Timp device was found.
            Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType> obj = this.GetObjectFromEPA( ept, bn, pn, dev==null);

            // Room-level cases apply only when the box has a Timp or Huddle device.
            if (hdev != null || dev != null)
            {
                // An OBJ_AEC endpoint is claimed even when only a Huddle device exists, so it then
                // returns null without trying the fallbacks.
                if (obj.Item1 == RmrProtocol_V10.Constants.EDataType.OBJ_AEC)
                {
                    handled = true;
                    if(dev != null)
                    {
                        switch (obj.Item2)
                        {
                            case RmrProtocol_V10.Constants.EDataType.OBJ_DANTE_ENABLE:
                                lid = dev.DanteCardInfo.LocationID;
                                break;
                            case RmrProtocol_V10.Constants.EDataType.OBJ_VOIP_ENABLE:
                                lid = dev.TelcoConfig.LocationID;
                                break;
                            case RmrProtocol_V10.Constants.EDataType.OBJ_ETHERNET_LINK_PARAMS:
                                // The object index derived from ept, bn and pn selects which entry
                                // of EthernetValues holds the location.
                                System.UInt32 index = this.GetRoomrObjectIndexFromEPA(ept, bn, pn, out ignoredFlag);
                                lid = dev.EthernetValues[(int)index].LocationID;
                                break;
                            case RmrProtocol_V10.Constants.EDataType.OBJ_SERIAL_BAUD_RATE:
                                lid = dev.SerialPort.LocationID;
                                break;
                            case RmrProtocol_V10.Constants.EDataType.OBJ_LAN_VOIP:
                                // pn picks the VLAN entry: 4 to 9 map to EthernetValues[0], 11 to
                                // 15 to EthernetValues[1], and any other pn, such as 10 or 0, to
                                // the VoIP VLAN object itself.
                                if (pn >= 4 && pn <= 9)
                                {
                                    lid = dev.VoipVlan.EthernetValues[0].LocationID;
                                }
                                else if (pn >= 11 && pn <= 15)
                                {
                                    lid = dev.VoipVlan.EthernetValues[1].LocationID;
                                }
                                else
                                {
                                    lid = dev.VoipVlan.LocationID;
                                }
                                break;
                            case RmrProtocol_V10.Constants.EDataType.OBJ_RADIO_VOIP:
                                lid = dev.VoipBase.LocationID;
                                break;
                            case RmrProtocol_V10.Constants.EDataType.OBJ_SKYPE_VOIP:
                                lid = dev.VoipSkypeBase.LocationID;
                                break;
                            default:
                                // Sub-objects without their own case resolve to the whole device,
                                // except bn 16 with pn 2, which maps to the VoIP VLAN.
                                if(bn == 16 && pn == 2)
                                {
                                    lid = dev.VoipVlan.LocationID;
                                }
                                else
                                {
                                    lid = dev.LocationID;
                                }
                                break;
                        }
                    }
                }
                else if (obj.Item1 == RmrProtocol_V10.Constants.EDataType.OBJ_HUDDLE_AEC_CONFIG)
                {
                    handled = true;
                    if(hdev != null)
                    {
                        switch(obj.Item2)
                        {
                            case RmrProtocol_V10.Constants.EDataType.OBJ_ETHERNET_LINK_PARAMS:
                                System.UInt32 index = this.GetRoomrObjectIndexFromEPA(ept, bn, pn, out ignoredFlag);
                                // Same index lookup as the Timp case, on the Huddle device's
                                // Ethernet entries.
                                lid = hdev.EthernetValues[(int)index].LocationID;
                                break;
                            default:
                                lid = hdev.LocationID;
                                break;
                        }
                    }
                }
                else if (obj.Item1 == RmrProtocol_V10.Constants.EDataType.OBJ_GPIO_PIN && (ept == 32 || ept == 31))
                {
                    bool found = false;
                    foreach (RmrProtocol_V10.CCP2GPIOExpanderDeviceProps gpioExpander in kernel.CP2GPIOExpanderDevicePropsArray)
                    {
                        // The inner break only leaves the pin loop; this check then stops the
                        // expander loop after a match.
                        if(found)
                        {
                            break;
                        }

                        // Serial number of the expander's parent, which GetSepnFromVTable compares
                        // with plink serial numbers.
                        string sn = this.GetSerialNumberFromParent(gpioExpander.LocationID, kernel);
                        foreach ( RmrProtocol_V10.CGPIOPin gpioPin in gpioExpander.GPIOPin)
                        {
                            // A pin with the right endpoint number must still match epn below
                            // before it is taken.
                            if (this.GetSepnFromVTable( gpioPin.LocationID, sn, kernel, vtable) == endPtNo)
                            {
                                //Get the 'ID' value for the last node in the LocationId
                                RmrProtocol_V10.CIDNode id = gpioPin.LocationID.IDNode[gpioPin.LocationID.IDNode.Length - 1];
                                
                                uint translatedEpn = 0;
                                // ept 32 counts pins from ObjectID 12 and ept 31 from ObjectID 0,
                                // both starting at 1: ObjectID 14 with ept 32 gives 14 - 12 + 1 =
                                // 3, and ObjectID 2 with ept 31 also gives 3.
                                if (ept == 32)
                                {
                                    translatedEpn = id.ObjectID - 12 + 1;
                                }
                                else // 31
                                {
                                    translatedEpn = id.ObjectID + 1;
                                }

                                if(translatedEpn == epn)
                                {
                                    lid = gpioPin.LocationID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                    }
                    handled = true;
                }
                else
                {
                    // Remaining object classes go to the overload, which reports through handled
                    // whether it claimed the endpoint.
                    lid = this.GetRoomrLocationIdFromEPA( kernel, vtable, isAGroup, ept, epn, bn, pn, dev, hdev, obj, out handled);
                }

                // The non-room lookup writes its flag into ignoredFlag, so handled stays false and
                // a null result here lets the two steps below run again.
                if (lid == null && !handled)
                {
                    // Identify a list lid for other key objects
                    lid = GetRoomrLocationIdFromEPANonRoom(kernel, vtable, epn, dev, hdev, obj, out ignoredFlag);
                }
            }

            // Reached when the box has no Timp or Huddle device, or when the room-level stages
            // left the endpoint unresolved and unclaimed.
            if (lid == null && !handled)
            {
                lid = this.GetRoomrLocationIdFromEPA( kernel, vtable, isAGroup, ept, epn, bn, pn, dev, hdev, obj, out handled);
            }

            if (lid == null && !handled)
            {
                // Identify a list lid for other key objects
                lid = GetRoomrLocationIdFromEPANonRoom(kernel, vtable, epn, dev, hdev, obj, out ignoredFlag);
            }

            return lid;
        }

        /// <summary>
        /// Integer division drops the last two digits, so pin ID 1203 gives 12 and 99 gives 0.
        /// </summary>
        private uint GetGPIODevID(uint pinID)
        {
            return pinID / 100;
        }

        /// <summary>
        /// Builds one "Type:ObjectID " pair per ID node, with the type written as its EDataType
        /// name, and passes the text with the method name to ThrowNotImplementedException at DEBUG
        /// level; a null id does nothing.
        /// </summary>
        internal void PrintLocationID(string method, RmrProtocol_V10.CLocationID id)
        {
            if (id != null)
            {
                string locationID = string.Empty;
                foreach(RmrProtocol_V10.CIDNode node in id.IDNode)
                {
                    locationID += string.Format("{0}:{1} ", ((RmrProtocol_V10.Constants.EDataType)node.Type).ToString(), node.ObjectID);
                }
                this.ThrowNotImplementedException(method, locationID, LogLevel.DEBUG);
            }
        }

        /// <summary>
        /// Maps a location ID to its system-numbered endpoint number. The first ID node identifies
        /// the owning Timp or Huddle device, whose DID becomes the room index roomi and whose
        /// serial number selects the vtable device; the last ID node gives the type and ObjectID
        /// compared with that device's plink entries. Returns 0 when nothing matches, except that a
        /// Huddle device then numbers the ObjectID directly.
        /// </summary>
        internal System.UInt16 GetSepnFromVTable(RmrProtocol_V10.CLocationID locationID,  string sn,  RmrProtocol_V10.CKernel kernel, RmrProtocol_V10.CVTable vtable)
        {
            System.UInt16 sepn = 0;
            // The last ID node is the object itself; the first names the device that owns it.
            int gpioNodeIndex = locationID.IDNode.Length - 1;

            //Get current Timp device
           RmrProtocol_V10.CTimpDeviceProps timpDev = GetTimpDevFromIdNode(locationID.IDNode[0], kernel);
           // Both are looked up, but the Timp device takes precedence when the first node matches
           // both.
           RmrProtocol_V10.CHuddleDeviceProps huddleDev = GetHuddleDevFromIdNode(locationID.IDNode[0], kernel);
           RmrProtocol_V10.CVTableDevice vTableDev = null;
           uint roomi = 0;
            if (timpDev != null)
            {
                //Get current VTable device
                vTableDev = GetVTableDevFromTimpDev(timpDev, vtable);
                roomi = (uint)timpDev.DID;
            }
            else if (huddleDev != null)
            {
                //Get current VTable device
                vTableDev = GetVTableDevFromHuddleDev(huddleDev, vtable);
                roomi = huddleDev.DID;
            }
            else
            {
                // If this call returns, vTableDev stays null, so the vTable-device report below
                // follows and 0 is returned.
                this.ThrowNotImplementedException("GetSepnFromVTable", "Could not find matching Timp Device", LogLevel.ERROR);
            }

            if (vTableDev != null)
            {
                //Find plink in vtab table that matches sn and Type
                foreach (RmrProtocol_V10.CVTablePlink plinkItem in vTableDev.VTablePlink)
                {
                    // An entry qualifies only when its type equals the object's type and its
                    // serial number equals sn, the serial number supplied by the caller.
                    if (plinkItem.Type == locationID.IDNode[gpioNodeIndex].Type &&
                        plinkItem.SerialNumber == sn)
                    {
                        // GPIO config entries are paired by parity: an entry is skipped unless
                        // ObjectID and the plink ID are both even or both odd.
                        if(plinkItem.Type == (uint)RmrProtocol_V10.Constants.EDataType.OBJ_GPIO_CONFIG &&
                            locationID.IDNode[gpioNodeIndex].ObjectID % 2 != (uint)plinkItem.ID % 2)
                        {
                            continue;
                        }

                        //Return plink ID + GP-x offset
                        Tuple<byte, ushort, ushort>  systemNumbering =  GetEPDataFromSystemNumbering((decimal)0, (decimal) plinkItem.ID);
                        // For these types the first qualifying entry gives the result.
                        if(plinkItem.Type == (uint)RmrProtocol_V10.Constants.EDataType.OBJ_CP2GPIO_EXPANDER ||
                            plinkItem.Type == (uint)RmrProtocol_V10.Constants.EDataType.OBJ_CP2USB_EXPANDER ||
                            plinkItem.Type == (uint)RmrProtocol_V10.Constants.EDataType.OBJ_DIALOG20 ||
                            plinkItem.Type == (uint)RmrProtocol_V10.Constants.EDataType.OBJ_DISCRETE_CONFIG ||
                            plinkItem.Type == (uint)RmrProtocol_V10.Constants.EDataType.OBJ_BLE_BATTERY_CONFIG ||
                            plinkItem.Type == (uint)RmrProtocol_V10.Constants.EDataType.OBJ_ROOM_BATTERY_CONFIG ||
                            plinkItem.Type == (uint)RmrProtocol_V10.Constants.EDataType.OBJ_FLASH_LIGHT ||
                            plinkItem.Type == (uint)RmrProtocol_V10.Constants.EDataType.OBJ_DOOR_STATUS ||
                            plinkItem.Type == (uint)RmrProtocol_V10.Constants.EDataType.OBJ_CONTACT_ELEMENTS ||
                            plinkItem.Type == (uint)RmrProtocol_V10.Constants.EDataType.OBJ_GPIO_CONFIG)
                        {
                            //Retrieve sepn from VTABLE (don't need special treatment for even/odd since they are already mapped to EPA)
                            sepn = MyConvert.ToUInt16(GetSystemNumbering(roomi, systemNumbering.Item3));
                            break;
                        }
                        else if(plinkItem.Type == (uint)RmrProtocol_V10.Constants.EDataType.OBJ_GPIO_PIN)
                        {
                            // GPIO pins match by position modulo 12: ObjectID 11 gives 12 % 12 =
                            // 0, which matches an Item3 of 12 or 24.
                            if((locationID.IDNode[gpioNodeIndex].ObjectID + 1) % 12 == systemNumbering.Item3 % 12)
                            {
                                 sepn = MyConvert.ToUInt16(GetSystemNumbering(roomi, systemNumbering.Item3));
                             break;
                            }
                            // A pin entry at the wrong position moves on to the next plink entry.
                            continue;
                        }
                        else
                        {
                            //Even/odd special treatment: get timp value
                            if ((locationID.IDNode[gpioNodeIndex].ObjectID + 1) % 2 == systemNumbering.Item3 % 2)
                            {
                                // Reached when ObjectID + 1 and Item3 share parity, e.g. ObjectID
                                // 3 and Item3 4; otherwise the loop tries the next entry.
                                sepn = MyConvert.ToUInt16(GetSystemNumbering(roomi, systemNumbering.Item3));
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                this.ThrowNotImplementedException("GetSepnFromVTable", "Could not find matching vTable Device", LogLevel.ERROR);
            }

            // Zero means no plink entry matched; a Huddle device then numbers the raw ObjectID,
            // while a Timp device only reports a warning and returns 0.
            if (sepn == 0)
            {
                if (huddleDev != null)
                {
                    sepn = MyConvert.ToUInt16(GetSystemNumbering(roomi, locationID.IDNode[gpioNodeIndex].ObjectID));
                }
                else
                {
                    this.ThrowNotImplementedException("GetSepnFromVTable", "Could not find matching PlinkTable Device", LogLevel.WARN);
                }
            }

            return sepn;
        }

        /// <summary>
        /// Returns the first vtable device whose serial number equals the Timp device's, or null
        /// when vTable is null or none matches.
        /// </summary>
        internal RmrProtocol_V10.CVTableDevice GetVTableDevFromTimpDev( RmrProtocol_V10.CTimpDeviceProps timpDev,  RmrProtocol_V10.CVTable vTable)
        {
            if (vTable != null)
            {
                foreach (RmrProtocol_V10.CVTableDevice dev in vTable.VTableDevice)
                {
                    if (dev.SerialNumber == timpDev.SerialNumber)
                    {
                        return dev;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first vtable device whose serial number equals the Huddle device's, or null
        /// when vTable is null or none matches.
        /// </summary>
        internal RmrProtocol_V10.CVTableDevice GetVTableDevFromHuddleDev(RmrProtocol_V10.CHuddleDeviceProps dev, RmrProtocol_V10.CVTable vTable)
        {
            if (vTable != null)
            {
                foreach (RmrProtocol_V10.CVTableDevice tabDev in vTable.VTableDevice)
                {
                    if (tabDev.SerialNumber == dev.SerialNumber)
                    {
                        return tabDev;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first Timp device whose location ID starts with cIDNode, compared with
        /// CIDNode.Equals, or null if none does.
        /// </summary>
        internal RmrProtocol_V10.CTimpDeviceProps GetTimpDevFromIdNode( RmrProtocol_V10.CIDNode cIDNode, RmrProtocol_V10.CKernel kernel)
        {
            foreach (RmrProtocol_V10.CTimpDeviceProps timpDev in kernel.TimpDevicePropObjs)
            {
                if (timpDev.LocationID.IDNode[0].Equals(cIDNode))
                {
                    return timpDev;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first Huddle device whose location ID starts with cIDNode, compared with
        /// CIDNode.Equals, or null if none does.
        /// </summary>
        internal RmrProtocol_V10.CHuddleDeviceProps GetHuddleDevFromIdNode(RmrProtocol_V10.CIDNode cIDNode, RmrProtocol_V10.CKernel kernel)
        {
            foreach (RmrProtocol_V10.CHuddleDeviceProps huddleDev in kernel.HuddleDeviceProps)
            {
                if (huddleDev.LocationID.IDNode[0].Equals(cIDNode))
                {
                    return huddleDev;
                }
            }
            return null;
        }

        /// <summary>
        /// Resolves peripherals that are not parts of the room device. Each supported class
        /// converts epn to a system-numbered ID with the room index, finds the first vtable plink
        /// entry of the object type with that ID, then returns the LocationID of the kernel device
        /// whose serial number equals the entry's. handled turns true only when such a device is
        /// found or the class is ignored or unsupported.
        /// </summary>
        private RmrProtocol_V10.CLocationID GetRoomrLocationIdFromEPANonRoom(RmrProtocol_V10.CKernel kernel, RmrProtocol_V10.CVTable vtable, System.UInt16 epn, RmrProtocol_V10.CTimpDeviceProps dev, RmrProtocol_V10.CHuddleDeviceProps hdev, Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType> obj, out bool handled)
        {
            handled = false;

            RmrProtocol_V10.CLocationID lid = null;
            // The room index comes from the Timp device when present, otherwise from the Huddle
            // device.
            UInt32 roomi = (dev != null) ? (System.UInt32)dev.DID : (System.UInt32)hdev.DID;
            RmrProtocol_V10.Constants.EDataType type = obj.Item1;
            
            switch (type)
            {
                case RmrProtocol_V10.Constants.EDataType.OBJ_GPIO_PIN:
                    // Kernel GPIO pins use epn 1 to 4 for positions 0 to 3; any other epn leaves
                    // lid null and handled false.
                    switch (epn)
                    {
                        case 1:
                            lid = kernel.GPIOPins[0].LocationID;
                            break;
                        case 2:
                            lid = kernel.GPIOPins[1].LocationID;
                            break;
                        case 3:
                            lid = kernel.GPIOPins[2].LocationID;
                            break;
                        case 4:
                            lid = kernel.GPIOPins[3].LocationID;
                            break;
                    }
                    break;
                case RmrProtocol_V10.Constants.EDataType.OBJ_DIALOG20:
                    {
                        System.UInt16 depn = 0;
                        // For RPP endpoints each pair of epn values shares one rf antenna number:
                        // 1 and 2 use 1, 3 and 4 use 2, 5 and 6 use 3; other epn values leave depn
                        // 0.
                        if (obj.Item2 == RmrProtocol_V10.Constants.EDataType.OBJ_DIALOG20_RPP)
                        {
                            switch (epn)
                            {
                                case 1:
                                case 2:
                                    depn = MyConvert.ToUInt16(GetSystemNumbering(roomi, 1)); // rf antenna 1
                                    break;
                                case 3:
                                case 4:
                                    depn = MyConvert.ToUInt16(GetSystemNumbering(roomi, 2)); // rf antenna 2
                                    break;
                                case 5:
                                case 6:
                                    depn = MyConvert.ToUInt16(GetSystemNumbering(roomi, 3)); // rf antenna 3
                                    break;
                            }
                        }
                        else
                        {
                            depn = MyConvert.ToUInt16(GetSystemNumbering(roomi, epn)); // dialog 20
                        }

                        RmrProtocol_V10.CVTablePlink dialog20Plink = null;
                        // Searches all vtable devices for the first plink entry of this object
                        // type whose ID equals depn; its serial number identifies the Dialog20
                        // device.
                        foreach (RmrProtocol_V10.CVTableDevice vTableDevice in vtable.VTableDevice)
                        {
                            foreach (RmrProtocol_V10.CVTablePlink plinkItem in vTableDevice.VTablePlink)
                            {
                                if (plinkItem.Type == (System.UInt16)obj.Item1
                                    && plinkItem.ID == depn)
                                {
                                    dialog20Plink = plinkItem;
                                    break;
                                }
                            }
                            if (dialog20Plink != null)
                            {
                                break;
                            }
                        }

                        if (dialog20Plink != null)
                        {
                            // The loop has no break, so if several Dialog20 devices share the
                            // serial number the last one sets lid.
                            foreach (RmrProtocol_V10.CDialog20DeviceProps dialog20 in kernel.Dialog20DevicePropsArray)
                            {
                                if (dialog20.SerialNumber == dialog20Plink.SerialNumber)
                                {
                                    if(obj.Item2 == RmrProtocol_V10.Constants.EDataType.OBJ_DIALOG20_RPP)
                                    {
                                        // Odd epn selects the first transmitter and even epn the
                                        // second, so epn 4 uses antenna number 2 and
                                        // Dialog20Transmitter[1].
                                        if(epn == 1 || epn == 3 || epn == 5)
                                        { 
                                            lid = dialog20.Dialog20Transmitter[0].LocationID;
                                        }
                                        else
                                        {
                                            lid = dialog20.Dialog20Transmitter[1].LocationID;
                                        }
                                    }
                                    else
                                    {
                                        lid = dialog20.LocationID;
                                    }
                                    handled = true;
                                }
                            }
                        }
                        break;
                    }
                case RmrProtocol_V10.Constants.EDataType.OBJ_CP2USB_EXPANDER:
                    // USB expanders follow the same plink-then-serial lookup as Dialog20, with epn
                    // numbered directly.
                    System.UInt16 usbepn = MyConvert.ToUInt16(GetSystemNumbering(roomi, epn));

                    RmrProtocol_V10.CVTablePlink usbExpanderPlink = null;
                    foreach (RmrProtocol_V10.CVTableDevice vTableDevice in vtable.VTableDevice)
                    {
                        foreach (RmrProtocol_V10.CVTablePlink plinkItem in vTableDevice.VTablePlink)
                        {
                            if (plinkItem.Type == (System.UInt16)obj.Item1
                                && plinkItem.ID == usbepn)
                            {
                                usbExpanderPlink = plinkItem;
                                break;
                            }
                        }
                        if (usbExpanderPlink != null)
                        {
                            break;
                        }
                    }

                    if (usbExpanderPlink != null)
                    {
                        foreach (RmrProtocol_V10.CCP2USBExpanderDeviceProps usbExpander in kernel.CP2USBExpanderDevicePropsArray)
                        {
                            if (usbExpander.SerialNumber == usbExpanderPlink.SerialNumber)
                            {
                                lid = usbExpander.LocationID;
                                handled = true;
                            }
                        }
                    }
                    break;
                case RmrProtocol_V10.Constants.EDataType.OBJ_CP2GPIO_EXPANDER:
                    // GPIO expanders use the same lookup; the whole expander's location is
                    // returned, not a pin's.
                    System.UInt16 gpioepn = MyConvert.ToUInt16(GetSystemNumbering(roomi, epn));
                    
                    RmrProtocol_V10.CVTablePlink gpioExpanderPlink = null;
                    foreach(RmrProtocol_V10.CVTableDevice vTableDevice in vtable.VTableDevice)
                    {
                        foreach (RmrProtocol_V10.CVTablePlink plinkItem in vTableDevice.VTablePlink)
                        {
                            if (plinkItem.Type == (System.UInt16)obj.Item1
                                && plinkItem.ID == gpioepn)
                            {
                                gpioExpanderPlink = plinkItem;
                                break;
                            }
                        }
                        if (gpioExpanderPlink != null)
                        {
                            break;
                        }
                    }
                    
                    if(gpioExpanderPlink != null)
                    { 
                        foreach (RmrProtocol_V10.CCP2GPIOExpanderDeviceProps gpioExpander in kernel.CP2GPIOExpanderDevicePropsArray)
                        {
                            if (gpioExpander.SerialNumber == gpioExpanderPlink.SerialNumber)
                            {
                                lid = gpioExpander.LocationID;
                                handled = true;
                            }
                        }
                    }
                    break;
                case RmrProtocol_V10.Constants.EDataType.OBJ_BLUETOOTH_EXPANDER:
                    // Bluetooth expanders resolve to the kernel Bluetooth device whose serial
                    // number equals the matching plink entry's.
                    System.UInt16 bepn = MyConvert.ToUInt16(GetSystemNumbering(roomi, epn));

                    RmrProtocol_V10.CVTablePlink btPlink = null;
                    foreach (RmrProtocol_V10.CVTableDevice vTableDevice in vtable.VTableDevice)
                    {
                        foreach (RmrProtocol_V10.CVTablePlink plinkItem in vTableDevice.VTablePlink)
                        {
                            if (plinkItem.Type == (System.UInt16)obj.Item1
                                && plinkItem.ID == bepn)
                            {
                                btPlink = plinkItem;
                                break;
                            }
                        }
                        if (btPlink != null)
                        {
                            break;
                        }
                    }

                    if (btPlink != null)
                    {
                        foreach (RmrProtocol_V10.CBluetoothDeviceProps bDevice in kernel.BluetoothDeviceProps)
                        {
                            if (bDevice.SerialNumber == btPlink.SerialNumber)
                            {
                                lid = bDevice.LocationID;
                                handled = true;
                            }
                        }
                    }
                    break;
                // Claimed with a null lid, so the caller treats these classes as resolved.
                case RmrProtocol_V10.Constants.EDataType.OBJ_SHORT_RANGE_CLIENT_CP:
                case RmrProtocol_V10.Constants.EDataType.OBJ_BIO200_SYSTEM_CONFIG:
                    // Ignore Notebook or Bio200
                    handled = true;
                    break;

                default:
                    // Unsupported classes are reported at INFO level and marked handled, returning
                    // null.
                    this.ThrowNotImplementedException("GetRoomrLocationIdFromEPANonRoom", MyFormat("EObject {0} not implemented", obj.Item1.ToString()), LogLevel.INFO);
                    handled = true;
                    break;
            }

            return lid;
        }
    }
}

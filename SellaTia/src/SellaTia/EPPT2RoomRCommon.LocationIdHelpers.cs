/*
 * Translates between room-model location IDs and end-point addressing made of a device ID, an
 * end-point type and an object number. GetPhysicalIdsOutput goes from room to end point: it finds
 * a crosspoint's output in the first audio configuration of a subroom, builds a device ID and a
 * one-based object number, and rewrites the crosspoint's output type and channel ID.
 * GetRoomrLocationIdFromEPA goes the other way: it resolves a device and an object-type pair from
 * the end-point data, then hands off to an overload or to GetRoomrLocationIdFromEPANonRoom. That
 * helper matches vtable plink entries by system number and serial number against kernel device
 * lists. Many unmatched cases are reported through ThrowNotImplementedException, and property and
 * block-number lookups read the shared PropertyTypeMapping and _ObjectToBlockNumberMapping tables.
 */
using RmrProtocol_V10;
using Slf;
using System;
using System.Linq;
using System.Runtime.Serialization.Json;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using System.Globalization;


namespace SellaTia
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Gets physical Ids of the given cross points (which will tell us what block it belongs).
        /// This information updates the given cross point (the passed in is by reference)
        /// </summary>
        /// <param name="cp"></param>
        /// <param name="room"></param>
        internal void GetPhysicalIdsOutput(CPhysicalRoom room, ref CCrosspoint cp, CKernel kernel, CVTable vtable, ref string name)
        {
            // The room-model data type picks which of the configuration's lists is searched below.
            // Types with no case reach the default branch for each subroom.
            EDataType roomrOutput = ConvertRoutableTypeToEObject(cp.OutputRoutableType);

            // These defaults survive if no subroom matches, giving an end point of device 0 and
            // object 0. A zero sepn means the system number is used as the channel ID.
            uint tempObjectId = 0;
            uint tempDid = 0;
            bool foundQuit = false;
            ushort sepn = 0;
            Tuple<byte, UInt16, UInt16> ep;
            decimal sysNum;

            // Subrooms are scanned in order and the first match wins; foundQuit ends this loop.
            // Only AudioConfigurations[0] of each subroom is examined, cast to CConfig.
            foreach (var subroom in room.Subrooms)
            {
                switch (roomrOutput)
                {
                    case EDataType.COutput:
                        // Matching is on ModelID against the crosspoint's current OutputChannelID,
                        // so on entry the channel ID must still hold a room model ID.
                        foreach (var outputList in ((CConfig)subroom.AudioConfigurations[0]).Outputs)
                        {
                            if (outputList.ModelID == cp.OutputChannelID)
                            {
                                // The last IDNode's zero-based ObjectID becomes a one-based object
                                // number (ObjectID 3 gives 4). The device ID comes from the first
                                // IDNode through GetFwDidFromModelID.
                                tempObjectId = outputList.LocationID.IDNode[outputList.LocationID.IDNode.Length - 1].ObjectID + 1;
                                tempDid = GetFwDidFromModelID(outputList.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputList.ChannelName;
                                foundQuit = true;
                                break;
                            }
                        }
                        // The break inside the foreach leaves only that list. This one leaves the
                        // switch, and the foundQuit check after the switch leaves the subroom
                        // loop.
                        break;
                    case EDataType.CSpeakerOutput:
                        foreach (var outputList in ((CConfig)subroom.AudioConfigurations[0]).SpeakerOutput)
                        {
                            if (outputList.ModelID == cp.OutputChannelID)
                            {
                                tempObjectId = outputList.LocationID.IDNode[outputList.LocationID.IDNode.Length - 1].ObjectID + 1;
                                tempDid = GetFwDidFromModelID(outputList.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputList.ChannelName;
                                foundQuit = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.CFader:
                        foreach (var outputList in ((CConfig)subroom.AudioConfigurations[0]).Faders)
                        {
                            if (outputList.ModelID == cp.OutputChannelID)
                            {
                                tempObjectId = outputList.LocationID.IDNode[outputList.LocationID.IDNode.Length - 1].ObjectID + 1;
                                tempDid = GetFwDidFromModelID(outputList.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputList.ChannelName;
                                foundQuit = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.CProcBlock:
                        foreach (var outputList in ((CConfig)subroom.AudioConfigurations[0]).ProcBlocks)
                        {
                            if (outputList.ModelID == cp.OutputChannelID)
                            {
                                tempObjectId = outputList.LocationID.IDNode[outputList.LocationID.IDNode.Length - 1].ObjectID + 1;
                                tempDid = GetFwDidFromModelID(outputList.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputList.ChannelName;
                                foundQuit = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.CTelcoTransmit:
                        foreach (var outputList in ((CConfig)subroom.AudioConfigurations[0]).TelcoTransmits)
                        {
                            if (outputList.ModelID == cp.OutputChannelID)
                            {
                                tempObjectId = outputList.LocationID.IDNode[outputList.LocationID.IDNode.Length - 1].ObjectID + 1;
                                tempDid = GetFwDidFromModelID(outputList.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputList.ChannelName;
                                foundQuit = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.CVoipTransmit:
                        // VoIP transmit outputs can be found in two lists, VoipTransmits and then
                        // SkypeTransmits.
                        foreach (var outputList in ((CConfig)subroom.AudioConfigurations[0]).VoipTransmits)
                        {
                            if (outputList.ModelID == cp.OutputChannelID)
                            {
                                tempObjectId = outputList.LocationID.IDNode[outputList.LocationID.IDNode.Length - 1].ObjectID + 1;
                                tempDid = GetFwDidFromModelID(outputList.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputList.ChannelName;
                                foundQuit = true;
                                break;
                            }
                        }

                        // This second list is searched even after a hit in the first, so a
                        // matching entry here overwrites the values just taken.
                        foreach (var outputList in ((CConfig)subroom.AudioConfigurations[0]).SkypeTransmits)
                        {
                            if (outputList.ModelID == cp.OutputChannelID)
                            {
                                tempObjectId = outputList.LocationID.IDNode[outputList.LocationID.IDNode.Length - 1].ObjectID + 1;
                                tempDid = GetFwDidFromModelID(outputList.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputList.ChannelName;
                                foundQuit = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.CUsbTransmit:
                        foreach (var outputList in ((CConfig)subroom.AudioConfigurations[0]).UsbTransmits)
                        {
                            if (outputList.ModelID == cp.OutputChannelID)
                            {
                                tempObjectId = outputList.LocationID.IDNode[outputList.LocationID.IDNode.Length - 1].ObjectID + 1;
                                tempDid = GetFwDidFromModelID(outputList.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputList.ChannelName;
                                foundQuit = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.CUsbTransmitExp:
                        foreach (var outputList in ((CConfig)subroom.AudioConfigurations[0]).UsbTransmitExps)
                        {
                            if (outputList.ModelID == cp.OutputChannelID)
                            {
                                // Only USB transmit expanders get a vtable-derived sepn. It is
                                // found through the parent's serial number and later replaces the
                                // system number as the channel ID.
                                string serial = GetSerialNumberFromParent(outputList.LocationID, kernel);
                                sepn = GetSepnFromVTable(outputList.LocationID, serial, kernel, vtable);

                                tempObjectId = outputList.LocationID.IDNode[outputList.LocationID.IDNode.Length - 1].ObjectID + 1;
                                tempDid = GetFwDidFromModelID(outputList.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputList.ChannelName;
                                foundQuit = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.CDanteOutput:
                        foreach (var outputList in ((CConfig)subroom.AudioConfigurations[0]).DanteOutput)
                        {
                            if (outputList.ModelID == cp.OutputChannelID)
                            {
                                tempObjectId = outputList.LocationID.IDNode[outputList.LocationID.IDNode.Length - 1].ObjectID + 1;
                                tempDid = GetFwDidFromModelID(outputList.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputList.ChannelName;
                                foundQuit = true;
                                break;
                            }
                        }
                        break;
                    default:
                        // The break after the report is reached only if
                        // ThrowNotImplementedException returns, and the subroom loop then
                        // continues with zeroed values.
                        ThrowNotImplementedException("GetPhysicalIds", MyFormat("Output object {0} not implemented.", roomrOutput.ToString()));
                        break;
                }

                if (foundQuit)
                    break;
            }

            // The end point is (device ID cast to byte, EPA end-point type for the room type,
            // one-based object number). The byte cast keeps only the low 8 bits of the device ID.
            ep = new Tuple<byte, ushort, ushort>((byte)tempDid,
                MyConvert.ToUInt16(GetEPAEndPointTypeFromRoomr((uint)roomrOutput)),
            MyConvert.ToUInt16(tempObjectId));

            // The system number is built from the device ID and the object number.
            sysNum = GetSystemNumbering(ep.Item1, ep.Item3);

            // From here the crosspoint holds EPA values rather than room-model values, so its
            // output type no longer means what ConvertRoutableTypeToEObject expects.
            cp.OutputRoutableType = ep.Item2;

            // A non-zero sepn is set only in the USB transmit expander branch.
            if (sepn == 0)
                cp.OutputChannelID = MyConvert.ToUInt32(sysNum);
            else
                cp.OutputChannelID = sepn;
        }

        /// <summary>
        /// Maps a property ID to its property-type byte through PropertyTypeMapping. uint.MaxValue
        /// returns 0 without a report, and any other unknown ID is reported by name.
        /// </summary>
        internal byte GetPropertyTypeIdFromPropertyId(uint propertyId)
        {
            byte result = 0;

            if (PropertyTypeMapping.ContainsKey(propertyId))
            {
                return PropertyTypeMapping[propertyId];
            }

            else if (propertyId != uint.MaxValue)
            {
                // The fallback name is the decimal text of the ID, formatted with a fixed en-US
                // culture.
                string niceProp = propertyId.ToString(new CultureInfo("en-US"));

                // A name from EProperties is preferred, then one from EOverriddenProperties, so
                // the report can show a readable name instead of a number.
                if (Enum.IsDefined(typeof(EProperties), (int)propertyId))
                {
                    niceProp = ((EProperties)propertyId).ToString();
                }
                else if (Enum.IsDefined(typeof(EOverriddenProperties), (int)propertyId))
                {
                    niceProp = ((EOverriddenProperties)propertyId).ToString();
                }
                ThrowNotImplementedException("GetPropertyTypeIdFromPropertyId", MyFormat("Property {0} not implemented.", niceProp));
            }

            // Reached for uint.MaxValue, or for an unknown ID if the reporting call returns; the
            // result is 0 in both cases.
            return result;
        }

        /// <summary>
        /// Gets the Roomr channel type relative to the EPA EPT.
        /// </summary>
        /// <param name="ept"></param>
        /// <returns></returns>
        internal EDataType GetRoomrChannelTypeFromEPA(decimal ept)
        {
            // Stays 0 when the end-point type is unknown or when no matching key qualifies.
            EDataType type = 0;

            // OBN not worried about, since we shouldnt have G* EPTs that use it anymore.

            UInt16 eptInt = MyConvert.ToUInt16(ept);
            // This is a reverse lookup by value, so each call scans the whole mapping. The result
            // is Item2 of the first qualifying key.
            if (_ObjectToBlockNumberMapping.ContainsValue(eptInt))
            {
                // Only keys whose two types are equal are considered. If the value exists only
                // under mixed keys, no key is found and the default type is kept.
                type = _ObjectToBlockNumberMapping.Where(keyPair => keyPair.Value.Equals(eptInt) && (keyPair.Key.Item1 == keyPair.Key.Item2)).Select(keyPair => keyPair.Key).FirstOrDefault()?.Item2 ?? type;
            }
            else
            {
                // An end-point type that is absent from every mapping value is reported rather
                // than mapped.
                ThrowNotImplementedException("GetRoomrChannelTypeFromEPA", MyFormat("end point type {0} not implemented", ept));
            }

            return type;
        }

        /// <summary>
        /// returns a CLocationID out of the kernel and vtable given the EPA information.
        /// </summary>
        /// <param name="vtable"></param>
        /// <param name="kernel"></param>
        /// <param name="isAGroup"></param>
        /// <param name="boxId"></param>
        /// <param name="ept"></param>
        /// <param name="epn"></param>
        /// <param name="bn"></param>
        /// <param name="pn"></param>
        /// <returns></returns>
        internal CLocationID GetRoomrLocationIdFromEPA(CVTable vtable, CKernel kernel, bool isAGroup, object boxId, ushort ept, ushort epn, decimal bn = 0, ushort pn = 0)
        {
            // handled tells the caller that a helper took charge of the request even when it
            // returned null, which stops the non-room fallback.
            bool handled = false;
            CLocationID roomrLocationId = null;

            // The device comes from the box ID, and the object pair comes from the end-point type,
            // block number and port number.
            CTimpDeviceProps dev = GetDeviceFromEPA(vtable, kernel, boxId);
            Tuple<EDataType, EDataType> obj = GetObjectFromEPA(ept, bn, pn);

            if (dev == null)
            {
                // Without a device, only end-point type 10000 yields a location. That location is
                // a single node whose ObjectID is epn minus one, so epn 5 gives 4. Because the
                // subtraction is unsigned, epn 0 wraps to uint.MaxValue.
                if (ept == 10000)
                {
                    roomrLocationId = new CLocationID();
                    roomrLocationId.IDNode = new CIDNode[1];
                    roomrLocationId.IDNode[0] = new CIDNode();
                    roomrLocationId.IDNode[0].Type = (uint)(ushort)obj.Item1;
                    roomrLocationId.IDNode[0].ObjectID = epn - 1u;
                }

                // Any other end-point type without a device returns null.
                return roomrLocationId;
            }

            // For USB transmit expanders the sub-type picks the location. Port control appends an
            // indexed node to the device location, USB transmit uses the device's TelcoConfig
            // location, and anything else uses the device location itself.
            if (obj.Item1 == EDataType.CUsbTransmitExp)
            {
                switch (obj.Item2)
                {
                    case EDataType.CPortControl:
                        roomrLocationId = AddNodeToLocationId(dev.LocationID, (ushort)EDataType.CPortControl, MyConvert.ToUInt16(GetRoomrObjectIndexFromEPA(ept, bn, pn)));
                        break;
                    case EDataType.CUsbTransmit:
                        roomrLocationId = dev.TelcoConfig.LocationID;
                        break;
                    default:
                        roomrLocationId = dev.LocationID;
                        break;
                }
            }
            else
            {
                // All other object types go to the overload, which reports through handled whether
                // it dealt with the request.
                roomrLocationId = GetRoomrLocationIdFromEPA(kernel, vtable, isAGroup, ept, epn, bn, pn, dev, obj, out handled);
            }


            // The expander branch leaves handled false, so a null location there also falls
            // through to the non-room lookup.
            if (roomrLocationId == null && handled == false)//Additional Device Types
            {
                roomrLocationId = GetRoomrLocationIdFromEPANonRoom(kernel, vtable, ept, epn, bn, pn, dev, obj, out handled);
            }

            return roomrLocationId;
        }

        /// <summary>
        /// Finds the system end-point number of an object on a device. It locates the kernel device
        /// from the first IDNode, then the vtable device with the same serial number, then a plink
        /// of the last node's type carrying serial sn.
        /// </summary>
        internal ushort GetSepnFromVTable(CLocationID locationID, string sn, CKernel kernel, CVTable vtable)
        {
            ushort sepn = 0;
            // This is the index of the last node, which holds the object's type and zero-based
            // index.
            int zeroBased = locationID.IDNode.Length - 1;

            CTimpDeviceProps timpDev = GetTimpDevFromIdNode(locationID.IDNode[0], kernel);
            if (timpDev != null)
            {
                CVTableDevice vDev = GetVTableDevFromTimpDev(timpDev, vtable);
                if (vDev != null)
                {
                    foreach (CVTablePlink plink in vDev.VTablePlink)
                    {
                        if (plink.Type == locationID.IDNode[zeroBased].Type && plink.SerialNumber == sn)
                        {
                            // The plink ID is split back into end-point parts using system 0, and
                            // Item3 serves as the object number below.
                            var ep = GetEPDataFromSystemNumbering((decimal)0, (decimal)plink.ID);

                            // For these types the first plink with the matching type and serial is
                            // taken, whatever its object number.
                            if (plink.Type == (UInt32)EDataType.CPortControl || plink.Type == (UInt32)EDataType.CGpioInput ||
                                plink.Type == (UInt32)EDataType.CGpioOutput || plink.Type == (UInt32)EDataType.CRlyProc ||
                                plink.Type == (UInt32)EDataType.CUsb)
                            {
                                sepn = MyConvert.ToUInt16(GetSystemNumbering((UInt32)timpDev.DID, ep.Item3));
                                break;
                            }
                            else if (plink.Type == (UInt32)EDataType.CIrDevice)
                            {
                                // IR devices match on the one-based index modulo 12. ObjectID 13
                                // gives 14, which is 2 modulo 12, so plink objects 2, 14 and so on
                                // match.
                                if ((locationID.IDNode[zeroBased].ObjectID + 1) % 12 != ep.Item3 % 12)
                                    continue;

                                sepn = MyConvert.ToUInt16(GetSystemNumbering((UInt32)timpDev.DID, ep.Item3));
                                break;
                            }
                            else
                            {
                                // Every other type matches on parity only, so ObjectID 0
                                // (one-based 1) pairs with an odd plink object number.
                                if ((locationID.IDNode[zeroBased].ObjectID + 1) % 2 != ep.Item3 % 2)
                                    continue;

                                sepn = MyConvert.ToUInt16(GetSystemNumbering((UInt32)timpDev.DID, ep.Item3));
                                break;
                            }
                        }
                    }
                }
                else
                    ThrowNotImplementedException("GetSepnFromVTable", "Could not find matching vTable Device");
            }
            else
                ThrowNotImplementedException("GetSepnFromVTable", "Could not find matching Timp Device");

            // A zero result means no plink matched, and it is reported even if one of the earlier
            // lookups has already reported.
            if (sepn == 0)
                ThrowNotImplementedException("GetSepnFromVTable", "Could not find matching PlinkTable Device");

            return sepn;
        }

        /// <summary>
        /// Returns the first vtable device whose serial number equals the kernel device's, or null.
        /// </summary>
        internal CVTableDevice GetVTableDevFromTimpDev(CTimpDeviceProps timpDev, CVTable vTable)
        {
            foreach (var dev in vTable.VTableDevice)
            {
                if (dev.SerialNumber == timpDev.SerialNumber)
                    return dev;
            }

            return null;
        }

        /// <summary>
        /// Returns the first kernel device whose first location node equals the given node by
        /// CIDNode.Equals, or null.
        /// </summary>
        internal CTimpDeviceProps GetTimpDevFromIdNode(CIDNode cIDNode, CKernel kernel)
        {
            foreach (var dev in kernel.TimpDevicePropObjs)
            {
                if (dev.LocationID.IDNode[0].Equals(cIDNode))
                    return dev;
            }

            return null;
        }

        #region Private Functions

        #region Nested Methods for GetRoomrLocationIdFromEPA

        /// <summary>
        /// Builds a location one level deeper than donor. Each donor node goes through the CIDNode
        /// copy constructor into a new array, and the extra node is appended with the given type
        /// and object ID.
        /// </summary>
        private CLocationID AddNodeToLocationId(CLocationID donor, ushort type, ushort objectId)
        {
            CLocationID locationid = new CLocationID();
            locationid.IDNode = new CIDNode[donor.IDNode.Length + 1];

            for (int i = 0; i < donor.IDNode.Length; i++)
            {
                locationid.IDNode[i] = new CIDNode((CIDNode)donor.IDNode[i]);
            }

            locationid.IDNode[donor.IDNode.Length] = new CIDNode();
            locationid.IDNode[donor.IDNode.Length].Type = type;
            locationid.IDNode[donor.IDNode.Length].ObjectID = objectId;

            return locationid;
        }

        /// <summary>
        /// handled starts false. It becomes true when a kernel device is matched, or when a case
        /// deliberately ends the search with or without a location.
        /// </summary>
        private CLocationID GetRoomrLocationIdFromEPANonRoom(CKernel kernel, CVTable vtable, ushort ept, ushort epn, decimal bn, ushort pn, CTimpDeviceProps dev, Tuple<EDataType, EDataType> obj, out bool handled)
        {
            handled = false;
            CLocationID roomrLocationId = null;

            switch (obj.Item1)
            {
                // IR devices are resolved through the vtable: compute a system end-point number,
                // find the plink with that ID, then find the Dialog20 device with the plink's
                // serial number.
                case EDataType.CIrDevice:

                    ushort sepn = 0;

                    // For a Dialog20 transmitter, end-point pairs 1–2, 3–4 and 5–6 map to objects
                    // 1, 2 and 3. Any other epn leaves sepn at 0.
                    if (obj.Item2 == EDataType.CDialog20Transmitter)
                    {
                        switch (epn)
                        {
                            case 1:
                            case 2:
                                sepn = MyConvert.ToUInt16(GetSystemNumbering((uint)dev.DID, 1));
                                break;
                            case 3:
                            case 4:
                                sepn = MyConvert.ToUInt16(GetSystemNumbering((uint)dev.DID, 2));
                                break;
                            case 5:
                            case 6:
                                sepn = MyConvert.ToUInt16(GetSystemNumbering((uint)dev.DID, 3));
                                break;
                            default:
                                break;
                        }
                    }
                    else
                        sepn = MyConvert.ToUInt16(GetSystemNumbering((uint)dev.DID, epn));

                    CVTablePlink plink = null;

                    // The first plink in any vtable device whose type is obj.Item1 and whose ID
                    // equals sepn is used.
                    foreach (var vDev in vtable.VTableDevice)
                    {
                        foreach (var plinkDev in vDev.VTablePlink)
                        {
                            if (plinkDev.Type == (ushort)obj.Item1 && plinkDev.ID == sepn)
                            {
                                plink = plinkDev;
                                break;
                            }
                        }

                        if (plink != null)
                            break;
                    }

                    if (plink != null)
                    {
                        // The loop continues after a match, so if several devices share the serial
                        // number, the last one wins.
                        foreach (var didObj in kernel.Dialog20DevicePropsArray)
                        {
                            if (didObj.SerialNumber == plink.SerialNumber)
                            {
                                if (obj.Item2 == EDataType.CDialog20Transmitter)
                                {
                                    // An odd epn selects the first transmitter and an even epn the
                                    // second. For example, epn 4 reaches object 2 and then the
                                    // second transmitter.
                                    switch (epn)
                                    {
                                        case 1: case 3: case 5:
                                            roomrLocationId = didObj.Dialog20Transmitter[0].LocationID;
                                            break;
                                        default:
                                            roomrLocationId = didObj.Dialog20Transmitter[1].LocationID;
                                            break;
                                    }
                                }
                                else
                                    roomrLocationId = didObj.LocationID;

                                handled = true;
                            }
                        }
                    }

                    break;
                // USB uses the same plink search, with epn taken directly. It matches against the
                // USB expander devices and reuses the sepn and plink variables declared in the IR
                // case.
                case EDataType.CUsb:
                    sepn = MyConvert.ToUInt16(GetSystemNumbering((uint)dev.DID, epn));

                    plink = null;

                    foreach (var vDev in vtable.VTableDevice)
                    {
                        foreach (var plinkDev in vDev.VTablePlink)
                        {
                            if (plinkDev.Type == (ushort)obj.Item1 && plinkDev.ID == sepn)
                            {
                                plink = plinkDev;
                                break;
                            }
                        }

                        if (plink != null)
                            break;
                    }

                    if (plink != null)
                    {
                        foreach (var didObj in kernel.CP2USBExpanderDevicePropsArray)
                        {
                            if (didObj.SerialNumber == plink.SerialNumber)
                            {
                                roomrLocationId = didObj.LocationID;
                                handled = true;
                            }
                        }
                    }
                    break;
                // The GPIO processor case follows the USB pattern but searches the GPIO expander
                // device list.
                case EDataType.CGpioProc:
                    sepn = MyConvert.ToUInt16(GetSystemNumbering((uint)dev.DID, epn));

                    plink = null;

                    foreach (var vDev in vtable.VTableDevice)
                    {
                        foreach (var plinkDev in vDev.VTablePlink)
                        {
                            if (plinkDev.Type == (ushort)obj.Item1 && plinkDev.ID == sepn)
                            {
                                plink = plinkDev;
                                break;
                            }
                        }

                        if (plink != null)
                            break;
                    }

                    if (plink != null)
                    {
                        foreach (var didObj in kernel.CP2GPIOExpanderDevicePropsArray)
                        {
                            if (didObj.SerialNumber == plink.SerialNumber)
                            {
                                roomrLocationId = didObj.LocationID;
                                handled = true;
                            }
                        }
                    }
                    break;
                case EDataType.CWindow:
                    //The same PPT command does to both Window 1 and Window 2. Since they are being merged, return null
                    handled = true;
                    break;
                default:
                    // handled is set after the report, in case ThrowNotImplementedException
                    // returns.
                    ThrowNotImplementedException("GetRoomrLocationIdFromEPANonRoom", MyFormat("EObject {0} not implemented", obj.Item1.ToString()));
                    handled = true;
                    break;
            }

            return roomrLocationId;
        }

        #endregion

        #endregion
    }
}

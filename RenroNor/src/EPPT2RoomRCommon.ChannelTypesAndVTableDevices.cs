/*
 * Maps endpoint addresses (endpoint type, endpoint number, block and port numbers) from a profile
 * onto RoomR channel types and location IDs, and maps location IDs back to system endpoint numbers
 * through the vTable. GetRoomrLocationIdFromEPA finds the Timp, huddle and Dialog360 devices for
 * the box and classifies the endpoint with GetObjectFromEPA. It resolves the special-cased base
 * objects itself, then falls back to a room overload and last to GetRoomrLocationIdFromEPANonRoom.
 * A handled flag passed between these stages stops the later fallbacks once a stage has claimed
 * the endpoint, even when it found nothing. GetSepnFromVTable matches a location ID to a vTable
 * plink by owning device, leaf type and serial number, and the GPIO branch of the location lookup
 * depends on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RmrProtocol_V10;


namespace RenroNor {
    public partial class EPPT2RoomRCommon {

        ///<summary>
        /// Takes in an endpoint type and returns the RoomR Channel type
        ///</summary>
        ///<param name="ept" -> Endpoint Type></param>
        internal Constants.EDataType GetRoomrChannelTypeFromEPA( decimal ept ) {
            // The zero-valued enum is the fallback result: it is returned when no self-paired key
            // maps to this endpoint type, or when the type is reported as unimplemented.
            Constants.EDataType channelType = (Constants.EDataType)0;

            // The mapping's values are compared as UInt16, so the decimal endpoint type is
            // converted first; the conversion's behaviour on fractional or out-of-range input is
            // up to MyConvert.
            UInt16 eptFromEPT = MyConvert.ToUInt16( ept );

            if( _ObjectToBlockNumberMapping.ContainsValue( eptFromEPT ) ) {
                // Only self-paired keys (Item1 == Item2) count. When the value exists only under
                // mixed pairs, no key is found and the default channel type is kept.
                channelType = _ObjectToBlockNumberMapping
                                .Where( keyPair => keyPair.Value.Equals( eptFromEPT ) && keyPair.Key.Item1 == keyPair.Key.Item2 )
                                .Select( keyPair => keyPair.Key).FirstOrDefault()?.Item2 ?? channelType;
            }else{
                // This report is made at Error level. If it returns normally, channelType is still
                // zero and that value is returned.
                ThrowNotImplementedException( "GetRoomrChannelTypeFromEPA", MyFormat( "end point type {0} not implemented", ept ), Slf.LogLevel.Error );
            }

            return channelType;
        }


        ///<summary>
        /// Returns the Roomr LocationID from the vTable/EPT/EPN in the envision profile
        ///</summary>
        ///<param name="kernel"></param>
        ///<param name="vTable"></param>
        ///<param name="isAGroup"></param>
        ///<param name="boxId"></param>
        ///<param name="ept" -> endPtType></param>
        ///<param name="epn" -> endPtNum></param>
        ///<param name="bn" -> BlockNumber></param>
        ///<param name="pn" -> Port Number defaulted if not passed in></param>
        ///<param name="endPtNo>
        ///<return></returns>
        internal CLocationID GetRoomrLocationIdFromEPA( CVTable vtable, CKernel kernel, bool isAGroup, object boxId, UInt16 ept, UInt16 epn, decimal bn = 0, UInt16 pn = 0, uint endPtNo = 0 ) {
            //The EPTableLookup method can return incorrect values for certain base objects, most notably with the TelcoConfig,
            //the DanteCardInfo, the Serial Port, and the Individual ethernet values.  This issue needs to be handled on a
            //case by case basis
            bool handled = false;

            // Stays null for every path that claims the endpoint but finds nothing, for example a
            // B_TIMP object on a box with no Timp device.
            CLocationID locationID = null;

            // All three device kinds are looked up for the same box. The branches below then pick
            // one kind based on the object class from GetObjectFromEPA.
            CTimpDeviceProps timpDevice = GetTimpDeviceFromEPA( vtable, kernel, boxId );
            CHuddleDeviceProps hudDevice = GetHuddleDeviceFromEPA( vtable, kernel, boxId );
            CDialog360DeviceProps d360Device = GetD360DeviceFromEPA( vtable, kernel, boxId );
            // Item1 is the base object class and Item2 the sub-object. The last argument tells
            // GetObjectFromEPA whether the box lacks a Timp device.
            Tuple<Constants.EDataType, Constants.EDataType> epaObject = GetObjectFromEPA( ept, bn, pn, timpDevice == null );
            // When the box has none of the three device kinds, this block is skipped and handled
            // stays false, so the room overload at the bottom runs instead.
            if( ( hudDevice != null ) || ( timpDevice != null ) || d360Device != null ) {
                if( epaObject.Item1 == Constants.EDataType.B_TIMP ) {
                    // B_TIMP is claimed even when timpDevice is null. The early return below then
                    // hands back null without trying any fallback.
                    handled = true;
                    if( timpDevice != null ) {
                        switch( epaObject.Item2 ) {
                        case Constants.EDataType.O_DANTECARDINFO:
                            locationID = new CLocationID( timpDevice.DanteCardInfo.LocationID );
                            break;

                        case Constants.EDataType.O_TELCOCONFIG:
                            locationID = new CLocationID( timpDevice.TelcoConfig.LocationID );
                            break;

                        case Constants.EDataType.E_ETHERNET:
                            // The Ethernet values array is indexed by the object index derived
                            // from ept, bn and pn. The scaled output is not used here.
                            UInt32 ethValueIndex = GetRoomrObjectIndexFromEPA( ept, bn, pn, out bool scaled );
                            locationID = new CLocationID( timpDevice.EthernetValues[ethValueIndex].LocationID );
                            break;

                        case Constants.EDataType.O_SERIAL_PORT:
                            locationID = new CLocationID( timpDevice.SerialPort.LocationID );
                            break;

                        case Constants.EDataType.M_IPVLAN:
                            // Port numbers split the VoIP VLAN: pn 4–9 uses the first Ethernet
                            // value and pn 11–15 the second. Any other port, for example pn 10,
                            // resolves to the VLAN object itself.
                            if( ( pn >= 4 && pn <= 9 ) ) {
                                locationID = new CLocationID( timpDevice.VoipVlan.EthernetValues[0].LocationID ); //Use first one as both have the ObjectID
                            } else if( ( pn >= 11 && pn <= 15 ) ) {
                                locationID = new CLocationID( timpDevice.VoipVlan.EthernetValues[1].LocationID ); ;
                            } else {
                                locationID = new CLocationID( timpDevice.VoipVlan.LocationID );
                            }
                            break;

                        case Constants.EDataType.O_TELCOBASE:
                            locationID = new CLocationID( timpDevice.VoipBase.LocationID );
                            break;

                        case Constants.EDataType.O_VOIPSKYPEBASE:
                            locationID = new CLocationID( timpDevice.VoipSkypeBase.LocationID );
                            break;

                        case Constants.EDataType.B_CAMERA:
                            locationID = new CLocationID( timpDevice.CameraProps.LocationID );
                            break;

                        default:
                            // Block 16, port 2 is routed to the VoIP VLAN even when
                            // GetObjectFromEPA classified it as some other sub-object. Everything
                            // else falls back to the Timp device's own location.
                            if( ( bn == 16 ) && ( pn == 2 ) ) {
                                locationID = new CLocationID( timpDevice.VoipVlan.LocationID );
                            } else {
                                locationID = new CLocationID( timpDevice.LocationID );
                            }
                            break;
                        }

                    }
                    return locationID;  //Nothing more to do with ENVI Timps
                } else if( epaObject.Item1 == Constants.EDataType.E_PRESETS ) {
                    handled = true;
                    // With a null hudDevice, handled is already true and locationID is null, so
                    // both fallbacks below are skipped and the method returns null.
                    if( hudDevice != null ) {
                        switch( epaObject.Item2 ) {
                        case Constants.EDataType.E_ETHERNET:
                            UInt32 ethValueIndex = GetRoomrObjectIndexFromEPA( ept, bn, pn, out bool scaled );
                            locationID = new CLocationID( hudDevice.EthernetValues[ethValueIndex].LocationID );
                            break;

                        default:
                            locationID = new CLocationID( hudDevice.LocationID );
                            break;
                        }

                        return locationID;
                    }
                } else if( epaObject.Item1 == Constants.EDataType.E_360PRESETS ) {
                    handled = true;
                    // As with the huddle branch, a missing Dialog360 device leaves handled true
                    // and the result null.
                    if( d360Device != null ) {
                        switch( epaObject.Item2 ) {
                        case Constants.EDataType.E_ETHERNET:
                            UInt32 ethValueIndex = GetRoomrObjectIndexFromEPA( ept, bn, pn, out bool scaled );
                            locationID = new CLocationID( d360Device.EthernetValues[ethValueIndex].LocationID );
                            break;

                        default:
                            locationID = new CLocationID( d360Device.LocationID );
                            break;
                        }

                        return locationID;
                    }
                } else if( ( epaObject.Item1 == Constants.EDataType.O_GPIO && ept == 32 ) || ept == 31 ) {
                    bool found = false;
                    foreach( CCP2GPIOExpanderDeviceProps gpio in kernel.CP2GPIOExpanderDevicePropsArray ) {
                        // Set by the inner loop so that the outer scan over expanders stops at the
                        // first matching pin.
                        if( found ) {
                            break;
                        }
                        // The serial number of the pin's parent expander is needed so
                        // GetSepnFromVTable can match plinks that belong to that expander.
                        string sn = GetSerialNumberFromParent( gpio.LocationID, kernel );
                        foreach( CGPIOPin pin in gpio.GPIOPin ) {
                            // A pin is only a candidate when its vTable system endpoint number
                            // equals the endPtNo passed in.
                            ushort sepn = GetSepnFromVTable( pin.LocationID, sn, kernel, vtable );
                            if( sepn == endPtNo ) {
                                //Now, we can verify we have the PIN number for this one
                                CIDNode node = pin.LocationID.IDNode[pin.LocationID.IDNode.Length - 1];
                                // ept 32 pins are numbered from object ID 12, so object ID 12
                                // gives pin 1. ept 31 pins start at object ID 0, so object ID 0
                                // gives pin 1. The result must equal epn.
                                int num = ( ept == 32 ) ? ( (int)node.ObjectID - 12 + 1 ) : ( (int)node.ObjectID + 1 );
                                if( num == epn ) {
                                    locationID = new CLocationID( pin.LocationID );
                                    found = true;
                                    break;
                                }
                            }
                        }
                    }
                    // Claimed even when no pin matched, so an unmatched GPIO endpoint returns null
                    // rather than reaching the non-room lookup.
                    handled = true;
                } else {
                    // Any other object class on a device box goes to the room overload, which
                    // decides through its out parameter whether later stages may try.
                    locationID = GetRoomrLocationIdFromEPA( kernel, vtable, isAGroup, ept, epn, bn, pn, timpDevice, hudDevice, d360Device, epaObject, out handled );
                }

            }

            // Reached unclaimed when the box had none of the three devices, or when the room
            // overload above produced nothing and left handled false.
            if( locationID == null && !handled ) {
                locationID = GetRoomrLocationIdFromEPA( kernel, vtable, isAGroup, ept, epn, bn, pn, timpDevice, hudDevice, d360Device, epaObject, out handled );
            }

            if( locationID == null && !handled ) {
                // This is the last stage. Its handled output is discarded because nothing follows
                // it.
                locationID = GetRoomrLocationIdFromEPANonRoom( kernel, vtable, epn, timpDevice, hudDevice,  epaObject, out _ );
            }

            return locationID;
        }

        /// <summary>
        /// Printer locationID.IDNode <EObject and ObjectID>
        /// </summary>
        internal void PrintLocationID( string method, CLocationID id ) {
            // A null ID produces no output. Otherwise each node is rendered as "Type:ObjectID "
            // with the type shown as its EDataType name, and the whole string is reported at Info
            // level.
            if( id != null ) {
                string str = string.Empty;
                foreach( CIDNode idn in id.IDNode ) {
                    str += string.Format( "{0}:{1} ", (Constants.EDataType)idn.Type, idn.ObjectID );
                }
                ThrowNotImplementedException( method, str, Slf.LogLevel.Info );
            }
        }

        ///<summary>
        /// Returns the serial value from the VTable given the locationId and serial number
        ///</summary>
        ///<param name="locationID"></param>
        ///<param name="sn"></param>
        internal UInt16 GetSepnFromVTable( CLocationID locationID, string sn, CKernel kernel, CVTable vtable ) {
            // Zero means "not found yet". Each later stage runs only while sepn is still zero, and
            // zero is returned if every stage fails.
            UInt16 sepn = 0;
            // The leaf node (the last IDNode) describes the object itself. IDNode[0] identifies
            // the owning box.
            int lastIndex = locationID.IDNode.Length - 1;

            // A Timp match takes priority over a huddle match when both exist for the same first
            // node.
            CTimpDeviceProps tmpBox = GetTimpDevFromIdNode( locationID.IDNode[0], kernel );
            CHuddleDeviceProps hudDev = GetHuddleDevFromIdNode( locationID.IDNode[0], kernel );

            CVTableDevice dev = null;
            UInt32 boxId = 0;
            // A Timp device is matched to its vTable device by serial number. A huddle simply
            // takes the first vTable device. boxId re-bases per-box numbers into system numbers.
            if( tmpBox != null ) {
                dev = GetVTableDevFromTimpDev( tmpBox, vtable );
                boxId = (UInt32)tmpBox.DID;
            } else if( hudDev != null ) {
                dev = GetVTableDevFromHuddleDev( vtable );
                boxId = hudDev.DID;
            } else {
                // With neither device found, dev stays null, so the vTable-device report at the
                // end of the dev check also fires and the final fallback reports again.
                ThrowNotImplementedException( "GetSepnFromVTable", "Could not find matching Timp Device", Slf.LogLevel.Fatal );
            }

            if( dev != null ) {
                foreach( CVTablePlink plink in dev.VTablePlink ) {
                    // Only plinks whose type equals the leaf's type and whose serial number equals
                    // sn are considered. The loop stops at the first one that survives the filters
                    // below.
                    if( plink.Type == locationID.IDNode[lastIndex].Type && plink.SerialNumber == sn ) {
                        switch( plink.Type ) {
                        case ( Int32 )Constants.EDataType.O_PAGEPAIR:
                        case ( Int32 )Constants.EDataType.O_RELAY:
                        case ( Int32 )Constants.EDataType.O_INTERLOCK: {
                                // Paired objects share a type, so they are told apart by parity:
                                // leaf ObjectID 3 against plink ID 6 gives 1 against 0, and that
                                // plink is skipped.
                                if( locationID.IDNode[lastIndex].ObjectID % 2 != plink.ID % 2 ) {
                                    continue;
                                }
                            }
                            break;

                        case ( Int32 )Constants.EDataType.O_INTERLOCK_SOURCE:
                        case ( Int32 )Constants.EDataType.O_RELAY_SOURCE: {
                                // Source objects come in groups of four and are matched by ID
                                // modulo 4. For example, ObjectID 5 matches plink IDs 1, 5, 9 and
                                // so on.
                                if( locationID.IDNode[lastIndex].ObjectID % 4 != plink.ID % 4 ) {
                                    continue;
                                }
                            }
                            break;
                        }

                        // The plink ID is split into system-numbering parts with a zero base.
                        // Item3 is used below as the per-box endpoint number.
                        Tuple<byte, ushort, ushort> tup = GetEPDataFromSystemNumbering( 0, plink.ID );
                        switch( plink.Type ) {
                        //NOTE - this is just a band array to deal with certain objects that shouldn't match up properly in the code below
                        case ( Int32 )Constants.EDataType.M_MUTER:
                        case ( Int32 )Constants.EDataType.O_TRISTATE:
                        case ( Int32 )Constants.EDataType.O_RS232:
                        case ( Int32 )Constants.EDataType.O_IR:
                        case ( Int32 )Constants.EDataType.O_RS422:
                        case ( Int32 )Constants.EDataType.O_GPIOEXPANDER:
                        case ( Int32 )Constants.EDataType.O_RELAY:
                        case ( Int32 )Constants.EDataType.O_RELAY_SOURCE:
                        case ( Int32 )Constants.EDataType.O_PULSE:
                        case ( Int32 )Constants.EDataType.O_INDEX_MAP:
                        case ( Int32 )Constants.EDataType.O_UTONET:
                        case ( Int32 )Constants.EDataType.O_USBEXPANDER:
                        case ( Int32 )Constants.EDataType.O_INPUTEXPANDER:
                        case ( Int32 )Constants.EDataType.O_OUTPUTEXPANDER:
                        case ( Int32 )Constants.EDataType.O_SERIALEXPANDER:
                        case ( Int32 )Constants.EDataType.O_BLUETOOTH:
                        case ( Int32 )Constants.EDataType.O_PAGEPAIR:
                        case ( Int32 )Constants.EDataType.O_INTERLOCK:
                        case ( Int32 )Constants.EDataType.O_INTERLOCK_SOURCE:
                            // The types listed above take the plink's per-box number as-is, with
                            // no further check against the leaf's object ID.
                            sepn = MyConvert.ToUInt16( GetSystemNumbering( boxId, tup.Item3 ) );
                            break;
                        case ( Int32 )Constants.EDataType.O_DYNAMIC_AS:
                            // Dynamic objects ignore the plink's number and use the leaf's
                            // zero-based ObjectID plus one.
                            sepn = MyConvert.ToUInt16( GetSystemNumbering( boxId, locationID.IDNode[lastIndex].ObjectID + 1 ) );
                            break;
                        case ( Int32 )Constants.EDataType.O_GPIO: {
                                // GPIO pins repeat every 12 numbers. For example, ObjectID 13
                                // gives 14 % 12 = 2, so plinks whose Item3 is 2, 14 and so on
                                // match, and others continue the scan.
                                if( ( (ushort)( locationID.IDNode[lastIndex].ObjectID + 1 ) % 12 ) != ( tup.Item3 % 12 ) ) {
                                    continue;
                                } else {
                                    sepn = MyConvert.ToUInt16( GetSystemNumbering( boxId, tup.Item3 ) );
                                }
                            }
                            break;
                        default:
                            // Any other type is matched by parity between ObjectID+1 and Item3, so
                            // ObjectID 0 pairs with odd Item3 values.
                            if( ( (ushort)( locationID.IDNode[lastIndex].ObjectID + 1 ) % 2 ) != ( tup.Item3 % 2 ) ) {
                                continue;
                            } else {
                                sepn = MyConvert.ToUInt16( GetSystemNumbering( boxId, tup.Item3 ) );
                            }
                            break;
                        }
                        // Exits the plink loop once a plink has passed its filters. The continue
                        // statements above move on to the next plink instead.
                        break;
                    }
                }

                // Second stage: look for a plink whose whole location ID equals the one given, and
                // number it from that plink's leaf ObjectID plus one.
                if( sepn == 0 ) {
                    CVTablePlink p = dev.VTablePlink.FirstOrDefault( x =>  x.LocationID.Equals( locationID ) );
                    if( p != null ) {
                        lastIndex = p.LocationID.IDNode.Length - 1;
                        sepn = MyConvert.ToUInt16( GetSystemNumbering( boxId, p.LocationID.IDNode[lastIndex].ObjectID + 1 ) );
                    }
                }

                if( sepn == 0 ) {
                    // Third stage, for Ethernet values only. The node before the leaf is taken as
                    // the value's parent, and a plink of that parent type on the same serial is
                    // looked up.
                    if( locationID.IDNode[lastIndex].Type == ( int )Constants.EDataType.O_ETHERNET_VALUE ) {
                        //There should only be one serial number (Ethernet) on a device, if there are more then the calling loop needs to use that
                        List<CVTablePlink> plinks = dev.VTablePlink.Where( x =>  x.SerialNumber == sn && x.LocationID.IDNode[x.LocationID.IDNode.Length - 1].Type == locationID.IDNode[lastIndex - 1].Type ).ToList();
                        // Exactly one parent plink is required. The value's offset is added to it,
                        // so parent ObjectID 4 with value ObjectID 2 gives 4+1+2 = 7 before system
                        // numbering.
                        if( plinks.Count() == 1 ) {
                            int thisLastIndex = plinks[0].LocationID.IDNode.Length - 1;
                            sepn = MyConvert.ToUInt16( GetSystemNumbering( boxId, plinks[0].LocationID.IDNode[thisLastIndex].ObjectID + 1 + locationID.IDNode[lastIndex].ObjectID ) );
                        }
                    }
                }
            } else {
                ThrowNotImplementedException( "GetSepnFromVTable", "Could not find matching vTable Device", Slf.LogLevel.Fatal );
            }

            // Final stage: either device kind falls back to the leaf's ObjectID plus one. Without
            // a device, the Error report is made and zero is returned.
            if( sepn == 0 ) {
                if( hudDev != null ) {
                    sepn = MyConvert.ToUInt16( GetSystemNumbering( boxId, locationID.IDNode[lastIndex].ObjectID + 1 ) );
                } else if( tmpBox != null ) {
                    sepn = MyConvert.ToUInt16( GetSystemNumbering( boxId, locationID.IDNode[lastIndex].ObjectID + 1 ) );
                } else {
                    ThrowNotImplementedException( "GetSepnFromVTable", string.Format( "Could not find matching PlinkTable Device ({0})", locationID ), Slf.LogLevel.Error );
                }
            }
            return sepn;
        }

        ///<summary>
        /// Retursn the VTable Device for the TimpDev passed in if it exists, otherwise returns null
        ///</summary>
        ///<param name="TimpDevice"></param>
        ///<param name="VTable"></param>
        internal CVTableDevice GetVTableDevFromTimpDev( CTimpDeviceProps timpDev, CVTable vTable ) {
            // A null vTable yields null. FirstOrDefault also yields null when no vTable device has
            // the Timp's serial number.
            if( vTable == null ) {
                return null;
            }
            return vTable.VTableDevice.FirstOrDefault( x =>  x.SerialNumber == timpDev.SerialNumber );
        }


        ///<summary>
        /// Returns the VTable Device for the TimpDev passed in if it exists, otherwise returns null
        ///</summary>
        ///<param name="HuddleDev"></param>
        ///<param name="VTable"></param>
        internal CVTableDevice GetVTableDevFromHuddleDev( CVTable vTable ) {
            // The device argument is not needed: whatever vTable device comes first is returned,
            // and an empty or null vTable gives null.
            if( vTable != null ) {
                foreach( CVTableDevice vTableDevice in vTable.VTableDevice ) {
                    return vTableDevice;    //Only Worry about the first entry, Since this is for a Hudddle we dont care
                }
            }
            return null;
        }
        /// <summary>
        /// Behaves like the huddle lookup: it returns the first vTable device, or null when there
        /// is none.
        /// </summary>
        internal CVTableDevice GetVTableDevFromD360Dev( CVTable vTable ) {
            if( vTable != null ) {
                foreach( CVTableDevice vTableDevice in vTable.VTableDevice ) {
                    return vTableDevice;    //Only Worry about the first entry, Since this is for a Huddle we dont care
                }
            }
            return null;
        }

        ///<summary>
        /// Returns the Timp device associated with the locationID passed in
        ///</summary>
        ///<param name="cIDNode"></param>
        ///<param name="kernel"></param>
        internal CTimpDeviceProps GetTimpDevFromIdNode( CIDNode cIDNode, CKernel kernel ) {
            // Scans every Timp device and returns the first whose first ID node equals the given
            // node, or null when none does.
            foreach( CTimpDeviceProps myDev in kernel.TimpDevicePropObjs ) {
                if( myDev.LocationID.IDNode[0].Equals( cIDNode ) ) {
                    return myDev;
                }
            }
            return null;
        }
        /// <summary>
        /// Same first-node match as the Timp lookup, over the huddle devices.
        /// </summary>
        internal CHuddleDeviceProps GetHuddleDevFromIdNode( CIDNode cIDNode, CKernel kernel ) {
            foreach( CHuddleDeviceProps myDev in kernel.HuddleDeviceProps ) {
                if( myDev.LocationID.IDNode[0].Equals( cIDNode ) ) {
                    return myDev;
                }
            }
            return null;
        }
        /// <summary>
        /// Same first-node match as the Timp lookup, over the Dialog360 devices.
        /// </summary>
        internal CDialog360DeviceProps GetD360DevFromIdNode( CIDNode cIDNode, CKernel kernel ) {
            foreach( CDialog360DeviceProps myDev in kernel.Dialog360DeviceProps ) {
                if( myDev.LocationID.IDNode[0].Equals( cIDNode ) ) {
                    return myDev;
                }
            }
            return null;
        }

        ///<summary>
        /// This retrieves the locationID for the objects not on Timps or Rooms, (GPIOPins, CP2XXXExpanders)
        ///</summary>
        ///<param name="vTable"></param>
        ///<param name="epn"></param>
        ///<param name="dev"></param>
        ///<param name="hdev"></param>
        ///<param name="obj"></param>
        ///<param name="handled"></param>
        private CLocationID GetRoomrLocationIdFromEPANonRoom( CKernel kernel, CVTable vtable, UInt16 epn, CTimpDeviceProps dev, CHuddleDeviceProps hdev,Tuple<Constants.EDataType, Constants.EDataType> obj, out bool handled ) {
            // Starts unclaimed. Only the expander and Bluetooth branches that find a device, the
            // device-info case and the unimplemented default set it to true.
            handled = false;
            CLocationID locationID = null;

            // The box ID re-bases epn into a system number. It comes from the Timp if present,
            // otherwise from the huddle, and is left zero when neither exists.
            UInt32 bxId = 0;
            if( dev != null ) {
                bxId = (uint)dev.DID;
            } else if( hdev != null ) {
                bxId = hdev.DID;
            }

            switch( obj.Item1 ) {

            case Constants.EDataType.O_GPIO: {
                    // Endpoint numbers 1–4 select kernel GPIO pins 0–3. Any other epn leaves the
                    // result null and handled false.
                    switch( epn ) {
                    case 1:
                        locationID = new CLocationID( kernel.GPIOPins[0].LocationID );
                        break;
                    case 2:
                        locationID = new CLocationID( kernel.GPIOPins[1].LocationID );
                        break;
                    case 3:
                        locationID = new CLocationID( kernel.GPIOPins[2].LocationID );
                        break;
                    case 4:
                        locationID = new CLocationID( kernel.GPIOPins[3].LocationID );
                        break;
                    default:
                        break;
                    }
                }
                break;

            case Constants.EDataType.O_GPIOEXPANDER: {
                    UInt16 sepn = 0;
                    // For Dialog 2.0 receivers, epn 1–6 all map to system number 1. Any other epn
                    // leaves sepn at zero.
                    if( obj.Item2 == Constants.EDataType.O_DIALOG_20_RECEIVER ) {
                        //This is odd, but both, tx's with their 1/2,3/4,5/6, adn both rx, both refert back to the same identifier in the VTable 
                        switch( epn ) {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                            sepn = MyConvert.ToUInt16( GetSystemNumbering( bxId, 1 ) ); //All these will resolve to 1
                            break;
                        }
                    } else {
                        sepn = MyConvert.ToUInt16( GetSystemNumbering( bxId, epn ) );
                    }
                    CVTablePlink myPlink = null;
                    // Takes the first plink, across all vTable devices, that has the expander type
                    // and the computed system number. Its serial number then identifies the
                    // physical device.
                    foreach( CVTableDevice device in vtable.VTableDevice ) {
                        foreach( CVTablePlink plink in device.VTablePlink ) {
                            if( plink.Type == ( ushort )obj.Item1 && plink.ID == sepn ) {
                                myPlink = plink;
                                break;
                            }
                        }
                        if( myPlink != null ) { break; }
                    }

                    if( myPlink != null ) {
                        // The loop does not stop on a match, so if several Dialog 2.0 devices
                        // share the serial number, the last one sets the result.
                        foreach( CDialog20DeviceProps device in kernel.Dialog20DevicePropsArray ) {
                            if( device.SerialNumber == myPlink.SerialNumber ) {
                                if( obj.Item2 == Constants.EDataType.O_DIALOG_20_RECEIVER ) {
                                    // Odd endpoints 1, 3 and 5 resolve to transmitter 0. Every
                                    // other epn, including 2, 4 and 6, resolves to transmitter 1.
                                    switch( epn ) {
                                    case 1:
                                    case 3:
                                    case 5:
                                        locationID = new CLocationID( device.Dialog20Transmitter[0].LocationID );
                                        break;
                                    default:
                                        locationID = new CLocationID( device.Dialog20Transmitter[1].LocationID );
                                        break;
                                    }
                                } else {
                                    locationID = new CLocationID( device.LocationID ); ;
                                }

                                handled = true;
                            }
                        }
                    }
                }
                break;
            case Constants.EDataType.O_USBEXPANDER: {
                    // Same plink search as for the GPIO expander, but epn is numbered directly,
                    // with no receiver remapping.
                    UInt16 sepn = MyConvert.ToUInt16( GetSystemNumbering( bxId, epn ) );
                    CVTablePlink myPlink = null;
                    foreach( CVTableDevice device in vtable.VTableDevice ) {
                        foreach( CVTablePlink plink in device.VTablePlink ) {
                            if( plink.Type == ( ushort )obj.Item1 && plink.ID == sepn ) {
                                myPlink = plink;
                                break;
                            }
                        }
                        if( myPlink != null ) { break; }
                    }

                    if( myPlink != null ) {
                        foreach( CCP2USBExpanderDeviceProps device in kernel.CP2USBExpanderDevicePropsArray ) {
                            if( device.SerialNumber == myPlink.SerialNumber ) {
                                // A moniker sub-object resolves to the expander's serial port.
                                // Anything else resolves to the expander device.
                                if( obj.Item2 == Constants.EDataType.O_MONIKER ) {
                                    locationID = new CLocationID( device.SerialPort.LocationID );
                                } else {
                                    locationID = new CLocationID( device.LocationID );
                                }
                                handled = true;
                            }
                        }
                    }
                }
                break;

            // Input expanders are resolved against the CP2 GPIO expander device list, matched by
            // the plink's serial number.
            case Constants.EDataType.O_INPUTEXPANDER: {
                    UInt16 sepn = MyConvert.ToUInt16( GetSystemNumbering( bxId, epn ) );
                    CVTablePlink myPlink = null;
                    foreach( CVTableDevice device in vtable.VTableDevice ) {
                        foreach( CVTablePlink plink in device.VTablePlink ) {
                            if( plink.Type == ( ushort )obj.Item1 && plink.ID == sepn ) {
                                myPlink = plink;
                                break;
                            }
                        }
                        if( myPlink != null ) { break; }
                    }

                    if( myPlink != null ) {
                        foreach( CCP2GPIOExpanderDeviceProps device in kernel.CP2GPIOExpanderDevicePropsArray ) {
                            if( device.SerialNumber == myPlink.SerialNumber ) {
                                if( obj.Item2 == Constants.EDataType.O_MONIKER ) {
                                    locationID = new CLocationID( device.SerialPort.LocationID );
                                } else {
                                    locationID = new CLocationID( device.LocationID );
                                }
                                handled = true;
                            }
                        }
                    }
                }
                break;

            case Constants.EDataType.O_BLUETOOTH: {
                    // Bluetooth uses the same type-and-number plink search. It has no sub-object
                    // distinction and takes the device's own location.
                    UInt16 sepn = MyConvert.ToUInt16( GetSystemNumbering( bxId, epn ) );
                    CVTablePlink myPlink = null;
                    foreach( CVTableDevice device in vtable.VTableDevice ) {
                        foreach( CVTablePlink plink in device.VTablePlink ) {
                            if( plink.Type == ( ushort )obj.Item1 && plink.ID == sepn ) {
                                myPlink = plink;
                                break;
                            }
                        }
                        if( myPlink != null ) { break; }
                    }

                    if( myPlink != null ) {
                        foreach( CBluetoothDeviceProps device in kernel.BluetoothDeviceProps ) {
                            if( device.SerialNumber == myPlink.SerialNumber ) {
                                locationID = new CLocationID( device.LocationID ); ;
                                handled = true;
                            }
                        }
                    }
                }
                break;

            case Constants.EDataType.B_DEVICEINFO:
                // Claimed with a null result, so device-info endpoints produce no location ID.
                handled = true; //Skipping the device info for now 
                break;
            // These fall through with handled false and a null result, because an earlier stage
            // has already looked them up.
            case Constants.EDataType.O_TELCOBASE:   //The lookup was already done for these one
            case Constants.EDataType.O_TELCOCONFIG: //These both have EPNCreation rules that prevent us from looking it up again
                break;

            default:
                // Reported at Warn level. Setting handled afterwards marks the endpoint as
                // claimed, with a null result.
                ThrowNotImplementedException( "GetRoomrLocationIdFromEPANonRoom", MyFormat( "EObject {0} not implemented", obj.Item1.ToString() ), Slf.LogLevel.Warn );
                handled = true; //Do not let this continue, this as far as we are willing to go for unimplemented objects
                break;
            }

            return locationID;
        }
    }
}

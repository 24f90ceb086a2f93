using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Slf;

using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using Constants = RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using SyneLia;

namespace VelviRix
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Gives the length field written beside a text field. The length is sent as it is.
        /// </summary>
        internal decimal AdjustStringLength(decimal length)
        {
            return length;
        }

        /// <summary>
        /// Formats with en-US, so decimals always use '.' whatever the machine culture.
        /// </summary>
        internal static string MyFormat(string format, params object[] args)
        {
            return string.Format(new CultureInfo("en-US"), format, args);
        }

        /// <summary>
        /// Despite its name, this method only logs at the given level and never throws. Every
        /// caller carries on and returns its default: 0, null or an empty value.
        /// </summary>
        internal void ThrowNotImplementedException(string method, string message, LogLevel level = LogLevel.Error)
        {
            ILogger logger = LoggerService.GetLogger();
            var logItem = new LogItem
            {
                LogLevel = level,
                Message = MyFormat("[{0}] {1}: {2}", GetType().Namespace, method, message),

            };
            logger.Log(logItem);
        }

        /// <summary>
        /// Builds a system number by writing the device id followed by the endpoint number padded
        /// to two digits. Device 3 with endpoint 5 gives "305", so 305; device 12 with endpoint 7
        /// gives 1207. Endpoint numbers of 100 or more take three digits, and
        /// GetEPDataFromSystemNumbering would then split the result differently.
        /// </summary>
        internal static decimal GetSystemNumbering(uint did, uint epn)
        {
            return MyConvert.ToDecimal(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", did, epn));
        }

        /// <summary>
        /// Splits a system number back into box number, endpoint type and endpoint number,
        /// reversing GetSystemNumbering. Returns (box, ept, epn).
        /// </summary>
        internal static Tuple<byte, ushort, ushort> GetEPDataFromSystemNumbering(decimal ept, decimal sepn)
        {
            // A system number of zero refers to the parent itself, so it is reported as box 1 with
            // endpoint number 0 instead of being split.
            if (sepn == 0)
            {
                return new Tuple<byte, ushort, ushort>(1, MyConvert.ToUInt16(ept), MyConvert.ToUInt16(sepn)); //it is the parent itself
            }
            // en-US keeps the text free of group separators, so every character counted here is a
            // digit.
            string bse = sepn.ToString(new CultureInfo("en-US"));

            string sBoxNumber = bse[0].ToString(new CultureInfo("en-US"));
            string sEPN = bse.Substring(1);
            // Four or more digits means a two-digit box, so 1207 gives box 12 and endpoint 7.
            // Three digits keeps the one-digit split above, so 305 gives box 3 and endpoint 5.
            if (bse.Length > 3)
            {
                sBoxNumber = bse.Substring(0, 2);
                sEPN = bse.Substring(2);
            }
            else if (bse.Length == 1)
            {
                sBoxNumber = "0";
                sEPN = bse;
            }

            return new Tuple<byte, ushort, ushort>(MyConvert.ToByte(sBoxNumber), MyConvert.ToUInt16(ept), MyConvert.ToUInt16(sEPN));
        }

        /// <summary>
        /// Determines what roomr object a timp ept and bn map to: the object type and, for a block
        /// that belongs to a sub-object (filter, gate, AGC and the like), the sub-object type; 0
        /// stands for the object itself. An unmapped pair is reported and gives (0, 0).
        /// </summary>
        internal Tuple<Constants.EDataType, Constants.EDataType> GetObjectFromEPA(decimal ept, decimal bn, ushort pn, bool isHuddle)
        {
            var bindFrom = Tuple.Create((Constants.EDataType)0, (Constants.EDataType)0);
            // The decimal to ushort casts drop any fraction, so 3.7 becomes 3. A value below 0 or
            // above 65535 throws OverflowException before the lookup.
            var lookupKey = Tuple.Create((ushort)ept, (ushort)bn);
            if (_EndpointMapping.ContainsKey(lookupKey))
            {
                bindFrom = _EndpointMapping[lookupKey];
            }
            else
            {
                ThrowNotImplementedException(MethodInfo.GetCurrentMethod().Name,
                    string.Format("EPT {0}, BN {1}, PN {2} not implemented in mapping",
                    ept, bn, pn), Slf.LogLevel.ERROR);
            }
            return bindFrom;
        }

        /// <summary>
        /// Returns the value stored under property 108 for the object's location. If the full
        /// location has none, the location one level up is tried. Returns an empty string when
        /// neither has a value.
        /// </summary>
        internal string GetSerialNumberFromParent(CLocationID locationID, CKernel kernel)
        {
            // Works on a new CLocationID built from the argument, so trimming its node array below
            // leaves the caller's location unchanged.
            CLocationID parentLocationID = new CLocationID(locationID);
            object retval = kernel.GetValue(parentLocationID, 108u);
            if (retval == null)
            {
                // the DA-320 seems to be that parent. the entry in the devices table is missing.
                // this should be true for every parent
                CIDNode[] temp = parentLocationID.IDNode;
                // Drops the last node so the lookup targets the parent. This requires at least one
                // node, and only one level is tried.
                Array.Resize(ref temp, temp.Length - 1);
                parentLocationID.IDNode = temp;
                retval = kernel.GetValue(parentLocationID, 108u);
            }
            if (retval != null)
            {
                // Any non-null value is returned in its string form, whatever type the kernel
                // stored.
                return retval.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Turns the text form of a property value into its binary form. Every "0x" is removed
        /// first, wherever it appears, so hexadecimal-looking input reaches the converters as bare
        /// digits.
        /// </summary>
        internal byte[] GetValueArrayFromString(string val, byte propertyTypeId)
        {
            byte[] value = Array.Empty<byte>();
            val = val.Replace("0x", "");
            // Type id 0 is treated as text. Embedded NUL padding is trimmed from both ends, and
            // empty text gives an empty array.
            if (propertyTypeId == 0) //ascii
            {
                if (val != string.Empty)
                {
                    value = System.Text.Encoding.UTF8.GetBytes(val.Trim('\0'));
                }
            }
            else
            {
                // Placeholder texts such as "NA", "BLANK" and the empty string are stored as 0.
                if (val == "NA" || val == string.Empty || val == "BLANK")
                {
                    val = "0";
                }
                switch ((EDataType)propertyTypeId)
                {
                    case EDataType.UInt_8:
                        // A U8 value is widened to Int16, so it is written as two bytes, not one.
                        value = BitConverter.GetBytes((Int16)MyConvert.ToByte(val));
                        // BitConverter uses the machine's byte order. The reading side in
                        // GetValueFromValueArray relies on the same order.
                        break;
                    case EDataType.UInt_16:
                        value = BitConverter.GetBytes(MyConvert.ToUInt16(val));
                        break;
                    case EDataType.UInt_32:
                        value = BitConverter.GetBytes(MyConvert.ToUInt32(val));
                        break;
                    case EDataType.UInt_64:
                        value = BitConverter.GetBytes(MyConvert.ToUInt64(val));
                        break;
                    case EDataType.Int_16:
                        value = BitConverter.GetBytes(MyConvert.ToInt16(val));
                        break;
                    case EDataType.Int_32:
                        value = BitConverter.GetBytes(MyConvert.ToInt32(val));
                        break;
                    case EDataType.Int_64:
                        value = BitConverter.GetBytes(MyConvert.ToInt64(val));
                        break;
                    case EDataType.Decimal:
                        value = BitConverter.GetBytes(MyConvert.ToSingle(val));
                        break;
                    case EDataType.Boolean:
                        value = BitConverter.GetBytes(MyConvert.StringToBoolean(val));
                        break;
                    // An unsupported type is logged and gives an empty array.
                    default:
                        ThrowNotImplementedException(nameof(GetValueArrayFromString), EPPT2RoomRCommon.MyFormat("data type {0} not implemented", ((EDataType)propertyTypeId).ToString()), LogLevel.Fatal);
                        break;
                }

            }

            return value;
        }

        /// <summary>
        /// Resolves a name to an endpoint type and, where it can, an endpoint number and location.
        /// Sources are searched in a fixed order and the first match wins: physical rooms and their
        /// subrooms, VoIP phones, Dialog20, CP2 GPIO pins and expanders, CP2 USB expanders,
        /// beamformers, Bluetooth, and the system room last. An empty
        /// name or a null kernel returns 0 and leaves the ref values untouched.
        /// </summary>
        internal ushort ConvertGroupNameToSystemNumbering(RmrProtocol_V10.CKernel kernel, RmrProtocol_V10.CVTable vtable, string groupname,
           ref decimal epn, out bool isAGroup, ref bool gotLocId, ref RmrProtocol_V10.CLocationID locId, decimal blockNumber)
        {
           ushort epType = 0;
           isAGroup = false;
           if(groupname == string.Empty) return epType;
           if(kernel == null) return epType;
           bool foundIt = false;
           foreach(var pr in kernel.PhysicalRooms)
           {
              foreach(var cg in pr.ComponentGroups)
              {
                 if(cg.Name == groupname)
                 {
                    var eobj = ConvertRoutableTypeToEObject(cg.RoutableComponentGrpType);
                    epType = GetEPAEndPointTypeFromRoomr((uint)eobj);
                    isAGroup = true;
                    foundIt = true;
                    break;
                 }
              }
              if(!foundIt)
              {
                 foundIt = LookThroughSubrooms(pr.Subrooms, groupname, ref epType, ref epn, kernel, vtable, ref gotLocId, ref locId);
              }
              if(foundIt) break;
           }
           if(!foundIt)
           {
              foreach (var tdb in kernel.TimpDevicePropObjs)
              {
                 if(IsVoipDevice((uint)tdb.DeviceType))
                 {
                    foreach(var c in tdb.VoipBase.VoipPhone)
                    {
                       if(c.Name == groupname)
                       {
                          epType = 20;
                          // The endpoint number is the device ID followed by the two-digit,
                          // one-based phone index. Device 5 with phone ID 2 gives "503", which is
                          // 503. The result must fit in a UInt16.
                          epn = (decimal)MyConvert.ToUInt16(string.Format("{0}{1,2:D2}", tdb.DID, (c.ID + 1)));
                          foundIt = true;
                          break;
                       }
                    }
                    if(foundIt) break;
                 }
              }
           }
           if(!foundIt)
           {
              foreach(var dialog20Props in kernel.Dialog20DevicePropsArray)
              {
                 if(dialog20Props.Name == groupname)
                 {
                    epType = 33;
                    locId = new RmrProtocol_V10.CLocationID(dialog20Props.LocationID);
                    gotLocId = true;
                    // The device ID falls back to the first node of the location. A vtable device
                    // whose plink serial matches replaces it, and if several match the last one
                    // wins.
                    uint did = dialog20Props.LocationID.IDNode[0].ObjectID;
                    if(vtable != null)
                    {
                       foreach(var vt in vtable.VTableDevice)
                       {
                          foreach(var p in vt.VTablePlink)
                             if(p.SerialNumber == dialog20Props.SerialNumber)
                                did = vt.IDNode.ObjectID;
                       }
                    }
                    // The number is the device ID followed by the last location node's object ID
                    // plus one, padded to two digits. ID 12 with node 0 gives 1201.
                    epn = (decimal)MyConvert.ToUInt16(string.Format("{0}{1,2:D2}", did, dialog20Props.LocationID.IDNode[dialog20Props.LocationID.IDNode.Length-1].ObjectID + 1));
                    foundIt = true;
                    break;
                 }
              }
           }
           if(!foundIt)
           {
              foreach(var gpioExpander in kernel.CP2GPIOExpanderDevicePropsArray)
              {
                 foreach(var gpioPin in gpioExpander.GPIOPin)
                 {
                    // Pin names are checked before the expander's own name, so a pin and an expander
                    // with the same name resolve to the pin.
                    if(gpioPin.Name == groupname)
                    {
                       epType = 35;
                       // Block 2 takes its location from the expander's serial port. Any other block
                       // uses the pin location, or the expander location in the USB case.
                       if(blockNumber == 2)
                       {
                          locId = new RmrProtocol_V10.CLocationID(gpioExpander.SerialPort.LocationID);
                       }
                       else
                       {
                          locId = new RmrProtocol_V10.CLocationID(gpioPin.LocationID);
                       }
                       gotLocId = true;
                       uint did = 0;
                       if(vtable != null)
                       foreach(var vt in vtable.VTableDevice)
                       {
                          foreach(var p in vt.VTablePlink)
                             if(p.SerialNumber == gpioExpander.SerialNumber)
                                did = vt.IDNode.ObjectID;
                       }
                       epn = (decimal)MyConvert.ToUInt16(string.Format("{0}{1,2:D2}", did, gpioPin.LocationID.IDNode[gpioPin.LocationID.IDNode.Length - 1].ObjectID + 1));
                       foundIt = true;
                       break;
                    }
                 }
                 if(gpioExpander.Name == groupname)
                 {
                    epType = 35;
                    locId = new RmrProtocol_V10.CLocationID(gpioExpander.LocationID);
                    gotLocId = true;
                    foundIt = true;
                    break;
                 }
              }
           }
           if(!foundIt)
           {
              foreach(var usbExpander in kernel.CP2USBExpanderDevicePropsArray)
              {
                 if(usbExpander.Name == groupname)
                 {
                    epType = 34;
                    if(blockNumber == 2)
                    {
                       locId = new RmrProtocol_V10.CLocationID(usbExpander.SerialPort.LocationID);
                    }
                    else
                    {
                       locId = new RmrProtocol_V10.CLocationID(usbExpander.LocationID);
                    }
                    gotLocId = true;
                    uint did = 0;
                    if(vtable != null)
                    foreach(var vt in vtable.VTableDevice)
                    {
                       foreach(var p in vt.VTablePlink)
                          if(p.SerialNumber == usbExpander.SerialNumber)
                             did = vt.IDNode.ObjectID;
                    }
                    epn = (decimal)MyConvert.ToUInt16(string.Format("{0}{1,2:D2}", did, usbExpander.LocationID.IDNode[usbExpander.LocationID.IDNode.Length-1].ObjectID + 1));
                    foundIt = true;
                    break;
                 }
              }
           }
           if(!foundIt)
           {
              foreach(var cth in kernel.CTHBeamForm2DeviceProps)
              {
                 if(cth.Name == groupname)
                 {
                    epType = 50;
                    locId = new RmrProtocol_V10.CLocationID(cth.LocationID);
                    gotLocId = true;
                    uint did = 0;
                    foreach(var vt in vtable.VTableDevice)
                    {
                       foreach(var p in vt.VTablePlink)
                          if(p.SerialNumber == cth.SerialNumber)
                             did = vt.IDNode.ObjectID;
                    }
                    epn = (decimal)MyConvert.ToUInt16(string.Format("{0}{1,2:D2}", did, cth.LocationID.IDNode[cth.LocationID.IDNode.Length-1].ObjectID + 1));
                    foundIt = true;
                    break;
                 }
              }
           }
           if(!foundIt)
           {
              foreach(var bd in kernel.BluetoothDeviceProps)
              {
                 if(bd.Name == groupname)
                 {
                    epType = 44;
                    locId = new RmrProtocol_V10.CLocationID(bd.LocationID);
                    gotLocId = true;
                    uint did = 0;
                    foreach(var vt in vtable.VTableDevice)
                    {
                       foreach(var p in vt.VTablePlink)
                          if(p.SerialNumber == bd.SerialNumber)
                             did = vt.IDNode.ObjectID;
                    }
                    // Bluetooth endpoints always use index 01 after the device ID.
                    epn = (decimal)MyConvert.ToUInt16(string.Format("{0}{1,2:D2}", did, 1));
                    foundIt = true;
                    break;
                 }
              }
           }
           // And last, but not least for system room
           if(!foundIt)
           {
              foreach(var cg in kernel.SystemRoom.ComponentGroups)
              {
                 if(cg.Name == groupname)
                 {
                    var eobj = ConvertRoutableTypeToEObject(cg.RoutableComponentGrpType);
                    epType = GetEPAEndPointTypeFromRoomr((uint)eobj);
                    // System room groups get number 1 when the caller passed 0. Any nonzero number
                    // passed in is kept.
                    if(epn == 0) epn = epn + 1;
                    foundIt = true;
                    break;
                 }
              }
              if(!foundIt)
                 foundIt = LookThroughSubrooms(kernel.SystemRoom.Subrooms, groupname, ref epType, ref epn, kernel, vtable, ref gotLocId, ref locId);
           }
           if(!foundIt)
           {
              ThrowNotImplementedException("ConvertGroupNameToSystemNumbering", string.Format("Could not find name {0} anywhere",
                 groupname), Slf.LogLevel.Info);
           }
           if(locId != null)
           {
              // This replaces locId with a fresh CLocationID built from it, so the caller does not
              // end up holding the same instance as the kernel data.
              locId = new RmrProtocol_V10.CLocationID(locId);   // Want to make sure we are setting them correctly   
           }
           return epType;
        }

        internal void ConvertGroupNameToSystemNumbering(ref CFILTERCmd eobj, RmrProtocol_V10.CKernel kernel)
        {
           // An empty group name leaves the command as it is. A null kernel clears the name and sets
           // no endpoint fields.
           if(eobj.FILTER.FILTER_GN == string.Empty) return;
           if(kernel == null)
           {
              eobj.FILTER.FILTER_GN = string.Empty;
              return;
           }
           string grpName = eobj.FILTER.FILTER_GN;
           bool foundIt = false;
           foreach(var pr in kernel.PhysicalRooms)
           {
              foreach(var cg in pr.ComponentGroups)
              {
                 if(cg.Name == grpName)
                 {
                    var groupObjectType = ConvertRoutableTypeToEObject(cg.RoutableComponentGrpType);
                    eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr((uint)groupObjectType);
                    foundIt = true;
                    break;
                 }
              }
              if(!foundIt)
              {
                 foundIt = LookThroughSubrooms(pr.Subrooms, ref eobj, kernel);
              }
              if(foundIt) break;
           }
           if (!foundIt)
           {
              foreach(var cg in kernel.SystemRoom.ComponentGroups)
              {
                 if(cg.Name == grpName)
                 {
                    var groupObjectType = ConvertRoutableTypeToEObject(cg.RoutableComponentGrpType);
                    eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr((uint)groupObjectType);
                    // This is the same bump to 1 as in the other overload, but applied to the
                    // filter's own EPN field.
                    if(eobj.FILTER.FILTER_EPN == 0) eobj.FILTER.FILTER_EPN = eobj.FILTER.FILTER_EPN + 1;
                    foundIt = true;
                    break;
                 }
              }
              if(!foundIt)
                 foundIt = LookThroughSubrooms(kernel.SystemRoom.Subrooms, ref eobj, kernel);            
           }
        }

        /// <summary>
        /// In some cases (CTIP) models can share a modelID, so there are multiple xml alias files to sort through, try out the master tap timps first
        /// Linear DIDs are also in range timps 0x0001000 - 0x0001002
        /// </summary>
        internal static uint GetFwDidFromModelID(uint modelId, CKernel kernel)
        {
            // When several timps share a model ID, the first one in kernel.TimpDevicePropObjs
            // supplies the DID, so list order decides which alias is used.
            foreach (var timp in kernel.TimpDevicePropObjs)
            {
                if (timp.ID == modelId)
                {
                    // The cast is needed because timp.DID is not typed as uint, while the huddle
                    // DIDs are returned directly.
                    return (uint)timp.DID;
                }
            }
            foreach (var huddle in kernel.HuddleDeviceProps)
            {
                if (huddle.ID == modelId)
                {
                    return (uint)huddle.DID;
                }
            }
            // Zero is returned when no device list holds the model ID.
            return 0;

        }

        /// <remarks>
        /// A VTable Plink and the VTable Device that it belongs to forms the link between EPAStudio hardware devices placed in a
        /// project and DSP firmware defintions of those same devices. This link comes from the common Device ID (DID) in their 
        /// EPAStudio and DSP firmware data structures. In addition, each DSP input and output connection that is part running
        /// firmware is represented by a plink within its device. Those DSP connections can be "hard", factory installed, or "soft",
        /// loadable by a firmware upgrade. RoomR philosophy is to call the connections "logical" physical channels, hence the 
        /// term "plink" for physical link. Please do not confuse with the CPlink which is the data stucture providing information
        /// about the liner network attached to the "device" in a RmrRoom data file. In some cases a Plink might be equated to a
        /// linear network device that uses one Plink as its signal input and a another device-specific Plink as its signal output.
        /// But RoomR does not deal with physical network topology in RmrRoom files.
        /// 
        /// With passage of time there seems to be some signlas as to where linear sound signals might be, or might not be. With
        /// this EPAT tool, it is based upon data provided by the user in the EPAStudio project file used as input and the
        /// RmrRoom file that is written as output. Both of which have matching device element with common DID's and VTable 
        /// element with the same DID. Thus EPAT should not need access to the EPAStudio databased to perform its task.
        /// The EPAStudio exported project file contains the key pieces of data, and DRD and DSP firmware binary files
        /// contain the logical signal pathway.
        /// </remarks>
        internal uint GetRoomrLogicalChannelFromEPA(uint did, uint routableType, uint epaChannelNumber, CKernel kernel, CVTable vtable)
        {
            // UInt32.MaxValue marks "not found"; 0 cannot serve because it can be a real logical
            // channel, so callers must test for MaxValue rather than zero.
            uint roomrLogicalChannel = UInt32.MaxValue;
            foreach (var physicalRoom in kernel.PhysicalRooms)
            {
                // Physical rooms are searched first and the loop stops at the first room that
                // yields a channel, so a DID and channel present in two rooms resolve to the
                // earlier room in kernel.PhysicalRooms.
                GetLogicalChannel(did, epaChannelNumber, ConvertRoutableTypeToEObject(routableType), ref roomrLogicalChannel, physicalRoom, kernel, vtable);
                if (roomrLogicalChannel != UInt32.MaxValue)
                {
                    break;
                }
            }
            // The system room is consulted only when no physical room matched, which gives
            // room-level devices priority over system-level ones with the same DID.
            if (roomrLogicalChannel == UInt32.MaxValue)
            {
                GetLogicalChannel(did, epaChannelNumber, ConvertRoutableTypeToEObject(routableType), ref roomrLogicalChannel, kernel.SystemRoom, kernel, vtable);
            }
            // Still UInt32.MaxValue here when neither the physical rooms nor the system room
            // produced a match.
            return roomrLogicalChannel;
        }

        /// <remarks>
        /// The purpose of this is to use the CEpt value and block number to determine the filter block index into the cpProperties structure.
        /// This data structure was generated by RoomR to store the "normal" gain values, starting at 0, for each input filter.
        /// RoomR always creates the user's filter array starting at 0 for all inputs, beginning 
        /// with the first input acknowledged by the DSP, a microphone or usb recieve channel.
        /// Some devices have more than 1 block holding gain values for the same input filter. 
        /// Blocks 51 and 52 are that case. Block 52 alone is not enough information to determine the filter index for this case. 
        /// </remarks>
        internal int GetFilterIndexFromBlockNumber(ushort ept, decimal bn)
        {
            // Endpoint types and block numbers that are not listed fall through to index 0, the
            // same value as the first real filter, so an unknown block silently maps onto filter
            // 0.
            int index = 0;
            // The per-type helpers below map consecutive block numbers onto indexes starting at 0.
            // For example, a microphone uses blocks 7 to 10, giving indexes 0 to 3, and a
            // processor uses blocks 4 to 18, giving indexes 0 to 14.
            switch (MyConvert.ToUInt16(ept))
            {
                case 1:
                    {
                        index = GetMicrophoneFilterIndex(bn);
                        break;
                    }
                case 24:
                    {
                        index = GetSRMicrophoneFilterIndex(bn);
                        break;
                    }
                case 7:
                    {
                        index = GetOutputFilterIndex(bn);
                        break;
                    }
                case 8:
                    {
                        index = GetSpeakerFilterIndex(bn);
                        break;
                    }
                case 9:
                    {
                        index = GetProcFilterIndex(bn);
                        break;
                    }
                case 13:
                    {
                        index = GetBFFilterIndex(bn);
                        break;
                    }
                case 45:
                    {
                        index = GetCTBFFilterIndex(bn);
                        break;
                    }
                case 47:
                    {
                        index = GetCTSpeakerFilterIndex(bn);
                        break;
                    }
                case 50:
                    {
                        index = GetCTHBFFilterIndex(bn);
                        break;
                    }
                case 51:
                    {
                        index = GetCTHSpeakerFilterIndex(bn);
                        break;
                    }
                case 38:
                    {
                        index = GetHMicFilterIndex(bn);
                        break;
                    }
                case 39:
                    {
                        index = GetHProcFilterIndex(bn);
                        break;
                    }

            }

            return index;

        }

        internal bool IsVoipDevice(uint deviceType)
        {
           bool bRet = false;
           switch(deviceType)
           {
              case 60008: // Soft Codec
              case 60009: // Huddle Space
              case 60014: // Hwaterseal Codec
              case 60016: // ASC codec v3
              case 60017: // ASC codec v3 hotplate
              case 60018: // ASC 14 codec v3
              case 60019: // ASC 14 codec v3 hotplate
              case 60020: // ASC 14 lower codec v3
              case 60022: // Softcodec v3
                 bRet = true;
                 break;
           }
           return bRet;
        }

        /// <summary>
        /// Timp devices are searched before huddle devices, and the first name match decides. A name
        /// found in neither list is not VoIP.
        /// </summary>
        internal bool IsVoipDevice(string name, RmrProtocol_V10.CKernel kernel)
        {
           foreach(var dev in kernel.TimpDevicePropObjs)
           {
              if(dev.Name == name)
              {
                 return IsVoipDevice((uint)dev.DeviceType);
              }
           }
           foreach(var dev in kernel.HuddleDeviceProps)
           {
              if(dev.Name == name)
                 return IsVoipDevice((uint)dev.DeviceType);
           }
           return false;
        }

        /// <summary>
        /// Gives the value type id for a property. Mapped ids return their table entry.
        /// uint.MaxValue returns 0 silently. Any other id is reported at critical level and returns
        /// 0 if that report returns.
        /// </summary>
        internal byte GetPropertyTypeIdFromPropertyId(uint propertyId)
        {
            byte propertyType = (byte)0;
            // The mapping table is consulted before anything else, so a mapped id never reaches
            // the reporting path.
            if (SyneLia.Constants.PropertyTypeMapping.ContainsKey(propertyId))
            {
                return SyneLia.Constants.PropertyTypeMapping[propertyId];
            }
            else if (propertyId != uint.MaxValue)
            {
                // A fixed culture keeps the digits of this fallback name independent of the
                // machine's regional settings.
                string property = propertyId.ToString(new System.Globalization.CultureInfo("en-US"));
                // The cast to int wraps ids above int.MaxValue to negative values, which then take
                // the numeric fallback name. EProperties is checked before EOverriddenProperties,
                // so an id defined in both gets the EProperties name.
                if (Enum.IsDefined(typeof(Constants.EProperties), (int)propertyId))
                {
                    property = ((Constants.EProperties)propertyId).ToString();
                }
                else if (Enum.IsDefined(typeof(Constants.EOverriddenProperties), (int)propertyId))
                {
                    property = ((Constants.EOverriddenProperties)propertyId).ToString();
                }
                // Reports the id by its enum name when one exists, otherwise by its number.
                ThrowNotImplementedException(
                            "GetPropertyTypeIdFromPropertyId",
                            MyFormat("Property {0} not implemented.", property),
                            Slf.LogLevel.Fatal);
            }
            // 0 is what the caller receives for uint.MaxValue and for any unmapped id whose report
            // does not throw.
            return propertyType;
        }

        internal static byte GetCoarseGainFromRoomR(byte gain, bool fromMacro)
        {
           if(fromMacro)
           {
              // For coarse gainm we want to modify those that our DSP doesn't handle well
              byte retVal = 0;
              // Enum members that have no case here pass the raw gain through unchanged.
              switch((ECoarseGain)gain)
              {
                 case ECoarseGain.Gain_0:
                    retVal = (byte)0;
                    break;
                 case ECoarseGain.Gain_14:
                    retVal = (byte)14;
                    break;
                 case ECoarseGain.Gain_21:
                    retVal = (byte)21;
                    break;
                 case ECoarseGain.Gain_28:
                    retVal = (byte)28;
                    break;
                 case ECoarseGain.Gain_35:
                    retVal = (byte)35;
                    break;
                 case ECoarseGain.Gain_41:
                    retVal = (byte)41;
                    break;
                 case ECoarseGain.Gain_50:
                    retVal = (byte)50;
                    break;
                 case ECoarseGain.Gain_56:
                    retVal = (byte)56;
                    break;
                 case ECoarseGain.Gain_7:
                    retVal = (byte)7;
                    break;
                 default:
                    retVal = gain;
                    break;
              }
              return retVal;
           }
           else
           {
              // In this case we are converting TO room R.  The only ones we need to adjust are the ones skipped before...41,50
              if(gain == 42)
                 return 41;
              if(gain == 50)
                 return 49;
              if(gain == 49)
                 return 50;
              if(gain == 41)
                 return 42;
              return gain;
           }
        }

        /// <summary>
        /// Resolves boxId first to a serial number through the vtable, by name and then by numeric
        /// id, and then to a kernel record. Returns null when nothing matches.
        /// </summary>
        internal CTimpDeviceProps GetTimpDeviceFromEPA(CVTable vtable, CKernel kernel, object boxId)
        {
            // A null kernel is allowed here, unlike the other lookups; it only skips the kernel
            // search.
            if (kernel != null && (kernel.TimpDevicePropObjs.Length == 0))
            {
                return null;
            }

            CTimpDeviceProps result = null;
            string serialNumber = string.Empty;
            uint boxIdNumeral;
            bool isNumeric = uint.TryParse(MyConvert.ToString(boxId), out boxIdNumeral);

            if (vtable != null)
            {
                foreach (var device in vtable.VTableDevice)
                {
                    if (device.Name == MyConvert.ToString(boxId))
                    {
                        serialNumber = device.SerialNumber;
                        break;
                    }
                }

                if (isNumeric && serialNumber == string.Empty)
                {
                    foreach (var device in vtable.VTableDevice)
                    {
                        // A numeric boxId matches either the raw ObjectID or the ObjectID less the
                        // ePDfw base, so both numbering forms are accepted.
                        if (device.IDNode.ObjectID == boxIdNumeral || device.IDNode.ObjectID - 4096 == boxIdNumeral)
                        {
                            serialNumber = device.SerialNumber;
                            break;
                        }
                    }
                }
            }

            if (serialNumber != string.Empty && kernel != null)
            {
                foreach (var device in kernel.TimpDevicePropObjs)
                {
                    // DID is compared even when boxId is not numeric; boxIdNumeral is then 0, so a
                    // record with DID 0 can match.
                    if (device.SerialNumber == serialNumber || device.DID == boxIdNumeral)
                    {
                        result = device;
                        break;
                    }
                }
            }
            else if (serialNumber != string.Empty && vtable != null)
            {
                foreach (var device in vtable.VTableDevice)
                {
                    if (device.SerialNumber == serialNumber)
                    {
                        // Record built from the vtable entry alone: a one-node location and DID
                        // taken from its ObjectID.
                        result = new CTimpDeviceProps();
                        result.LocationID = new CLocationID();
                        result.LocationID.IDNode = new CIDNode[1];
                        result.LocationID.IDNode[0] = device.IDNode;
                        result.DID = (int)device.IDNode.ObjectID;
                        result.SerialNumber = serialNumber;
                        result.SetLocationNodes(Array.Empty<CIDNode>(), false);
                        break;
                    }
                }
            }

            return result;
        }

        ///<summary>
        /// Takes in an endpoint type and returns the RoomR Channel type
        ///</summary>
        ///<param name="ept" -> Endpoint Type></param>
        internal Constants.EDataType GetRoomrChannelTypeFromEPA( decimal ept ) {
            Constants.EDataType channelType = (Constants.EDataType)0;

            UInt16 eptFromEPT = MyConvert.ToUInt16( ept );

            if( _ObjectToBlockNumberMapping.ContainsValue( eptFromEPT ) ) {
                // Only self-paired keys (Item1 == Item2) count. When the value exists only under
                // mixed pairs, no key is found and the default channel type is kept.
                channelType = _ObjectToBlockNumberMapping
                                .Where( keyPair => keyPair.Value.Equals( eptFromEPT ) && keyPair.Key.Item1 == keyPair.Key.Item2 )
                                .Select( keyPair => keyPair.Key).FirstOrDefault()?.Item2 ?? channelType;
            }else{
                // After logging, the default enum value 0 is returned if the call does not throw.
                ThrowNotImplementedException( "GetRoomrChannelTypeFromEPA", MyFormat( "end point type {0} not implemented", ept ), Slf.LogLevel.Error );
            }

            return channelType;
        }

        /// <summary>
        /// Gives the routable type of an object type from the routable table; an unknown object
        /// logs a warning and gives 0. isOutput is kept for callers that name the direction.
        /// </summary>
        internal uint ConvertEObjectToRoutableType(RmrProtocol_V10.Constants.EDataType eObjects, bool isOutput = false)
        {
           uint routableType = 0;
           if(_ObjectToRoutableMapping.ContainsKey(eObjects))
              routableType = (uint)_ObjectToRoutableMapping[eObjects];
           else
           {
              ThrowNotImplementedException("ConvertEObjectToRoutableType", MyFormat("EObject {0} not implemented.",
                 eObjects.ToString()), Slf.LogLevel.Warn);
           }

           return routableType;
        }

        /// <summary>
        /// Searches every physical room, subroom and audio configuration for a channel whose
        /// ModelID equals logicalID and returns its ChannelName. The first match wins in this
        /// order: Dante inputs, Dialog microphones, Dante outputs, USB receives, USB expansion
        /// receives, Telco receives, VoIP receives.
        /// </summary>
        internal string GetLabelFromLogicalID(uint logicalID, CKernel kernel)
        {
            foreach (var physicalRoom in kernel.PhysicalRooms)
            {
                foreach (var subroom in physicalRoom.Subrooms)
                {
                    foreach (CAudioConfiguration config in subroom.AudioConfigurations)
                    {
                        foreach (CDanteInput input in config.DanteInput)
                        {
                            if (input.ModelID == logicalID)
                            {
                                return input.ChannelName;
                            }
                        }
                        foreach (CDialogMicrophone input in config.DialogMicrophones)
                        {
                            if (input.ModelID == logicalID)
                            {
                                return input.ChannelName;
                            }
                        }
                        foreach (CDanteOutput input in config.DanteOutput)
                        {
                            if (input.ModelID == logicalID)
                            {
                                return input.ChannelName;
                            }
                        }
                        foreach (CUsbReceive input in config.UsbReceives)
                        {
                            if (input.ModelID == logicalID)
                            {
                                return input.ChannelName;
                            }
                        }
                        foreach (CUsbReceiveExp input in config.UsbReceiveExps)
                        {
                            if (input.ModelID == logicalID)
                            {
                                return input.ChannelName;
                            }
                        }
                        foreach (CTelcoReceive input in config.TelcoReceives)
                        {
                            if (input.ModelID == logicalID)
                            {
                                return input.ChannelName;
                            }

                        }
                        foreach (CVoipReceive input in config.VoipReceives)
                        {
                            if (input.ModelID == logicalID)
                            {
                                return input.ChannelName;
                            }

                        }
                    } // foreach audioconfiguration
                } // foreach subroom
            } // foreach physical room
            // An empty string means no channel carries this logical ID.
            return string.Empty;
        }

        /// <summary>
        /// Same lookup as the Timp variant, but a null or empty kernel returns null at once, and
        /// the vtable must not be null.
        /// </summary>
        internal CHuddleDeviceProps GetHuddleDeviceFromEPA(CVTable vtable, CKernel kernel, object boxId)
        {
            if (kernel == null || (kernel.HuddleDeviceProps.Length == 0))
            {
                return null;
            }

            CHuddleDeviceProps result = null;
            string serialNumber = string.Empty;
            string strName = string.Empty;
            uint boxIdNumeral;
            bool isNumeric = uint.TryParse(MyConvert.ToString(boxId), out boxIdNumeral);
            foreach (CVTableDevice device in vtable.VTableDevice)
            {
                if (device.Name == MyConvert.ToString(boxId))
                {
                    serialNumber = device.SerialNumber;
                    strName = device.Name;
                    break;
                }
            }

            if (isNumeric && serialNumber == string.Empty)
            {
                foreach (var device in vtable.VTableDevice)
                {
                    if (device.IDNode.ObjectID == boxIdNumeral || device.IDNode.ObjectID - 4096 == boxIdNumeral)
                    {
                        serialNumber = device.SerialNumber;
                        break;
                    }
                }
            }

            if (serialNumber != string.Empty && kernel != null)
            {
                foreach (CHuddleDeviceProps device in kernel.HuddleDeviceProps)
                {
                    // A name match also counts here, but strName is only set when boxId matched by
                    // name; after a numeric match it stays empty and matches records with an empty
                    // name.
                    if (device.SerialNumber == serialNumber || device.DID == boxIdNumeral || strName == device.Name)
                    {
                        result = device;
                        break;
                    }
                }
            }

            // Unlike the Timp variant, a record is built from the vtable whenever the kernel
            // search found nothing.
            if (serialNumber != string.Empty && result == null)
            {
                foreach (var device in vtable.VTableDevice)
                {
                    if (device.SerialNumber == serialNumber)
                    {
                        result = new CHuddleDeviceProps();
                        result.LocationID = new CLocationID();
                        result.LocationID.IDNode = new CIDNode[1];
                        result.LocationID.IDNode[0] = device.IDNode;
                        result.DID = device.IDNode.ObjectID;
                        result.SerialNumber = serialNumber;
                        result.SetLocationNodes(Array.Empty<CIDNode>(), false);
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Maps a RoomR object and property to an EPA parameter triple, keyed by parent type,
        /// object type, property id and id. Returns null when no mapping exists.
        /// </summary>
        internal Tuple<ushort, ushort, ushort> GetEPAParameterNumberFromRoomr(
            uint objectType, uint propertyId, uint parentObjectType, uint id, bool throwError = true)
        {
            Tuple<ushort, ushort, ushort> result = null;
            Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType, uint, uint> combination = new
                Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType, uint, uint>(
                (RmrProtocol_V10.Constants.EDataType)parentObjectType, (RmrProtocol_V10.Constants.EDataType)objectType, propertyId, id);

            if (_PropertyMappingR2E.ContainsKey(combination))
            {
                result = _PropertyMappingR2E[combination];
            }
            else
            {
                // With throwError false a missing mapping just returns null, letting callers probe
                // for optional parameters.
                if (throwError)
                {
                    ThrowNotImplementedException(nameof(GetEPAParameterNumberFromRoomr), MyFormat(
                        "object {0}: parameter {1}({2}) not implemented", ((RmrProtocol_V10.Constants.EDataType)objectType).ToString(),
                        ((RmrProtocol_V10.Constants.EProperties)propertyId).ToString(), ((RmrProtocol_V10.Constants.EOverriddenProperties)propertyId).ToString()),
                        Slf.LogLevel.Warn);
                }
            }

            return result;
        }

        /// <summary>
        /// The mapping key pairs the channel type with itself. Unmapped types return 0 and are
        /// reported through ThrowNotImplementedException.
        /// </summary>
        internal ushort GetEPAEndPointTypeFromRoomr(uint channelType)
        {
            ushort result = 0;
            Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType> combination = new Tuple<RmrProtocol_V10.Constants.
                EDataType, RmrProtocol_V10.Constants.EDataType>((RmrProtocol_V10.Constants.EDataType)channelType,
                (RmrProtocol_V10.Constants.EDataType)channelType);
            if (_ObjectToBlockNumberMapping.ContainsKey(combination))
            {
                result = _ObjectToBlockNumberMapping[combination];
            }
            else
            {
                ThrowNotImplementedException(nameof(GetEPAEndPointTypeFromRoomr), MyFormat(
                    "EObject {0} not implemented", ((RmrProtocol_V10.Constants.EDataType)channelType).ToString()),
                    Slf.LogLevel.Warn);
            }

            return result;
        }

        /// <summary>
        /// Converts a filter Q to a bandwidth in octaves. Q = 1.414 gives 1/(2*1.414) = 0.3536,
        /// arcsinh of that is 0.3466, doubled is 0.693, and divided by ln 2 that is 1.0 octave. A Q
        /// of 0 divides by zero.
        /// </summary>
        public double QToBandwidth(double q)
        {
            //https://www.masseyradio.com/files/GraphicEQCalculations.pdf
            return ((2.0 * ArcSinh(1.0 / (2.0 * q)))) * (1.0 / Ln(2.0));
        }

        /// <summary>
        /// Turns a binary property value back into text using en-US formatting. The array must hold
        /// at least as many bytes as the type needs, or BitConverter throws.
        /// </summary>
        internal string GetValueFromValueArray(byte[] valueArray, byte propertyTypeId)
        {
            string v = string.Empty;

            switch ((EDataType)propertyTypeId)
            {
                case EDataType.UTF8_String:
                    v = System.Text.Encoding.UTF8.GetString(valueArray);
                    break;
                case EDataType.UInt_8:
                    // Only the first byte is read, which matches the two-byte U8 form written by
                    // GetValueArrayFromString.
                    v = valueArray[0].ToString(new CultureInfo("en-US"));
                    break;
                case EDataType.UInt_16:
                    UInt16 resultUI16 = BitConverter.ToUInt16(valueArray, 0);
                    v = resultUI16.ToString(new CultureInfo("en-US"));
                    break;
                case EDataType.UInt_32:
                    UInt32 resultUI32 = BitConverter.ToUInt32(valueArray, 0);
                    v = resultUI32.ToString(new CultureInfo("en-US"));
                    break;
                case EDataType.UInt_64:
                    UInt64 resultUI64 = BitConverter.ToUInt64(valueArray, 0);
                    v = resultUI64.ToString(new CultureInfo("en-US"));
                    break;
                case EDataType.Int_16:
                    Int16 resultEC16 = BitConverter.ToInt16(valueArray, 0);
                    v = resultEC16.ToString(new CultureInfo("en-US"));
                    break;
                case EDataType.Int_32:
                    Int32 resultEC32 = BitConverter.ToInt32(valueArray, 0);
                    v = resultEC32.ToString(new CultureInfo("en-US"));
                    break;
                case EDataType.Int_64:
                    Int64 resultEC64 = BitConverter.ToInt64(valueArray, 0);
                    v = resultEC64.ToString(new CultureInfo("en-US"));
                    break;
                case EDataType.Decimal:
                    // The single is passed through decimal before formatting, so the text uses
                    // decimal notation rather than the float's own format.
                    decimal resultF = MyConvert.ToDecimal(BitConverter.ToSingle(valueArray, 0));

                    v = resultF.ToString(new CultureInfo("en-US"));
                    break;
                case EDataType.Boolean:
                    // An array of one byte is shown as its numeric value, such as "0" or "1". A
                    // longer array is shown as "True" or "False". An empty array throws on
                    // valueArray[0].
                    v = valueArray.Length <= 1 ? Convert.ToString(valueArray[0]) : BitConverter.ToBoolean(valueArray, 0).ToString(new CultureInfo("en-US"));
                    break;
                // An unsupported type is logged and gives an empty string.
                default:
                    ThrowNotImplementedException(nameof(GetValueFromValueArray), EPPT2RoomRCommon.MyFormat("DataType {0} not implemented.", ((EDataType)propertyTypeId).ToString()), LogLevel.Fatal);
                    break;
            }

            return v;
        }

        /// <summary>
        /// Returns the whole-hour part of the standard UTC offset; minutes are dropped and daylight
        /// saving is not applied, so a +05:30 zone gives 5.
        /// </summary>
        internal short GetTimeZone(string timezone)
        {
            TimeZoneInfo tzInfo;

            try
            {
                TimeZoneInfo instanceToCheck = TimeZoneInfo.Local;
                // The local zone is chosen when its serialized form contains the given text;
                // otherwise the text is treated as a system zone id. An unknown id throws and
                // falls back to the local zone below.
                tzInfo = instanceToCheck.ToSerializedString().Contains(timezone) ? instanceToCheck : TimeZoneInfo.FindSystemTimeZoneById(timezone);
                if (tzInfo == null)
                {
                    tzInfo = TimeZoneInfo.Local;
                }
            }
            catch
            {
                tzInfo = TimeZoneInfo.Local;
            }

            return MyConvert.ToInt16(tzInfo.BaseUtcOffset.Hours);
        }

        /// <summary>
        /// Resolves the output end of a crosspoint with the same rules as the input side. It reads
        /// and rewrites cp.OutputRoutableType and cp.OutputChannelID, sets name on a match, and
        /// nulls cp for an unsupported type.
        /// </summary>
        internal void GetPhysicalIdsOutput(CPhysicalRoom room, ref CCrosspoint cp, CKernel kernel, CVTable vtable, ref string name)
        {
            var roomrTableType = ConvertRoutableTypeToEObject(cp.OutputRoutableType);

            uint objectId = 0;
            uint fwDid = 0;
            ushort sepn = 0;
            bool found = false;
            // The first subroom with a match wins, and only AudioConfigurations[0] of each subroom
            // is searched.
            foreach (var subroom in room.Subrooms)
            {
                switch (roomrTableType)
                {
                    case RmrProtocol_V10.Constants.EDataType.EtOutput:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).Outputs)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                // One-based channel: the last node's ObjectID plus one, so
                                // ObjectID 0 becomes channel 1.
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.EtSpeakerOutput:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).SpeakerOutput)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.EtCTSpeakerOutput:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).CTSpeakerOutput)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                // The serial is read before the vtable lookup because that lookup
                                // takes it as an argument.
                                var serial = GetSerialNumberFromParent(o.LocationID, kernel);
                                sepn = GetSepnFromVTable(o.LocationID, serial, kernel, vtable);
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.EtCTHSpeakerOutput:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).CTHSpeakerOutput)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                var serial = GetSerialNumberFromParent(o.LocationID, kernel);
                                sepn = GetSepnFromVTable(o.LocationID, serial, kernel, vtable);
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.EtFader:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).Faders)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.EtProcBlock:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).ProcBlocks)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.EtTelcoTransmit:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).TelcoTransmits)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.EtVoipTransmit:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).VoipTransmits)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        // Always scanned after VoipTransmits, so a ModelID present in both lists
                        // ends up with the values from SkypeTransmits.
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).SkypeTransmits)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.EtUSBTransmit:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).UsbTransmits)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.EtUsbTransmitter:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).UsbTransmitExps)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                var serial = GetSerialNumberFromParent(o.LocationID, kernel);
                                sepn = GetSepnFromVTable(o.LocationID, serial, kernel, vtable);
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.EtDanteOutput:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).DanteOutput)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.EtHuddleAuxTransmit:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).HuddleAuxTransmits)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.EtBluetoothTransmit:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).BluetoothTransmits)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.EtHuddleOutput:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).HuddleOutputs)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.EtHuddleProcBlock:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).HuddleProcBlocks)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.EtHuddleSpeaker:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).HuddleSpeakerOutputs)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    default:
                        ThrowNotImplementedException(
                            "GetPhysicalIds",
                            MyFormat("Output object {0} not implemented.", roomrTableType.ToString()),
                            Slf.LogLevel.Fatal);
                        cp = null;
                        return;
                }
                // Stops the scan at the first subroom with a match.
                if (found)
                    break;
            }
            // Same packing as on the input side: a byte for the device and ushorts for the
            // endpoint type and the one-based channel.
            Tuple<byte, ushort, ushort> result = new Tuple<byte, ushort, ushort>(
                (byte)fwDid, 
                MyConvert.ToUInt16(GetEPAEndPointTypeFromRoomr((uint)roomrTableType)),
                MyConvert.ToUInt16(objectId));
            var sysnum = GetSystemNumbering(result.Item1, result.Item3);
            // Replaces the configuration type with the hardware endpoint type, so this must run
            // once per crosspoint.
            cp.OutputRoutableType = result.Item2;
            // A nonzero vtable number wins over the computed system number.
            cp.OutputChannelID = (sepn == 0) ? MyConvert.ToUInt32(sysnum) : sepn;
        }

        /// <summary>
        /// Resolves the input end of a crosspoint. On entry cp.InputRoutableType and
        /// cp.InputChannelID hold the configuration-side type and the ModelID. On exit they hold
        /// the endpoint type and channel number used by the hardware. name receives the matched
        /// object's ChannelName and keeps its incoming value when nothing matches. If the type is
        /// unsupported, cp is set to null.
        /// </summary>
        internal void GetPhysicalIdsInput(CPhysicalRoom room, ref CCrosspoint cp, CKernel kernel, CVTable vtable, ref string name)
        {
            // Every case below is keyed on this converted type, not on the raw routable type
            // stored in cp.
            var roomrTableType = ConvertRoutableTypeToEObject(cp.InputRoutableType);

            // These keep their zero defaults when no object matches. The crosspoint is then still
            // rewritten with fwDid 0 and channel 0.
            uint objectId = 0;
            uint fwDid = 0;
            // Stays 0 for object kinds that have no vtable lookup. A nonzero value later replaces
            // the system numbering outright.
            ushort sepn = 0;
            bool found = false;
            // Subrooms are scanned in order and the first subroom holding a match wins. Only the
            // first audio configuration of each subroom is searched.
            foreach (var subroom in room.Subrooms)
            {
                // The switch sits inside the subroom loop, so an unsupported type reaches default
                // on the first subroom. With no subrooms it is never reached, and cp is rewritten
                // from the zero defaults.
                switch (roomrTableType)
                {
                    case RmrProtocol_V10.Constants.EDataType.EtMicrophone:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).Microphones)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                // The channel number is one-based: the last node's ObjectID plus
                                // one, so ObjectID 3 becomes channel 4. The first node identifies
                                // the device whose ModelID gives the fwDid.
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                // The cast keeps only the low 8 bits of the fwDid returned,
                                // matching the byte slot in the result tuple.
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                // This only leaves the inner foreach. The found flag is what stops
                                // the subroom loop.
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.EtStandardMicrophone:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).StandardMicrophone)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.EtFader:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).Faders)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.EtProcBlock:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).ProcBlocks)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.EtTelcoReceive:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).TelcoReceives)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.EtVoipReceive:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).VoipReceives)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        // This second scan always runs after VoipReceives, even when a match was
                        // already found there. A ModelID present in both lists therefore takes its
                        // values from SkypeReceives.
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).SkypeReceives)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.EtUSBReceive:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).UsbReceives)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.EtUsbReceiver:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).UsbReceiveExps)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                // For this kind and the others that query the vtable, the serial
                                // comes first because the vtable lookup needs it. An empty serial
                                // is still passed on.
                                var serial = GetSerialNumberFromParent(o.LocationID, kernel);
                                sepn = GetSepnFromVTable(o.LocationID, serial, kernel, vtable);
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.EtBeamFormingMicrophone:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).BeamFormingMicrophones)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                var serial = GetSerialNumberFromParent(o.LocationID, kernel);
                                sepn = GetSepnFromVTable(o.LocationID, serial, kernel, vtable);
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.EtCTBeamFormingMicrophone:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).CTBeamformingMicrophones)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                var serial = GetSerialNumberFromParent(o.LocationID, kernel);
                                sepn = GetSepnFromVTable(o.LocationID, serial, kernel, vtable);
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.EtCTHBeamFormingMicrophone:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).CTHBeamformingMicrophones)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                var serial = GetSerialNumberFromParent(o.LocationID, kernel);
                                sepn = GetSepnFromVTable(o.LocationID, serial, kernel, vtable);
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.EtDanteInput:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).DanteInput)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.EtDialogMic:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).DialogMicrophones)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                var serial = GetSerialNumberFromParent(o.LocationID, kernel);
                                sepn = GetSepnFromVTable(o.LocationID, serial, kernel, vtable);
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.EtHuddleAuxReceive:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).HuddleAuxReceives)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.EtBluetoothReceive:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).BluetoothReceives)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.EtHuddleLineIn:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).HuddleLineInputs)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.EtHuddleMic:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).HuddleMicrophones)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.EtHuddleProcBlock:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).HuddleProcBlocks)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    default:
                        ThrowNotImplementedException(
                            "GetPhysicalIds",
                            MyFormat("Input object {0} not implemented.", roomrTableType.ToString()),
                            Slf.LogLevel.Fatal);
                        cp = null;
                        return;
                }

                // Stops at the first subroom with a match, so later subrooms cannot overwrite its
                // values.
                if (found)
                    break;
            }

            // The tuple fixes the widths: fwDid in a byte, and the endpoint type and channel in
            // ushorts. The ushort conversions apply to the endpoint type mapped from the
            // configuration type and to the one-based channel.
            Tuple<byte, ushort, ushort> result = new Tuple<byte, ushort, ushort>(
                (byte)fwDid, 
                MyConvert.ToUInt16(GetEPAEndPointTypeFromRoomr((uint)roomrTableType)),
                MyConvert.ToUInt16(objectId));
            // The system number combines the device byte with the channel. It is used only when no
            // vtable number was found.
            var sysnum = GetSystemNumbering(result.Item1, result.Item3);
            // Overwrites the configuration type with the hardware endpoint type, so this method
            // must not run twice on the same crosspoint.
            cp.InputRoutableType = result.Item2;
            // A nonzero sepn from the vtable takes priority over the computed system number.
            cp.InputChannelID = (sepn == 0) ? MyConvert.ToUInt32(sysnum) : sepn;
        }

        /// <summary>
        /// In some cases (CTIP) models can share a modelID, so there are multiple xml alias files to sort through
        /// Linear DIDs are also in range timps 0x0001000 - 0x0001005
        /// </summary>
        internal uint GetModelIDFromFwDid(uint did, CKernel kernel)
        {
            // Timp devices are searched before huddle devices, so a DID present in
            // more than one list returns the timp model ID; reordering these loops changes which
            // model wins.
            foreach (var timp in kernel.TimpDevicePropObjs)
            {
                if (timp.DID == did)
                {
                    return timp.ID;
                }
            }
            foreach (var huddle in kernel.HuddleDeviceProps)
            {
                if (huddle.DID == did)
                {
                    return huddle.ID;
                }
            }
            // Zero is returned when no device list holds the DID, so zero cannot be told apart
            // from a device whose ID really is zero.
            return 0;
        }

        /// <summary>
        /// Reverse of GetLabelFromLogicalID, with the same search order. Labels are compared
        /// exactly and case-sensitively, and when two channels share a label the first one in that
        /// order supplies the ID.
        /// </summary>
        internal uint GetLogicalIDFromLabel(string label, CKernel kernel)
        {
            foreach (var physicalRoom in kernel.PhysicalRooms)
            {
                foreach (var subroom in physicalRoom.Subrooms)
                {
                    foreach (CAudioConfiguration config in subroom.AudioConfigurations)
                    {
                        foreach (CDanteInput input in config.DanteInput)
                        {
                            if (input.ChannelName == label)
                            {
                                return input.ModelID;
                            }
                        }
                        foreach (CDialogMicrophone input in config.DialogMicrophones)
                        {
                            if (input.ChannelName == label)
                            {
                                return input.ModelID;
                            }
                        }
                        foreach (CDanteOutput input in config.DanteOutput)
                        {
                            if (input.ChannelName == label)
                            {
                                return input.ModelID;
                            }
                        }
                        foreach (CUsbReceive input in config.UsbReceives)
                        {
                            if (input.ChannelName == label)
                            {
                                return input.ModelID;
                            }
                        }
                        foreach (CUsbReceiveExp input in config.UsbReceiveExps)
                        {
                            if (input.ChannelName == label)
                            {
                                return input.ModelID;
                            }
                        }
                        foreach (CTelcoReceive input in config.TelcoReceives)
                        {
                            if (input.ChannelName == label)
                            {
                                return input.ModelID;
                            }
                        }
                        foreach (CVoipReceive input in config.VoipReceives)
                        {
                            if (input.ChannelName == label)
                            {
                                return input.ModelID;
                            }

                        }
                    } // foreach audioconfiguration
                } // foreach subroom
            } // foreach physical room
            // Zero means the label was not found; callers cannot tell this apart from a channel
            // whose ModelID is zero.
            return 0;
        }

        /// <summary>
        /// Finds the channel name of the input whose ModelID is lastMic. uint.MaxValue gives "1"
        /// and uint.MaxValue - 1 gives "0" without any search. An empty subroom or configuration
        /// name matches any. Returns an empty string when nothing matches.
        /// </summary>
        internal string GetLastMicProperty(CKernel Kernel, string subroomName, string configName, uint lastMic)
        {
            string label = string.Empty;

            bool found = false;
            if (lastMic == uint.MaxValue)
            {
                label = "1"; //disabled
            }
            else if (lastMic == uint.MaxValue - 1)
            {
                label = "0"; //textbox enable
            }
            else
            {
                foreach (CPhysicalRoom room in Kernel.PhysicalRooms)
                {
                    foreach (CSubroom subroom in room.Subrooms)
                    {
                        if (subroom.Name == subroomName || subroomName == string.Empty)
                        {
                            foreach (CConfig config in subroom.AudioConfigurations)
                            {
                                if (config.Name == configName || configName == string.Empty)
                                {
                                    // Each break leaves only its own list. Within one
                                    // configuration, a later list holding the same ModelID
                                    // overwrites the label, and the search stops only after that
                                    // configuration is done.
                                    foreach (var dm in config.Microphones)
                                    {
                                        if (dm.ModelID == lastMic)
                                        {
                                            label = dm.ChannelName;
                                            found = true;
                                            break;
                                        }
                                    }

                                    foreach (var dm in config.StandardMicrophone)
                                    {
                                        if (dm.ModelID == lastMic)
                                        {
                                            label = dm.ChannelName;
                                            found = true;
                                            break;
                                        }
                                    }
                                    foreach (var mic in config.BeamFormingMicrophones)
                                    {
                                        if (mic.ModelID == lastMic)
                                        {
                                            label = mic.ChannelName;
                                            found = true;
                                            break;
                                        }
                                    }
                                    foreach (var mic in config.CTBeamformingMicrophones)
                                    {
                                        if (mic.ModelID == lastMic)
                                        {
                                            label = mic.ChannelName;
                                            found = true;
                                            break;
                                        }
                                    }
                                    foreach (var mic in config.CTHBeamformingMicrophones)
                                    {
                                        if (mic.ModelID == lastMic)
                                        {
                                            label = mic.ChannelName;
                                            found = true;
                                            break;
                                        }
                                    }
                                    foreach (var mic in config.BasicMicrophones)
                                    {
                                        if (mic.ModelID == lastMic)
                                        {
                                            label = mic.ChannelName;
                                            found = true;
                                            break;
                                        }
                                    }
                                    foreach (var dm in config.DialogMicrophones)
                                    {
                                        if (dm.ModelID == lastMic)
                                        {
                                            label = dm.ChannelName;
                                            found = true;
                                            break;
                                        }
                                    }
                                    foreach (var dm in config.HuddleMicrophones)
                                    {
                                        if (dm.ModelID == lastMic)
                                        {
                                            label = dm.ChannelName;
                                            found = true;
                                            break;
                                        }
                                    }

                                    if (found)
                                    {
                                        break;
                                    }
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
                }
            }
            return label;
        }

        internal UInt32 GetBaudRateFromRoomR(byte baudrate)
        {
           UInt32 baud;   
           switch((EBaudRate)baudrate)
           {
              case EBaudRate.Baud_115200:
                 baud = 115200;
                 break;
              case EBaudRate.Baud_19200:
                 baud = 19200;
                 break;
              case EBaudRate.Baud_38400:
                 baud = 38400;
                 break;
              case EBaudRate.Baud_57600:
                 baud = 57600;
                 break;
              case EBaudRate.Baud_9600:
                 baud = 9600;
                 break;
              // Unrecognised baud codes give 0, so callers must treat 0 as "no rate".
              default:
                 baud = 0;
                 break;
           }

           return baud;
        }

        internal RmrProtocol_V10.Constants.EDataType ConvertRoutableTypeToEObject(uint routeType)
        {
           RmrProtocol_V10.Constants.EDataType eObject = (RmrProtocol_V10.Constants.EDataType)0;
           if(_RoutableToObjectMapping.ContainsKey((RmrProtocol_V10.ERoutableType)routeType))
              eObject = _RoutableToObjectMapping[(RmrProtocol_V10.ERoutableType)routeType];
           else
           {
              ThrowNotImplementedException("ConvertRoutableTypeToEObject", MyFormat("routeable type {0} not implemented",
                 ((RmrProtocol_V10.ERoutableType)routeType).ToString()), Slf.LogLevel.Warn);
           }

           return eObject;
        }

        internal byte ConvertCrosspointTypeToEPACrosspointType(ushort cpType)
        {
           // Types with no case below return the raw value cast to a byte, after the warning has
           // been logged.
           byte test = MyConvert.ToByte(cpType);
           var xpType = (Common.Utahsystem.CrosspointType)cpType;
           switch(xpType)
           {
              case Common.Utahsystem.CrosspointType.None:
                 test = 0;
                 break;
              case Common.Utahsystem.CrosspointType.Crosspoint:
                 test = 1;
                 break;
              case Common.Utahsystem.CrosspointType.Gated:
                 test = 3;
                 break;
              case Common.Utahsystem.CrosspointType.NonGated:
                 test = 4;
                 break;
              case Common.Utahsystem.CrosspointType.PreAEC:
                 test = 5;
                 break;
              default:
                 ThrowNotImplementedException("ConvertCrosspointTypeToEPACrosspointType", MyFormat("Crosspoint type {0} not implemented",
                    ((Common.Utahsystem.CrosspointType)cpType).ToString()), Slf.LogLevel.Warn);
                 break;
           }
           return test;
        }

        /// <summary>
        /// Collects every plink across all devices in the VTable whose serial number equals the
        /// given one; the result is empty, not null, when nothing matches, and a serial found on
        /// several devices yields several entries.
        /// </summary>
        private List<CVTablePlink> GetPLinkDevicesMatchingSerialNumber(CVTable vtable, string serialNumber)
        {
            List<CVTablePlink> outPLinkVtable = new List<CVTablePlink>();

            foreach (var deviceVtable in vtable.VTableDevice)
            {
                foreach (var plinkVtable in deviceVtable.VTablePlink)
                {
                    if (plinkVtable.SerialNumber == serialNumber)
                    {
                        outPLinkVtable.Add(plinkVtable);
                    }
                }
            }
            return outPLinkVtable;
        }

        /// <summary>
        /// Only the first location node is compared, so the first Telco receive in that location is
        /// returned even when the location holds several.
        /// </summary>
        private string GetMatchingTelco(CTelcoConfig obj, ref CKernel kernel)
        {
            foreach (var physicalRoom in kernel.PhysicalRooms)
            {
                foreach (var subroom in physicalRoom.Subrooms)
                {
                    foreach (var config in subroom.AudioConfigurations)
                    {
                        foreach (var receive in config.TelcoReceives)
                        {
                            if (obj.LocationID.IDNode[0].Equals(receive.LocationID.IDNode[0]))
                            {
                                return receive.ChannelName;
                            }

                        }

                    }

                }
            }
            return string.Empty;
        }

        /// <summary>
        /// A transmitter matches a Dialog microphone only when the first two location nodes and the
        /// ID all agree. The first match across rooms wins, and an empty string means there was no
        /// match.
        /// </summary>
        private string GetMatchingD20Mic(CDialog20Transmitter obj, ref CKernel kernel)
        {
            foreach (var physicalRoom in kernel.PhysicalRooms)
            {
                foreach (var subroom in physicalRoom.Subrooms)
                {
                    foreach (var config in subroom.AudioConfigurations)
                    {
                        foreach (var mic in config.DialogMicrophones)
                        {
                            // This reads IDNode[0] and IDNode[1] from both objects, so each
                            // location must have at least two nodes or the indexer will throw.
                            if (obj.LocationID.IDNode[0].Equals(mic.LocationID.IDNode[0]) &&
                                obj.LocationID.IDNode[1].Equals(mic.LocationID.IDNode[1]) &&
                                obj.ID == mic.ID)
                            {
                                return mic.ChannelName;
                            }

                        }

                    }

                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Looks through subrooms for an object name (filter.FILTER_GN) that matches a roomr subroom object name.
        /// If it is able to find a matching object name, it is able to assign an endpoint number (filter.FILTER_EPN),
        /// an endpoint Type (filter.FILTER_EPT), and clear the object name (filter.FILTER_GN).
        /// </summary>
        /// <param name="subrooms">Roomr subrooms to interator through</param>
        /// <param name="eobj">eobj.FILTER.FILTER_GN specifies the object name we will be matching on in subrooms
        /// and is valid input.</param>
        /// <param name="Kernel">Roomr kernel object to use in this lookup.</param>
        /// <returns>Whether or not a match was found. Allows the user to continue to iterate through 
        /// multiple subrooms.</returns>
        private bool LookThroughSubrooms(CSubroom[] subrooms,
            ref CFILTERCmd eobj, CKernel Kernel)
        {
            // Set on the first match only. It drives the break after every collection, because a
            // break inside an inner loop leaves only that loop.
            bool didIpaddressing = false;
            // The name is compared with string ==, which is ordinal and case sensitive. A null
            // name matches only channels whose name is also null. On no match, eobj is left
            // untouched: FILTER_GN keeps the name and FILTER_EPT and FILTER_EPN keep their earlier
            // values.
            var name = eobj.FILTER.FILTER_GN;

            // The first match wins. Subrooms are visited in array order, and inside a subroom the
            // collections are tried in the order below. If a name appears in two collections, the
            // one searched earlier decides FILTER_EPT and FILTER_EPN. Moving a block changes that
            // precedence.
            foreach (var s in subrooms)
            {
                // Only the first audio configuration of each subroom is searched. A subroom whose
                // AudioConfigurations array is empty throws here instead of being skipped.
                CAudioConfiguration ac = s.AudioConfigurations[0]; ;

                foreach (var aecref in ac.AECRefs)
                {
                    // AECRefs and OutputRefCustomPropsArray are matched on Name. Every other
                    // collection is matched on ChannelName.
                    if (aecref.Name == name)
                    {
                        eobj.FILTER.FILTER_EPT = 17;
                        // FILTER_GN is cleared only after a match, together with the type and
                        // number, so a matched command is addressed by EPT and EPN, not by name.
                        eobj.FILTER.FILTER_GN = string.Empty;
                        // The endpoint number is built from both ends of the location path. The
                        // first node's ObjectID resolves the device through GetFwDidFromModelID.
                        // The last node's ObjectID plus one is the channel, so an ObjectID of 3 is
                        // passed as 4. An empty IDNode array throws here.
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(aecref.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(aecref.LocationID.IDNode[aecref.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var bm in ac.BasicMicrophones)
                {
                    if (bm.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 1;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(bm.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(bm.LocationID.IDNode[bm.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var sm in ac.StandardMicrophone)
                {
                    if (sm.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 24;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(sm.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(sm.LocationID.IDNode[sm.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var bm in ac.BeamFormingMicrophones)
                {
                    if (bm.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 13;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(bm.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(bm.LocationID.IDNode[bm.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var bm in ac.CTBeamformingMicrophones)
                {
                    if (bm.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 45;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(bm.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(bm.LocationID.IDNode[bm.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                if (didIpaddressing == true)
                    break;
                if (didIpaddressing == true)
                    break;
                foreach (var bm in ac.CTHBeamformingMicrophones)
                {
                    if (bm.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 50;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(bm.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(bm.LocationID.IDNode[bm.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var so in ac.CTSpeakerOutput)
                {
                    if (so.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 47;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(so.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(so.LocationID.IDNode[so.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                if (didIpaddressing == true)
                    break;
                if (didIpaddressing == true)
                    break;
                foreach (var so in ac.CTHSpeakerOutput)
                {
                    if (so.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 51;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(so.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(so.LocationID.IDNode[so.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var di in ac.DanteInput)
                {
                    if (di.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 25;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(di.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(di.LocationID.IDNode[di.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var dout in ac.DanteOutput)
                {
                    if (dout.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 26;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(dout.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(dout.LocationID.IDNode[dout.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var dm in ac.DialogMicrophones)
                {
                    if (dm.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 28;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(dm.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(dm.LocationID.IDNode[dm.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var fader in ac.Faders)
                {
                    if (fader.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 10;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(fader.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(fader.LocationID.IDNode[fader.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var m in ac.Microphones)
                {
                    if (m.ChannelName == name)
                    {
                        // Microphones gets the same endpoint type, 1, as BasicMicrophones. Since
                        // BasicMicrophones is searched first, a name present in both resolves from
                        // BasicMicrophones.
                        eobj.FILTER.FILTER_EPT = 1;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(m.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(m.LocationID.IDNode[m.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var oref in ac.OutputRefCustomPropsArray)
                {
                    if (oref.Name == name)
                    {
                        eobj.FILTER.FILTER_EPT = 16;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(oref.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(oref.LocationID.IDNode[oref.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var o in ac.Outputs)
                {
                    if (o.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 7;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var proc in ac.ProcBlocks)
                {
                    if (proc.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 9;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(proc.LocationID.IDNode[0].ObjectID, Kernel),
                           (uint)(proc.LocationID.IDNode[proc.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var so in ac.SpeakerOutput)
                {
                    if (so.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 8;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(so.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(so.LocationID.IDNode[so.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var t in ac.TelcoReceives)
                {
                    if (t.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 3;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(t.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(t.LocationID.IDNode[t.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var t in ac.TelcoTransmits)
                {
                    if (t.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 4;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(t.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(t.LocationID.IDNode[t.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var u in ac.UsbReceives)
                {
                    if (u.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 14;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(u.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(u.LocationID.IDNode[u.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var u in ac.UsbTransmits)
                {
                    if (u.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 15;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(u.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(u.LocationID.IDNode[u.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var v in ac.VoipReceives)
                {
                    if (v.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 5;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(v.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(v.LocationID.IDNode[v.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var v in ac.VoipTransmits)
                {
                    if (v.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 6;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(v.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(v.LocationID.IDNode[v.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var hAuxReceive in ac.HuddleAuxReceives)
                {
                    if (hAuxReceive.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 36;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(hAuxReceive.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(hAuxReceive.LocationID.IDNode[hAuxReceive.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var hAuxTransmit in ac.HuddleAuxTransmits)
                {
                    if (hAuxTransmit.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 37;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(hAuxTransmit.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(hAuxTransmit.LocationID.IDNode[hAuxTransmit.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var bluetoothReceive in ac.BluetoothReceives)
                {
                    if (bluetoothReceive.ChannelName == name)
                    {
                        // BluetoothReceives and BluetoothTransmits both assign endpoint type 0, so
                        // the type alone does not tell them apart.
                        eobj.FILTER.FILTER_EPT = 0;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(bluetoothReceive.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(bluetoothReceive.LocationID.IDNode[bluetoothReceive.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var bluetoothTransmit in ac.BluetoothTransmits)
                {
                    if (bluetoothTransmit.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 0;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(bluetoothTransmit.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(bluetoothTransmit.LocationID.IDNode[bluetoothTransmit.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var hLineIn in ac.HuddleLineInputs)
                {
                    if (hLineIn.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 2;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(hLineIn.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(hLineIn.LocationID.IDNode[hLineIn.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var hMic in ac.HuddleMicrophones)
                {
                    if (hMic.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 38;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(hMic.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(hMic.LocationID.IDNode[hMic.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var hOutput in ac.HuddleOutputs)
                {
                    if (hOutput.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 40;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(hOutput.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(hOutput.LocationID.IDNode[hOutput.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var hProcBlock in ac.HuddleProcBlocks)
                {
                    if (hProcBlock.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 39;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(hProcBlock.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(hProcBlock.LocationID.IDNode[hProcBlock.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var hSpeakerOutput in ac.HuddleSpeakerOutputs)
                {
                    if (hSpeakerOutput.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 41;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(hSpeakerOutput.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(hSpeakerOutput.LocationID.IDNode[hSpeakerOutput.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
            }

            // True means eobj was rewritten. False lets the caller try other subrooms with the
            // name still in FILTER_GN.
            return didIpaddressing;
        }

        /// <summary>
        /// Finds the channel named groupname in the subrooms and reports its endpoint type code
        /// (ept), its endpoint number (epn) and its location. Subrooms are searched in array order
        /// and the channel kinds in the fixed order below, and the first match wins. So if the same
        /// name appears in two subrooms or two kinds, the earlier one decides the result, and
        /// reordering the blocks changes it. Returns true on a match. With no match it returns
        /// false, and ept, epn, gotLocId and locId keep the values the caller passed in.
        /// </summary>
        private bool LookThroughSubrooms(CSubroom[] subrooms, string groupname, ref ushort ept, ref decimal epn, CKernel kernel, CVTable vTable, ref bool gotLocId, ref CLocationID locId)
        {
        	bool foundSubroom = false;
        	foreach (var sR in subrooms)
        	{
        		var subroom = sR;
        		// Only the first audio configuration of each subroom is searched. A subroom with
        		// an empty AudioConfigurations array throws here before any of its channels are
        		// checked.
        		CAudioConfiguration conf = subroom.AudioConfigurations[0];

        		foreach (var oR in conf.AECRefs)
        		{
        			// AEC references are matched on Name, not ChannelName, and are checked before
        			// every other kind.
        			if (oR.Name == groupname)
        			{
        				ept = 17;
        				// epn is built from the location path. The first IDNode's ObjectID is
        				// resolved to a device id through the kernel. The last IDNode's ObjectID
        				// is zero-based, so adding one makes it one-based: a last ObjectID of 3
        				// gives channel 4 on that device. IDNode must hold at least one node,
        				// otherwise the index throws.
        				epn = GetSystemNumbering(GetFwDidFromModelID(oR.LocationID.IDNode[0].ObjectID, kernel), oR.LocationID.IDNode[oR.LocationID.IDNode.Length - 1].ObjectID + 1);
        				gotLocId = true;
        				// locId gets a new CLocationID built from the matched channel's location
        				// rather than the same reference.
        				locId = new CLocationID(oR.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		// Each found check stops the subroom loop at once, so later kinds and later
        		// subrooms are never examined and the outputs stay as this block set them.
        		if (foundSubroom)
        		{
        			break;
        		}
        		// Basic microphones use the same type code (1) as the Microphones block further
        		// down. Because this block runs first, a name present in both resolves here.
        		foreach (var mic in conf.BasicMicrophones)
        		{
        			if (mic.ChannelName == groupname)
        			{
        				ept = 1;
        				epn = GetSystemNumbering(GetFwDidFromModelID(mic.LocationID.IDNode[0].ObjectID, kernel), mic.LocationID.IDNode[mic.LocationID.IDNode.Length - 1].ObjectID + 1);
        				gotLocId = true;
        				locId = new CLocationID(mic.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		foreach (var bfmic in conf.BeamFormingMicrophones)
        		{
        			if (bfmic.ChannelName == groupname)
        			{
        				ept = 13;
        				// Beamforming-style kinds take epn from the VTable plink with the same
        				// name, not from the location path. The inner break only leaves the plink
        				// loop, so the device loop keeps going. If several devices carry a plink
        				// with this name, the last one wins. If none does, epn keeps its incoming
        				// value, yet the method still reports a match.
        				foreach (var device in vTable.VTableDevice)
        				{
        					foreach (var plink in device.VTablePlink)
        					{
        						if (plink.Name == groupname)
        						{
        							epn = plink.ID;
        							break;
        						}
        					}
        				}
        				gotLocId = true;
        				locId = new CLocationID(bfmic.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		foreach (var ctbf in conf.CTBeamformingMicrophones)
        		{
        			if (ctbf.ChannelName == groupname)
        			{
        				ept = 45;
        				// Same plink lookup as the beamforming microphones; the last matching
        				// plink across all devices sets epn.
        				foreach (var device in vTable.VTableDevice)
        				{
        					foreach (var plink in device.VTablePlink)
        					{
        						if (plink.Name == groupname)
        						{
        							epn = plink.ID;
        							break;
        						}
        					}
        				}
        				gotLocId = true;
        				locId = new CLocationID(ctbf.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		foreach (var cthbf in conf.CTHBeamformingMicrophones)
        		{
        			if (cthbf.ChannelName == groupname)
        			{
        				ept = 50;
        				foreach (var device in vTable.VTableDevice)
        				{
        					foreach (var plink in device.VTablePlink)
        					{
        						if (plink.Name == groupname)
        						{
        							epn = plink.ID;
        							break;
        						}
        					}
        				}
        				gotLocId = true;
        				locId = new CLocationID(cthbf.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		foreach (var ctspkrout in conf.CTSpeakerOutput)
        		{
        			if (ctspkrout.ChannelName == groupname)
        			{
        				ept = 47;
        				foreach (var device in vTable.VTableDevice)
        				{
        					foreach (var plink in device.VTablePlink)
        					{
        						if (plink.Name == groupname)
        						{
        							epn = plink.ID;
        							break;
        						}
        					}
        				}
        				gotLocId = true;
        				locId = new CLocationID(ctspkrout.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		foreach (var ctspkrout in conf.CTHSpeakerOutput)
        		{
        			if (ctspkrout.ChannelName == groupname)
        			{
        				ept = 51;
        				foreach (var device in vTable.VTableDevice)
        				{
        					foreach (var plink in device.VTablePlink)
        					{
        						if (plink.Name == groupname)
        						{
        							epn = plink.ID;
        							break;
        						}
        					}
        				}
        				gotLocId = true;
        				locId = new CLocationID(ctspkrout.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		foreach (var danteInput in conf.DanteInput)
        		{
        			if (danteInput.ChannelName == groupname)
        			{
        				ept = 25;
        				epn = GetSystemNumbering(GetFwDidFromModelID(danteInput.LocationID.IDNode[0].ObjectID, kernel), danteInput.LocationID.IDNode[danteInput.LocationID.IDNode.Length - 1].ObjectID + 1);
        				gotLocId = true;
        				locId = new CLocationID(danteInput.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		foreach (var danteOutput in conf.DanteOutput)
        		{
        			if (danteOutput.ChannelName == groupname)
        			{
        				ept = 26;
        				epn = GetSystemNumbering(GetFwDidFromModelID(danteOutput.LocationID.IDNode[0].ObjectID, kernel), danteOutput.LocationID.IDNode[danteOutput.LocationID.IDNode.Length - 1].ObjectID + 1);
        				gotLocId = true;
        				locId = new CLocationID(danteOutput.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		foreach (var dialogMic in conf.DialogMicrophones)
        		{
        			if (dialogMic.ChannelName == groupname)
        			{
        				ept = 28;
        				foreach (var device in vTable.VTableDevice)
        				{
        					foreach (var plink in device.VTablePlink)
        					{
        						if (plink.Name == groupname)
        						{
        							epn = plink.ID;
        							break;
        						}
        					}
        				}
        				gotLocId = true;
        				locId = new CLocationID(dialogMic.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		foreach (var fader in conf.Faders)
        		{
        			if (fader.ChannelName == groupname)
        			{
        				ept = 10;
        				epn = GetSystemNumbering(GetFwDidFromModelID(fader.LocationID.IDNode[0].ObjectID, kernel), fader.LocationID.IDNode[fader.LocationID.IDNode.Length - 1].ObjectID + 1);
        				gotLocId = true;
        				locId = new CLocationID(fader.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		foreach (var mic in conf.Microphones)
        		{
        			if (mic.ChannelName == groupname)
        			{
        				ept = 1;
        				epn = GetSystemNumbering(GetFwDidFromModelID(mic.LocationID.IDNode[0].ObjectID, kernel), mic.LocationID.IDNode[mic.LocationID.IDNode.Length - 1].ObjectID + 1);
        				gotLocId = true;
        				locId = new CLocationID(mic.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		foreach (var output in conf.OutputRefCustomPropsArray)
        		{
        			// Output references are matched on Name, like the AEC references, where most
        			// other kinds use ChannelName.
        			if (output.Name == groupname)
        			{
        				ept = 16;
        				epn = GetSystemNumbering(GetFwDidFromModelID(output.LocationID.IDNode[0].ObjectID, kernel), output.LocationID.IDNode[output.LocationID.IDNode.Length - 1].ObjectID + 1);
        				gotLocId = true;
        				locId = new CLocationID(output.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		foreach (var output in conf.Outputs)
        		{
        			if (output.ChannelName == groupname)
        			{
        				ept = 7;
        				epn = GetSystemNumbering(GetFwDidFromModelID(output.LocationID.IDNode[0].ObjectID, kernel), output.LocationID.IDNode[output.LocationID.IDNode.Length - 1].ObjectID + 1);
        				gotLocId = true;
        				locId = new CLocationID(output.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		foreach (var procBlock in conf.ProcBlocks)
        		{
        			if (procBlock.ChannelName == groupname)
        			{
        				ept = 9;
        				epn = GetSystemNumbering(GetFwDidFromModelID(procBlock.LocationID.IDNode[0].ObjectID, kernel), procBlock.LocationID.IDNode[procBlock.LocationID.IDNode.Length - 1].ObjectID + 1);
        				gotLocId = true;
        				locId = new CLocationID(procBlock.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		foreach (var spkrOut in conf.SpeakerOutput)
        		{
        			if (spkrOut.ChannelName == groupname)
        			{
        				ept = 8;
        				epn = GetSystemNumbering(GetFwDidFromModelID(spkrOut.LocationID.IDNode[0].ObjectID, kernel), spkrOut.LocationID.IDNode[spkrOut.LocationID.IDNode.Length - 1].ObjectID + 1);
        				gotLocId = true;
        				locId = new CLocationID(spkrOut.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		foreach (var stanMic in conf.StandardMicrophone)
        		{
        			if (stanMic.ChannelName == groupname)
        			{
        				ept = 24;
        				epn = GetSystemNumbering(GetFwDidFromModelID(stanMic.LocationID.IDNode[0].ObjectID, kernel), stanMic.LocationID.IDNode[stanMic.LocationID.IDNode.Length - 1].ObjectID + 1);
        				gotLocId = true;
        				locId = new CLocationID(stanMic.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		foreach (var telcoReceive in conf.TelcoReceives)
        		{
        			if (telcoReceive.ChannelName == groupname)
        			{
        				ept = 3;
        				epn = GetSystemNumbering(GetFwDidFromModelID(telcoReceive.LocationID.IDNode[0].ObjectID, kernel), telcoReceive.LocationID.IDNode[telcoReceive.LocationID.IDNode.Length - 1].ObjectID + 1);
        				gotLocId = true;
        				locId = new CLocationID(telcoReceive.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		foreach (var telcoTransmit in conf.TelcoTransmits)
        		{
        			if (telcoTransmit.ChannelName == groupname)
        			{
        				ept = 4;
        				epn = GetSystemNumbering(GetFwDidFromModelID(telcoTransmit.LocationID.IDNode[0].ObjectID, kernel), telcoTransmit.LocationID.IDNode[telcoTransmit.LocationID.IDNode.Length - 1].ObjectID + 1);
        				gotLocId = true;
        				locId = new CLocationID(telcoTransmit.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		foreach (var usbRec in conf.UsbReceives)
        		{
        			if (usbRec.ChannelName == groupname)
        			{
        				ept = 14;
        				epn = GetSystemNumbering(GetFwDidFromModelID(usbRec.LocationID.IDNode[0].ObjectID, kernel), usbRec.LocationID.IDNode[usbRec.LocationID.IDNode.Length - 1].ObjectID + 1);
        				gotLocId = true;
        				locId = new CLocationID(usbRec.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		foreach (var usbRec in conf.UsbReceiveExps)
        		{
        			if (usbRec.ChannelName == groupname)
        			{
        				ept = 29;
        				foreach (var device in vTable.VTableDevice)
        				{
        					foreach (var plink in device.VTablePlink)
        					{
        						if (plink.Name == groupname)
        						{
        							epn = plink.ID;
        							break;
        						}
        					}
        				}
        				gotLocId = true;
        				locId = new CLocationID(usbRec.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		foreach (var usbTrans in conf.UsbTransmits)
        		{
        			if (usbTrans.ChannelName == groupname)
        			{
        				ept = 15;
        				epn = GetSystemNumbering(GetFwDidFromModelID(usbTrans.LocationID.IDNode[0].ObjectID, kernel), usbTrans.LocationID.IDNode[usbTrans.LocationID.IDNode.Length - 1].ObjectID + 1);
        				gotLocId = true;
        				locId = new CLocationID(usbTrans.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		foreach (var usbTrans in conf.UsbTransmitExps)
        		{
        			if (usbTrans.ChannelName == groupname)
        			{
        				ept = 30;
        				foreach (var device in vTable.VTableDevice)
        				{
        					foreach (var plink in device.VTablePlink)
        					{
        						if (plink.Name == groupname)
        						{
        							epn = plink.ID;
        							break;
        						}
        					}
        				}
        				gotLocId = true;
        				locId = new CLocationID(usbTrans.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		foreach (var voipRec in conf.VoipReceives)
        		{
        			if (voipRec.ChannelName == groupname)
        			{
        				ept = 5;
        				epn = GetSystemNumbering(GetFwDidFromModelID(voipRec.LocationID.IDNode[0].ObjectID, kernel), voipRec.LocationID.IDNode[voipRec.LocationID.IDNode.Length - 1].ObjectID + 1);
        				gotLocId = true;
        				locId = new CLocationID(voipRec.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		foreach (var voipTrans in conf.VoipTransmits)
        		{
        			if (voipTrans.ChannelName == groupname)
        			{
        				ept = 6;
        				epn = GetSystemNumbering(GetFwDidFromModelID(voipTrans.LocationID.IDNode[0].ObjectID, kernel), voipTrans.LocationID.IDNode[voipTrans.LocationID.IDNode.Length - 1].ObjectID + 1);
        				gotLocId = true;
        				locId = new CLocationID(voipTrans.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		// Skype receive and transmit channels reuse the VoIP codes 5 and 6, so callers
        		// cannot tell them apart by ept. The VoIP blocks run first and win when a name
        		// exists in both.
        		foreach (var voipRec in conf.SkypeReceives)
        		{
        			if (voipRec.ChannelName == groupname)
        			{
        				ept = 5;
        				epn = GetSystemNumbering(GetFwDidFromModelID(voipRec.LocationID.IDNode[0].ObjectID, kernel), voipRec.LocationID.IDNode[voipRec.LocationID.IDNode.Length - 1].ObjectID + 1);
        				gotLocId = true;
        				locId = new CLocationID(voipRec.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		foreach (var voipTrans in conf.SkypeTransmits)
        		{
        			if (voipTrans.ChannelName == groupname)
        			{
        				ept = 6;
        				epn = GetSystemNumbering(GetFwDidFromModelID(voipTrans.LocationID.IDNode[0].ObjectID, kernel), voipTrans.LocationID.IDNode[voipTrans.LocationID.IDNode.Length - 1].ObjectID + 1);
        				gotLocId = true;
        				locId = new CLocationID(voipTrans.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		foreach (var huddleAuxRec in conf.HuddleAuxReceives)
        		{
        			if (huddleAuxRec.ChannelName == groupname)
        			{
        				ept = 36;
        				epn = GetSystemNumbering(GetFwDidFromModelID(huddleAuxRec.LocationID.IDNode[0].ObjectID, kernel), huddleAuxRec.LocationID.IDNode[huddleAuxRec.LocationID.IDNode.Length - 1].ObjectID + 1);
        				gotLocId = true;
        				locId = new CLocationID(huddleAuxRec.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		foreach (var huddleAuxTrans in conf.HuddleAuxTransmits)
        		{
        			if (huddleAuxTrans.ChannelName == groupname)
        			{
        				ept = 37;
        				epn = GetSystemNumbering(GetFwDidFromModelID(huddleAuxTrans.LocationID.IDNode[0].ObjectID, kernel), huddleAuxTrans.LocationID.IDNode[huddleAuxTrans.LocationID.IDNode.Length - 1].ObjectID + 1);
        				gotLocId = true;
        				locId = new CLocationID(huddleAuxTrans.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		// Bluetooth channels are numbered from the VTable plinks, unlike the other huddle
        		// kinds, which use the location path.
        		foreach (var huddleBTRec in conf.BluetoothReceives)
        		{
        			if (huddleBTRec.ChannelName == groupname)
        			{
        				ept = 42;
        				foreach (var device in vTable.VTableDevice)
        				{
        					foreach (var plink in device.VTablePlink)
        					{
        						if (plink.Name == groupname)
        						{
        							epn = plink.ID;
        							break;
        						}
        					}
        				}
        				gotLocId = true;
        				locId = new CLocationID(huddleBTRec.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		foreach (var huddleBTTrans in conf.BluetoothTransmits)
        		{
        			if (huddleBTTrans.ChannelName == groupname)
        			{
        				ept = 43;
        				foreach (var device in vTable.VTableDevice)
        				{
        					foreach (var plink in device.VTablePlink)
        					{
        						if (plink.Name == groupname)
        						{
        							epn = plink.ID;
        							break;
        						}
        					}
        				}
        				gotLocId = true;
        				locId = new CLocationID(huddleBTTrans.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		foreach (var huddleInput in conf.HuddleLineInputs)
        		{
        			if (huddleInput.ChannelName == groupname)
        			{
        				ept = 2;
        				epn = GetSystemNumbering(GetFwDidFromModelID(huddleInput.LocationID.IDNode[0].ObjectID, kernel), huddleInput.LocationID.IDNode[huddleInput.LocationID.IDNode.Length - 1].ObjectID + 1);
        				gotLocId = true;
        				locId = new CLocationID(huddleInput.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		foreach (var huddleMic in conf.HuddleMicrophones)
        		{
        			if (huddleMic.ChannelName == groupname)
        			{
        				ept = 38;
        				epn = GetSystemNumbering(GetFwDidFromModelID(huddleMic.LocationID.IDNode[0].ObjectID, kernel), huddleMic.LocationID.IDNode[huddleMic.LocationID.IDNode.Length - 1].ObjectID + 1);
        				gotLocId = true;
        				locId = new CLocationID(huddleMic.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		foreach (var huddleOutput in conf.HuddleOutputs)
        		{
        			if (huddleOutput.ChannelName == groupname)
        			{
        				ept = 40;
        				epn = GetSystemNumbering(GetFwDidFromModelID(huddleOutput.LocationID.IDNode[0].ObjectID, kernel), huddleOutput.LocationID.IDNode[huddleOutput.LocationID.IDNode.Length - 1].ObjectID + 1);
        				gotLocId = true;
        				locId = new CLocationID(huddleOutput.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		foreach (var huddleProcBlock in conf.HuddleProcBlocks)
        		{
        			if (huddleProcBlock.ChannelName == groupname)
        			{
        				ept = 39;
        				epn = GetSystemNumbering(GetFwDidFromModelID(huddleProcBlock.LocationID.IDNode[0].ObjectID, kernel), huddleProcBlock.LocationID.IDNode[huddleProcBlock.LocationID.IDNode.Length - 1].ObjectID + 1);
        				gotLocId = true;
        				locId = new CLocationID(huddleProcBlock.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		foreach (var huddleSpkrOut in conf.HuddleSpeakerOutputs)
        		{
        			if (huddleSpkrOut.ChannelName == groupname)
        			{
        				ept = 41;
        				epn = GetSystemNumbering(GetFwDidFromModelID(huddleSpkrOut.LocationID.IDNode[0].ObjectID, kernel), huddleSpkrOut.LocationID.IDNode[huddleSpkrOut.LocationID.IDNode.Length - 1].ObjectID + 1);
        				gotLocId = true;
        				locId = new CLocationID(huddleSpkrOut.LocationID);
        				foundSubroom = true;
        				break;
        			}
        		}
        		if (foundSubroom)
        		{
        			break;
        		}
        		// Voice lift channels take type code 52 and are numbered from the VTable plinks.
        		// This is the last kind checked, so it is used only when no other kind in this
        		// subroom has the name.
        		if (foundSubroom)
        		{
        			break;
        		}
        	}
        	// True only when one of the blocks above matched. An empty subrooms array returns
        	// false and leaves every ref argument unchanged.
        	return foundSubroom;
        }

        private double Ln(double x)
        {
            return Math.Log(x, Math.E);
        }

        private int GetCTHSpeakerFilterIndex(decimal bn)
        {
            int index = 0;
            switch (MyConvert.ToUInt16(bn))
            {
                case 2:
                    {
                        index = 0;
                        break;
                    }
                case 3:
                    {
                        index = 1;
                        break;
                    }
                case 4:
                    {
                        index = 2;
                        break;
                    }
                case 5:
                    {
                        index = 3;
                        break;
                    }
            }

            return index;
        }

        /// <summary>
        /// Maps BR feed blocks 10 to 13 onto indexes 0 to 3; any other block gives 0.
        /// </summary>
        private int GetBFFilterIndex(decimal bn)
        {
            int index = 0;
            switch (MyConvert.ToUInt16(bn))
            {
                case 10:
                    {
                        index = 0;
                        break;
                    }
                case 11:
                    {
                        index = 1;
                        break;
                    }
                case 12:
                    {
                        index = 2;
                        break;
                    }
                case 13:
                    {
                        index = 3;
                        break;
                    }
            }

            return index;
        }

        /// <summary>
        /// Maps blocks 2 to 5 onto indexes 0 to 3, the same layout as the plain speaker.
        /// </summary>
        private int GetCTSpeakerFilterIndex(decimal bn)
        {
            int index = 0;
            switch (MyConvert.ToUInt16(bn))
            {
                case 2:
                    {
                        index = 0;
                        break;
                    }
                case 3:
                    {
                        index = 1;
                        break;
                    }
                case 4:
                    {
                        index = 2;
                        break;
                    }
                case 5:
                    {
                        index = 3;
                        break;
                    }
            }

            return index;
        }

        /// <summary>
        /// Maps processor blocks 4 to 18 onto indexes 0 to 14, which is bn - 4.
        /// </summary>
        private int GetProcFilterIndex(decimal bn)
        {
            int index = 0;
            switch (MyConvert.ToUInt16(bn))
            {
                case 4:
                    {
                        index = 0;
                        break;
                    }
                case 5:
                    {
                        index = 1;
                        break;
                    }
                case 6:
                    {
                        index = 2;
                        break;
                    }
                case 7:
                    {
                        index = 3;
                        break;
                    }
                case 8:
                    {
                        index = 4;
                        break;
                    }
                case 9:
                    {
                        index = 5;
                        break;
                    }
                case 10:
                    {
                        index = 6;
                        break;
                    }
                case 11:
                    {
                        index = 7;
                        break;
                    }
                case 12:
                    {
                        index = 8;
                        break;
                    }
                case 13:
                    {
                        index = 9;
                        break;
                    }
                case 14:
                    {
                        index = 10;
                        break;
                    }
                case 15:
                    {
                        index = 11;
                        break;
                    }
                case 16:
                    {
                        index = 12;
                        break;
                    }
                case 17:
                    {
                        index = 13;
                        break;
                    }
                case 18:
                    {
                        index = 14;
                        break;
                    }
            }

            return index;
        }

        /// <summary>
        /// The CT BR feed starts one block later than the plain BR feed: blocks 11 to 14 map onto
        /// indexes 0 to 3.
        /// </summary>
        private int GetCTBFFilterIndex(decimal bn)
        {
            int index = 0;
            switch (MyConvert.ToUInt16(bn))
            {
                case 11:
                    {
                        index = 0;
                        break;
                    }
                case 12:
                    {
                        index = 1;
                        break;
                    }
                case 13:
                    {
                        index = 2;
                        break;
                    }
                case 14:
                    {
                        index = 3;
                        break;
                    }
            }

            return index;
        }

        /// <summary>
        /// The HCT BR feed uses the same blocks 11 to 14 as the CT BR feed.
        /// </summary>
        private int GetCTHBFFilterIndex(decimal bn)
        {
            int index = 0;
            switch (MyConvert.ToUInt16(bn))
            {
                case 11:
                    {
                        index = 0;
                        break;
                    }
                case 12:
                    {
                        index = 1;
                        break;
                    }
                case 13:
                    {
                        index = 2;
                        break;
                    }
                case 14:
                    {
                        index = 3;
                        break;
                    }
            }

            return index;
        }

        /// <summary>
        /// Maps speaker blocks 2 to 5 onto indexes 0 to 3; any other block gives 0.
        /// </summary>
        private int GetSpeakerFilterIndex(decimal bn)
        {
            int index = 0;
            switch (MyConvert.ToUInt16(bn))
            {
                case 2:
                    {
                        index = 0;
                        break;
                    }
                case 3:
                    {
                        index = 1;
                        break;
                    }
                case 4:
                    {
                        index = 2;
                        break;
                    }
                case 5:
                    {
                        index = 3;
                        break;
                    }
            }

            return index;
        }

        /// <summary>
        /// Maps huddle-processor blocks 4 to 18 onto filter indexes 0 to 14, which is bn - 4; any
        /// other block gives 0.
        /// </summary>
        private int GetHProcFilterIndex(decimal bn)
        {
            int index = 0;
            switch (MyConvert.ToUInt16(bn))
            {
                case 4:
                    {
                        index = 0;
                        break;
                    }
                case 5:
                    {
                        index = 1;
                        break;
                    }
                case 6:
                    {
                        index = 2;
                        break;
                    }
                case 7:
                    {
                        index = 3;
                        break;
                    }
                case 8:
                    {
                        index = 4;
                        break;
                    }
                case 9:
                    {
                        index = 5;
                        break;
                    }
                case 10:
                    {
                        index = 6;
                        break;
                    }
                case 11:
                    {
                        index = 7;
                        break;
                    }
                case 12:
                    {
                        index = 8;
                        break;
                    }
                case 13:
                    {
                        index = 9;
                        break;
                    }
                case 14:
                    {
                        index = 10;
                        break;
                    }
                case 15:
                    {
                        index = 11;
                        break;
                    }
                case 16:
                    {
                        index = 12;
                        break;
                    }
                case 17:
                    {
                        index = 13;
                        break;
                    }
                case 18:
                    {
                        index = 14;
                        break;
                    }
            }

            return index;
        }

        private int GetSRMicrophoneFilterIndex(decimal bn)
        {
            int index = 0;
            switch (MyConvert.ToUInt16(bn))
            {
                case 7:
                    {
                        index = 0;
                        break;
                    }
                case 8:
                    {
                        index = 1;
                        break;
                    }
                case 9:
                    {
                        index = 2;
                        break;
                    }
                case 10:
                    {
                        index = 3;
                        break;
                    }
            }

            return index;
        }

        /// <summary>
        /// Maps huddle-microphone blocks 7 to 10 onto indexes 0 to 3; any other block gives 0.
        /// </summary>
        private int GetHMicFilterIndex(decimal bn)
        {
            int index = 0;
            switch (MyConvert.ToUInt16(bn))
            {
                case 7:
                    {
                        index = 0;
                        break;
                    }
                case 8:
                    {
                        index = 1;
                        break;
                    }
                case 9:
                    {
                        index = 2;
                        break;
                    }
                case 10:
                    {
                        index = 3;
                        break;
                    }
            }

            return index;
        }

        /// <summary>
        /// Maps microphone blocks 7 to 10 onto indexes 0 to 3; any other block gives 0.
        /// </summary>
        private int GetMicrophoneFilterIndex(decimal bn)
        {
            int index = 0;
            switch (MyConvert.ToUInt16(bn))
            {
                case 7:
                    {
                        index = 0;
                        break;
                    }
                case 8:
                    {
                        index = 1;
                        break;
                    }
                case 9:
                    {
                        index = 2;
                        break;
                    }
                case 10:
                    {
                        index = 3;
                        break;
                    }
            }

            return index;
        }

        /// <summary>
        /// Maps output blocks 2 to 5 onto indexes 0 to 3; any other block gives 0.
        /// </summary>
        private int GetOutputFilterIndex(decimal bn)
        {
            int index = 0;
            switch (MyConvert.ToUInt16(bn))
            {
                case 2:
                    {
                        index = 0;
                        break;
                    }
                case 3:
                    {
                        index = 1;
                        break;
                    }
                case 4:
                    {
                        index = 2;
                        break;
                    }
                case 5:
                    {
                        index = 3;
                        break;
                    }
            }

            return index;
        }

        private double ArcSinh(double x)
        {
            return Ln(x + Math.Sqrt(x * x + 1));
        }

        /// <summary>
        /// The stored value is the list index. Description holds the baud rate it stands for.
        /// </summary>
        internal enum EBaudRate
        {
            [Description("9600")]
            Baud_9600 = 0,
            [Description("19200")]
            Baud_19200 = 1,
            [Description("38400")]
            Baud_38400 = 2,
            [Description("57600")]
            Baud_57600 = 3,
            [Description("115200")]
            Baud_115200 = 4
        }

        /// <summary>
        /// Filter-type codes stored in a single byte.
        /// </summary>
        internal enum EFilterTypes : byte
        {
            None = 0,
            AllPass = 1,
            LowPass = 2,
            HighPass = 3,
            LowShelving = 4,
            HighShelving = 5,
            PEQ = 6,
            CDHorn = 7,
            BesselCrossover = 8,
            ButterworthCrossover = 9,
            LinkwitzRileyCrossover = 10,
            Notch = 11,
        }

        /// <summary>
        /// The stored byte is the step index. Description holds the gain shown for it. The steps
        /// are not evenly spaced: 41 is followed by 50.
        /// </summary>
        internal enum ECoarseGain : byte
        {
            [Description("0")]
            Gain_0 = 0,
            [Description("7")]
            Gain_7 = 1,
            [Description("14")]
            Gain_14 = 2,
            [Description("21")]
            Gain_21 = 3,
            [Description("28")]
            Gain_28 = 4,
            [Description("35")]
            Gain_35 = 5,
            [Description("41")]
            Gain_41 = 6,
            [Description("50")]
            Gain_50 = 7,
            [Description("56")]
            Gain_56 = 8
        }
    }
}

/*
 * Translates RoomR-side model data (command objects, kernel rooms and devices, vtable devices,
 * location IDs and enum codes) into the numbers and fields the EPA side uses. Type and parameter
 * conversions are lookups in the class's shared mapping dictionaries. An unmapped input goes to
 * ThrowNotImplementedException with a log level, and the method's initial value (0, BLANK or null)
 * is returned if that call comes back. The group-name resolvers chain these lookups: a matched
 * group's routable type becomes an EDataType, which then becomes an EPA endpoint type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using Slf;
using static Common.Utahsystem;

namespace CyviVia
{
  public partial class EPPT2RoomRCommon
  {
    #region Mapping Data


    #endregion

#region Conversion Helpers

    /// <summary>
    /// Each length field is read from the string just assigned to eobj, so robj.Name,
    /// BinaryFilename and Message must be non-null or the .Length access throws.
    /// </summary>
    internal void CopyRoomRCmdToEPACmd(CTransferFile robj, ref ZenteZo.CUPLOADCmd eobj)
    {
      eobj.UPLOAD.UPLOAD_BXN = robj.Name;
      eobj.UPLOAD.UPLOAD_BXNL = AdjustStringLength(eobj.UPLOAD.UPLOAD_BXN.Length);
      eobj.UPLOAD.UPLOAD_FT = robj.FileType;
      eobj.UPLOAD.UPLOAD_PV = robj.BinaryFilename;
      eobj.UPLOAD.UPLOAD_PVL = AdjustStringLength(eobj.UPLOAD.UPLOAD_PV.Length);
      eobj.UPLOAD.UPLOAD_MSG = robj.Message;
      eobj.UPLOAD.UPLOAD_MSGL = AdjustStringLength(eobj.UPLOAD.UPLOAD_MSG.Length); 
    }
    /// <summary>
    /// The box name is fixed to "*" rather than taken from robj, so VERSION_BXNL is always 1;
    /// VersionString and Message must be non-null for their length fields.
    /// </summary>
    internal void CopyRoomRCmdToEPACmd(CVersionCmd robj, ref ZenteZo.CVERSIONCmd eobj)
    {
      eobj.VERSION.VERSION_BXN = "*";
      eobj.VERSION.VERSION_BXNL = AdjustStringLength(eobj.VERSION.VERSION_BXN.Length);
      eobj.VERSION.VERSION_DT = robj.DeviceType;
      eobj.VERSION.VERSION_DTN = robj.DeviceTypeNumber;
      eobj.VERSION.VERSION_PV = robj.VersionString;
      eobj.VERSION.VERSION_PVL = AdjustStringLength(eobj.VERSION.VERSION_PV.Length);
      eobj.VERSION.VERSION_MSG = robj.Message;
      eobj.VERSION.VERSION_MSGL = AdjustStringLength(eobj.VERSION.VERSION_MSG.Length);
    }

    /// <summary>
    /// Returns its argument unchanged, so every *L field equals the character count of its string.
    /// </summary>
    internal decimal AdjustStringLength (decimal length)
    {
      return length;
    }

    /// <summary>
    /// For the five handled cases the output byte equals the input's numeric value, so the switch
    /// acts as a filter. An unhandled type keeps the value from MyConvert.ToByte if the
    /// not-implemented call returns.
    /// </summary>
    internal byte ConvertCrosspointTypeToEPACrosspointType(ushort cpType)
    {
      byte o = MyConvert.ToByte(cpType);
      CrosspointType inCpType = (CrosspointType)cpType;

      switch (inCpType)
      {
        case CrosspointType.None:
        // Digital_Both_0dB has no distinct EPA value and is sent as None.
        case CrosspointType.Crosspoint_Digital_Both_0dB:
          o = (byte)CrosspointType.None;
          break;
        case CrosspointType.Crosspoint:
          o = (byte)CrosspointType.Crosspoint;
          break;
        case CrosspointType.Gated:
          o = (byte)CrosspointType.Gated;
          break;
        case CrosspointType.NonGated:
          o = (byte)CrosspointType.NonGated;
          break;
        case CrosspointType.PreAEC:
          o = (byte)CrosspointType.PreAEC;
          break;
        default:
          ThrowNotImplementedException("ConvertCrosspointTypeToEPACrosspointType", MyFormat("Crosspoint type {0} not implemented", ((CrosspointType)cpType).ToString()), Slf.LogLevel.DEBUG);
          break;
      }
      return o;
    }

    /// <summary>
    /// With isOutput set, CSMain_Output_Gain is looked up as CSMain_Input_Gain, so both directions
    /// share one routable value. PacketDetector, when absent from the table, passes through as its
    /// own numeric value; anything else yields 0.
    /// </summary>
    internal uint ConvertEObjectToRoutableType(EDataType eObjects, bool isOutput = false)
    {
      uint o = 0;
      if ((isOutput) && (eObjects == EDataType.kDeviceType_CSMain_Output_Gain))
      {
          eObjects = EDataType.kDeviceType_CSMain_Input_Gain;
      }

      if (_ObjectToRoutableMapping.ContainsKey(eObjects))
      {
        o = (uint)_ObjectToRoutableMapping[eObjects];
      }
      else if (eObjects == EDataType.kDeviceType_PacketDetector)
      {
        o = ( uint ) EDataType.kDeviceType_PacketDetector;
      }
      else
        ThrowNotImplementedException("ConvertEObjectToRoutableType", MyFormat("EObject {0} not implemented.", eObjects.ToString()), Slf.LogLevel.DEBUG);

      return o;
    }

    /// <summary>
    /// Reverse of the object-to-routable table. The three raw numbers checked after the table are
    /// handled only when the table has no entry for them; any other miss leaves BLANK.
    /// </summary>
    internal EDataType ConvertRoutableTypeToEObject(uint routeType)
    {
      EDataType o = EDataType.BLANK;
      if (_RoutableToObjectMapping.ContainsKey((ERoutableType)routeType))
      {
        o = _RoutableToObjectMapping[(ERoutableType)routeType];
      }
      else if (routeType == 1125)
      {
        o = EDataType.kDeviceType_PacketDetector;
      }
      else if (routeType == 23)
      {
        o = EDataType.kDeviceType_CSAux_Input_Dig8_1; 
      }
      else if (routeType == 24)
      {
        o = EDataType.kDeviceType_CSAux_Output_8_1; 
      }
      else
        ThrowNotImplementedException("ConvertRoutableTypeToEObject", MyFormat("routable type {0} not implemented", ((ERoutableType)routeType).ToString()), Slf.LogLevel.DEBUG);

      return o;
    }

    /// <summary>
    /// Searches for the name in a fixed order: physical room groups (each room's subrooms before
    /// the next room), VoIP phones on Timp devices, Dialog20 devices, GPIO pins and expanders, USB
    /// expanders, then the system room and its subrooms. It returns the endpoint type and reports
    /// epn, locId and gotLocId through the ref parameters. An empty name or a null kernel returns 0
    /// with those refs untouched.
    /// </summary>
    internal ushort ConvertGroupNameToSystemNumbering(CKernel kernel, CVTable vtable, string groupname, ref decimal epn, out bool isAGroup, ref bool gotLocId, ref CLocationID locId)
    {
      ushort epaObjId = 0;
      isAGroup = false;
      if (groupname == string.Empty)
      {
        return epaObjId;
      }
      if (kernel == null)
        return epaObjId;

      bool found = false;

      // first physical rooms
      foreach (CPhysicalRoom room in kernel.PhysicalRooms)
      {
        foreach (CComponentGroup grp in room.ComponentGroups)
        {
          if (grp.Name == groupname)
          {
            EDataType cgt = ConvertRoutableTypeToEObject(grp.RoutableComponentGrpType);
            epaObjId = GetEPAEndPointTypeFromRoomr((uint)cgt);
            // isAGroup becomes true only here; subroom, device and system-room matches leave it
            // false because it is never passed on.
            isAGroup = true;
            found = true;
            break;
          }
        }
        if (!found)
        {
          // The subrooms are searched before the next physical room, so a match nested in the
          // first room wins over a direct group in a later room.
          found = LookThroughSubrooms(room.Subrooms, groupname, ref epaObjId, ref epn, kernel, vtable, ref gotLocId, ref locId);
        }

        if (found) break;
      }

      if (!found)
      {
        foreach (CTimpDeviceProps prop in kernel.TimpDevicePropObjs)
        {
          if (IsVoipDevice((uint)prop.DeviceType))
          {
            foreach (CVoipPhone phone in prop.VoipBase.VoipPhone)
            {
              if (phone.Name == groupname)
              {
                epaObjId = (ushort)EDataType.kDeviceType_Phone;
                // The second field is zero-padded to two digits: DID 3 with phone.ID 4 formats as
                // "305", giving epn 305.
                epn = MyConvert.ToUInt16(string.Format("{0}{1,2:D2}", prop.DID, (phone.ID +1 ))); // ID is zero based
                locId = phone.LocationID;
                gotLocId = true;
                found = true;
                break;
              }
            }
            if (found) break;
          }
        }
      }

      if (!found)
      {
        foreach (CDialog20DeviceProps prop in kernel.Dialog20DevicePropsArray)
        {
          if (prop.Name == groupname)
          {
            epaObjId = (ushort)EDataType.kDeviceType_Dialog20;

            // ID of requencer
            locId = prop.LocationID;
            gotLocId = true;

            // The first location node is the default. It is replaced by the vtable device whose
            // plink serial number matches; the loops do not stop, so the last matching device
            // wins.
            uint TSWId = prop.LocationID.IDNode[0].ObjectID;
            if (vtable != null)
            {
              foreach (CVTableDevice device in vtable.VTableDevice)
              {
                foreach (CVTablePlink plink in device.VTablePlink)
                {
                  if (plink.SerialNumber == prop.SerialNumber)
                  {
                    TSWId = device.IDNode.ObjectID;
                  }
                }
              }
            }
            // Example: TSWId 12 and a last-node ObjectID of 0 format as "1201".
            epn = MyConvert.ToUInt16(string.Format("{0}{1,2:D2}", TSWId, prop.LocationID.IDNode[prop.LocationID.IDNode.Length-1].ObjectID + 1)); // // ID is zero based
            
            found = true;
            break;
          }
        }
      }

      if (!found)
      {
        // Each expander's pins are compared before the expander's own name.
        foreach (CCP2GPIOExpanderDeviceProps prop in kernel.CP2GPIOExpanderDevicePropsArray)
        {
          foreach (CGPIOPin pin in prop.GPIOPin)
          {
             if (pin.Name == groupname)
              {
                epaObjId = (ushort)EDataType.kDeviceType_BridgingInput;
                locId = pin.LocationID;
                gotLocId = true;
                // Id stays 0 when there is no vtable or no matching plink, so a pin with last-node
                // ObjectID 2 formats as "003".
                uint Id = 0;
                if (vtable != null)
                {
                  foreach (CVTableDevice device in vtable.VTableDevice)
                  {
                    foreach (CVTablePlink plink in device.VTablePlink)
                    {
                      if (plink.SerialNumber == prop.SerialNumber)
                      {
                        Id = device.IDNode.ObjectID;
                      }
                    }
                  }
                }
                epn = MyConvert.ToUInt16(string.Format("{0}{1,2:D2}", Id, pin.LocationID.IDNode[pin.LocationID.IDNode.Length-1].ObjectID + 1)); // // ID is zero based
                found = true;
                break;
              }
          }

          // A match on the expander name sets the type and location but leaves epn as the caller
          // passed it.
          if (prop.Name == groupname)
          {
            epaObjId = (ushort)EDataType.kDeviceType_BridgingInput;
            locId = prop.LocationID;
            gotLocId = true;
            found = true;
            break;
          }
        }
      }

      if (!found)
      {
        // USB expanders map to BridgingOutput; epn is built the same way as for GPIO pins.
        foreach (CCP2USBExpanderDeviceProps prop in kernel.CP2USBExpanderDevicePropsArray)
        {
          if (prop.Name == groupname)
          {
            epaObjId = (ushort)EDataType.kDeviceType_BridgingOutput;
            locId = prop.LocationID;
            gotLocId = true;
            uint Id = 0;
            if (vtable != null)
            {
              foreach (CVTableDevice device in vtable.VTableDevice)
              {
                foreach (CVTablePlink plink in device.VTablePlink)
                {
                  if (plink.SerialNumber == prop.SerialNumber)
                  {
                    Id = device.IDNode.ObjectID;
                  }
                }
              }
            }
            epn = MyConvert.ToUInt16(string.Format("{0}{1,2:D2}", Id, prop.LocationID.IDNode[prop.LocationID.IDNode.Length-1].ObjectID + 1)); // // ID is zero based
            found = true;
            break;
          }
        }
      }

      if (!found) // check system group
      {
        foreach (CComponentGroup grp in kernel.SystemRoom.ComponentGroups)
        {
          if (grp.Name == groupname)
          {
            EDataType cgt = ConvertRoutableTypeToEObject(grp.RoutableComponentGrpType);
            epaObjId = GetEPAEndPointTypeFromRoomr((uint)cgt);
            // A system-room group never gets endpoint number 0: an incoming 0 becomes 1, and any
            // nonzero epn is kept.
            if (epn == 0) epn++;
            found = true;
            break;
          }
        }
        if (!found)
        {
          found = LookThroughSubrooms(kernel.SystemRoom.Subrooms, groupname, ref epaObjId, ref epn, kernel, vtable, ref gotLocId, ref locId);
        }
      }
      if (!found)
      {
        // Logged at WARN, while the type-mapping misses in this file use DEBUG.
        ThrowNotImplementedException("ConvertGroupNameToSystemNumbering", string.Format("Could not find name {0} anywhere", groupname), Slf.LogLevel.WARN);
      }
      // The caller receives a new CLocationID constructed from the found one, including when locId
      // came in non-null and nothing here replaced it.
      if (locId != null)
      {
        locId = new CLocationID(locId);
      }
      return epaObjId;
    }

    /// <summary>
    /// Only the listed raw device-type numbers count as VoIP.
    /// </summary>
    internal bool IsVoipDevice(uint deviceType)
    {
      switch (deviceType)
      {
        case 60008:
        case 60009:
        case 60014:
        case 60016:
        case 60017:
        case 60018:
        case 60019:
        case 60020:
        case 60022:
            return true;
        default:
          return false;
      }
    }
    /// <summary>
    /// Timp devices are checked before huddle devices. The first name match decides the result even
    /// when it is not VoIP, and an unknown name gives false. kernel must be non-null.
    /// </summary>
    internal bool IsVoipDevice(string name, CKernel kernel)
    {
      foreach (var t in kernel.TimpDevicePropObjs)
      {
        if (t.Name == name)
        {
          return IsVoipDevice((uint)t.DeviceType);
        }
      }
      foreach (var h in kernel.HuddleDeviceProps)
      {
        if (h.Name == name) return IsVoipDevice((uint)h.DeviceType);
      }
      return false;
    }

    /// <summary>
    /// Same room and system-room search as the overload above, but the endpoint type goes into
    /// FILTER_EPT and FILTER_EPN plays the role of epn. A null kernel clears the group name.
    /// Devices are not searched, and a miss leaves the command unchanged without the
    /// not-implemented call.
    /// </summary>
    internal void ConvertGroupNameToSystemNumbering(ref ZenteZo.CFILTERCmd eobj, CKernel kernel)
    {
      if (eobj.FILTER.FILTER_GN == string.Empty)
      {
        return;
      }
      if (kernel == null)
      {
        eobj.FILTER.FILTER_GN = string.Empty;
        return;
      }
      string name = eobj.FILTER.FILTER_GN;
      bool found = false;
      // first physical rooms
      foreach (CPhysicalRoom room in kernel.PhysicalRooms)
      {
        foreach (CComponentGroup grp in room.ComponentGroups)
        {
          if (grp.Name == name)
          {
            EDataType cgt = ConvertRoutableTypeToEObject(grp.RoutableComponentGrpType);
            eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr((uint)cgt);
            found = true;
            break;
          }
        }
        if (!found)
        {
          found = LookThroughSubrooms(room.Subrooms, ref eobj, kernel);
        }
        if (found) break;
      }
      if (!found) // check system group
      {
        foreach (CComponentGroup grp in kernel.SystemRoom.ComponentGroups)
        {
          if (grp.Name == name)
          {
            EDataType cgt = ConvertRoutableTypeToEObject(grp.RoutableComponentGrpType);
            eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr((uint)cgt);
            if (eobj.FILTER.FILTER_EPN == 0) eobj.FILTER.FILTER_EPN++;
            found = true;
            break;
          }
        }
        if (!found)
        {
          found = LookThroughSubrooms(kernel.SystemRoom.Subrooms, ref eobj, kernel);
        }
      }
    }

    /// <summary>
    /// Converts the enum code into bits per second; any unlisted code gives 0.
    /// </summary>
    internal uint GetBaudRateFromRoomR (byte baudrate)
    {
      switch ( (EBaudRate)baudrate )
      {
      case EBaudRate.Baud_115200:
        return 115200;
        
      case EBaudRate.Baud_19200:
        return 19200;

      case EBaudRate.Baud_38400:
        return 38400;

      case EBaudRate.Baud_57600:
        return 57600;

      case EBaudRate.Baud_9600:
        return 9600;
      
      default:
        return 0;
      }
    }

    /// <summary>
    /// From a macro, the enum code is converted to its gain value and unlisted codes pass through
    /// unchanged. Otherwise only 41/42 and 49/50 are swapped, so 42 becomes 41 and 7 stays 7.
    /// </summary>
    internal static byte GetCoarseGainFromRoomR(byte gain, bool fromMacro)
    {
      if (fromMacro)
      {
        switch ((ECoarseGain)gain)
        {
          case ECoarseGain.Gain_0:
            return 0;
          case ECoarseGain.Gain_14:
            return 14;
          case ECoarseGain.Gain_21:
            return 21;
          case ECoarseGain.Gain_28:
            return 28;
          case ECoarseGain.Gain_35:
            return 35;
          case ECoarseGain.Gain_41:
            return 41;
          case ECoarseGain.Gain_50:
            return 50;
          case ECoarseGain.Gain_56:
            return 56;
          case ECoarseGain.Gain_7:
            return 7;
          default:
            return gain;
        }
      }
      else
      {
        if (gain == 42) return 41; // Error in E-Buidler
        else if (gain == 41) return 42; // Error in E-Builder
        else if (gain == 49) return 50; // Error in E-Builder
        else if (gain == 50) return 49; // Error in E-Builder
        else return gain;
      }
    }

    /// <summary>
    /// Builds the system number from a location: the site comes from the first node through
    /// GetFwDidFromModelID, and the observer is the last node's ObjectID plus 1. With useParentId,
    /// the parent number (second-to-last ObjectID plus 1) adjusts the observer. Example: a
    /// ControlRemote_Panel with last ObjectID 0 and parent ObjectID 1 gives observer 1, parentId 2,
    /// so the observer becomes 3.
    /// </summary>
    internal static UInt32 GetEpaId(CLocationID locId, bool useParentId, CKernel kernel)
    {
      // arrLen is -1 for an empty IDNode array but is used only inside the length check.
      // useParentId reads the second-to-last node, so it needs at least two nodes.
      int arrLen = locId.IDNode.Length - 1;
      if (locId.IDNode.Length > 0)
      {
        uint siteId = GetFwDidFromModelID(locId.IDNode[0].ObjectID, kernel);
        uint observerId = locId.IDNode[arrLen].ObjectID + 1;
        if (useParentId)
        {
          uint parentId = locId.IDNode[arrLen - 1].ObjectID + 1;
          switch (locId.IDNode[arrLen].Type)
          {
              // UCSES
            case (int)EDataType.kDeviceType_GroupPage_MiniUCES:
            case (int)EDataType.kDeviceType_GroupPagingZones_MiniUCES_Out:
            case (int)EDataType.kDeviceType_ThreshDetectors_MiniUCES_Out:
            case (int)EDataType.kDeviceType_TouchPanel_70_VOIP:
              observerId = parentId + 1;
              break;
              // Touchpanel + VOIP phone
            case (int)EDataType.kDeviceType_ControlRemote_Panel:
            case (int)EDataType.kDeviceType_CSDialogr_SlvControl:
            case (int)EDataType.kDeviceType_CSDialogr_MstControl:
              switch (parentId)
              {
                  // VOIP phones
                case 1:
                  break;
                  // touchpanels
                case 2:
                  observerId += 2;
                  break;
                case 3:
                  observerId += 4;
                  break;
                default:
                  break;
              }
              break;
            default :
              break;
          }
        }

        uint id = (uint)GetSystemNumbering(siteId, observerId);
        return id;
      }
      return 0;
    }

    /// <summary>
    /// If the local zone's serialized form contains the text, the local zone is used; otherwise the
    /// text is looked up as a zone ID, and any exception falls back to local. An empty string
    /// matches local because Contains("") is true. Only the whole hours of the base offset are
    /// returned, so +05:30 gives 5 and daylight saving is ignored.
    /// </summary>
    internal short GetTimeZone(string timezone)
    {
      TimeZoneInfo timeZoneInfo;

      try
      {
        TimeZoneInfo tst = TimeZoneInfo.Local;
        if (tst.ToSerializedString().Contains(timezone))
          timeZoneInfo = tst;
        else
          timeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById(timezone);
        // backup if undefined
        if (timeZoneInfo == null)
        {
          timeZoneInfo = TimeZoneInfo.Local;
        }
      }
      catch
      {
        timeZoneInfo = TimeZoneInfo.Local;
      }

      return MyConvert.ToInt16(timeZoneInfo.BaseUtcOffset.Hours);
    }

    /// <summary>
    /// boxId is first matched to a vtable device name, then, if numeric, to a device ObjectID equal
    /// to it or to it plus 4096, to obtain a serial number. With a kernel, the Timp device with
    /// that serial or DID is returned, or null if none matches. Without a kernel, minimal props are
    /// built from the vtable device.
    /// </summary>
    internal CTimpDeviceProps GetTimpDeviceFromEPA(CVTable vtable, CKernel kernel, object boxId)
    {
      // A null kernel skips this early return and allows the vtable-only path.
      if ((kernel != null) && (kernel.TimpDevicePropObjs.Length == 0)) return null;
      CTimpDeviceProps o = null;
      var sn = string.Empty;
      uint id;
      var isnum = uint.TryParse(MyConvert.ToString(boxId), out id);
      if (vtable != null)
      {
        foreach (CVTableDevice device in vtable.VTableDevice)
        {
          if (device.Name == MyConvert.ToString(boxId))
          {
            sn = device.SerialNumber;
            break;
          }
        }
        if (isnum && sn == string.Empty)
        {
          foreach (CVTableDevice device in vtable.VTableDevice)
          {
            if (device.IDNode.ObjectID == id || (device.IDNode.ObjectID - 4096) == id)
            {
              sn = device.SerialNumber;
              break;
            }
          }
        }
      }
      if (sn != string.Empty && kernel != null)
      {
        foreach (CTimpDeviceProps p in kernel.TimpDevicePropObjs)
        {
          if (p.SerialNumber == sn || p.DID == id)
          {
            o = p;
            break;
          }
        }
      }
      else if (sn != string.Empty && vtable != null)
      {
        foreach (CVTableDevice device in vtable.VTableDevice)
        {
          if (device.SerialNumber == sn)
          {
            // The built props carry a single location node and a DID taken from the device's
            // ObjectID.
            o = new CTimpDeviceProps {LocationID = new CLocationID()};
            o.LocationID.IDNode = new CIDNode[1];
            o.LocationID.IDNode[0] = device.IDNode;
            o.DID = (int)device.IDNode.ObjectID;
            o.SerialNumber = sn;
            o.SetLocationNodes( new CIDNode[0] , false);
            break;
          }
        }

      }

      return o;
    }

    /// <summary>
    /// Same resolution as for Timp devices, with three differences: vtable is dereferenced without
    /// a null check, a name match also counts, and the minimal props are built whenever no kernel
    /// device matched, even when a kernel is present.
    /// </summary>
    internal CHuddleDeviceProps GetHuddleDeviceFromEPA(CVTable vtable, CKernel kernel, object boxId)
    {
      if ((kernel != null) && (kernel.HuddleDeviceProps.Length == 0)) return null;
      CHuddleDeviceProps o = null;
      var sn = string.Empty;
      var name = string.Empty;
      uint id;
      var isnum = uint.TryParse(MyConvert.ToString(boxId), out id);
      foreach (CVTableDevice device in vtable.VTableDevice)
      {
        if (device.Name == MyConvert.ToString(boxId))
        {
          sn = device.SerialNumber;
          name = device.Name;
          break;
        }
      }
      if (isnum && sn == string.Empty)
      {
        foreach (CVTableDevice device in vtable.VTableDevice)
        {
          if (device.IDNode.ObjectID == id || (device.IDNode.ObjectID - 4096) == id)
          {
            sn = device.SerialNumber;
            break;
          }
        }
      }
      if (sn != string.Empty && kernel != null)
      {
        foreach (CHuddleDeviceProps p in kernel.HuddleDeviceProps)
        {
          if (p.SerialNumber == sn || p.DID == id || name == p.Name)
          {
            o = p;
            break;
          }
        }
      }
      if (sn != string.Empty && o == null)
      {
        foreach (CVTableDevice device in vtable.VTableDevice)
        {
          if (device.SerialNumber == sn)
          {
            o = new CHuddleDeviceProps { LocationID = new CLocationID() };
            o.LocationID.IDNode = new CIDNode[1];
            o.LocationID.IDNode[0] = device.IDNode;
            o.DID = device.IDNode.ObjectID;
            o.SerialNumber = sn;
            o.SetLocationNodes(new CIDNode[0], false);
            break;
          }
        }
      }

      return o;
    }

    /// <summary>
    /// The key pairs the channel type with itself; a missing entry leaves 0.
    /// </summary>
    internal ushort GetEPAEndPointTypeFromRoomr(uint channelType)
    {
      var o = (ushort)0;
      var k = new Tuple<EDataType, EDataType>((EDataType)channelType, (EDataType)channelType);

      if (_ObjectToBlockNumberMapping.ContainsKey(k))
      {
        o = _ObjectToBlockNumberMapping[k];
      }
      else
        ThrowNotImplementedException("GetEPAEndPointTypeFromRoomr", MyFormat("EObject {0} not implemented", ((EDataType)channelType).ToString()), Slf.LogLevel.DEBUG);
      return o;
    }

    /// <summary>
    /// The key is (parent type, object type, property, id). IRPBlock_Output in either type slot is
    /// replaced by IRP, so both share one set of table entries. A miss leaves null.
    /// </summary>
    internal Tuple<ushort, ushort, ushort> GetEPAParameterNumberFromRoomr(uint objectType, uint propertyId, uint parentObjectType, uint id)
    {
      Tuple<ushort, ushort, ushort> o = null;
      var k = new Tuple<EDataType, EDataType, uint, uint>((EDataType)parentObjectType, (EDataType)objectType, propertyId, id);
      if (k.Item1 == EDataType.kDeviceType_IRPBlock_Output)
        k = new Tuple<EDataType, EDataType, uint, uint>(EDataType.kDeviceType_IRP, k.Item2, k.Item3, k.Item4);
      if (k.Item2 == EDataType.kDeviceType_IRPBlock_Output)
        k = new Tuple<EDataType, EDataType, uint, uint>(k.Item1, EDataType.kDeviceType_IRP, k.Item3, k.Item4);

      if (_PropertyMappingR2E.ContainsKey(k))
      {
        o = _PropertyMappingR2E[k];
      }
      else
        ThrowNotImplementedException("GetEPAParameterNumberFromRoomr", MyFormat("object {0}: parameter {1}({2}) not implemented", ((EDataType)objectType).ToString(), ((EProperties)propertyId).ToString(), ((EOverriddenProperties)propertyId).ToString()), Slf.LogLevel.DEBUG);

      return o;
    }

    /// <summary>
    /// Widens the byte to decimal without other mapping.
    /// </summary>
    private decimal GetFileTypeFromCommandType(byte fileType)
    {
      return MyConvert.ToDecimal(fileType);
    }
    #endregion
  }
}

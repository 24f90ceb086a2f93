/*
 * Converts parsed EPA command objects into RoomR command objects through overloads of
 * CopyEPACmdToRoomRCmd, which the caller picks by the source and target types. Each overload first
 * clears commandNotSupported, copies message and scalar fields through MyConvert, and for
 * addressed commands turns the EPT/EPN system numbering into a RoomR location ID with E2RCommon,
 * the vtable and Kernel. The FBE and filter overloads can rewrite the numbering inside the
 * incoming command when they resolve a group name, so the caller's object changes. A false result
 * means the target could not be addressed or a value could not be converted; commandNotSupported
 * is set true only when the GGMIC property lookup reports an invalid property.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using ZalviVio;

using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;

using Slf;

namespace SellaTia {
  internal partial class CommandConverter {
    /// <summary>
    /// Only the message is carried over, and the result is always true.
    /// </summary>
    private bool CopyEPACmdToRoomRCmd(CFACTORYDEFAULTCmd eobj, ref CSystemDefault robj, out bool commandNotSupported) {
      commandNotSupported = false;
      robj.Message = eobj.FACTORYDEFAULT.FACTORYDEFAULT_MSG;
      return true;
    }

    /// <summary>
    /// Builds a feedback control from an FBE command. FBE_FBEO is cast to a byte and used as the
    /// feedback command, so values 1 to 6 are accepted here. Values 7 to 11 reach the default
    /// branch and return false; the CSetValue overload maps those.
    /// </summary>
    private bool CopyEPACmdToRoomRCmd(CFBECmd eobj, ref CFeedbackControl robj, CVTable vtable, out bool commandNotSupported) {
      bool retval = true;
      commandNotSupported = false;
      robj.FeedbackCommand = (byte)eobj.FBE.FBE_FBEO;
      robj.Message = eobj.FBE.FBE_MSG;

      var isgroup = false;
      var isse = false;
      CLocationID groupLocId = null;
      // A non-empty group name, or an all-zero EPT/EPN pair, sends resolution through the group
      // lookup. Its results are written back into eobj.FBE, so the caller sees the rewritten
      // numbering afterwards.
      if (eobj.FBE.FBE_GN != String.Empty || (eobj.FBE.FBE_EPT == 0 && eobj.FBE.FBE_EPN == 0)) {
        decimal EPN = 0;
        eobj.FBE.FBE_EPT = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.FBE.FBE_GN, ref EPN, out isgroup, ref isse, ref groupLocId);
        eobj.FBE.FBE_EPN = EPN;
      }
      // When the lookup sets isse, the location comes from the group's own location ID with
      // sub-object 37. Otherwise it is rebuilt from the EP data with block 37.
      if (!isse) {
        var epinfo = E2RCommon.GetEPDataFromSystemNumbering(eobj.FBE.FBE_EPT, eobj.FBE.FBE_EPN);
        if (epinfo != null) {
          robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, isgroup,
                                                                epinfo.Item1, epinfo.Item2, epinfo.Item3,
                                                                37, 0
                                                                );
          // A failed lookup is replaced by an empty CLocationID, so this overload only fails the
          // check below when epinfo itself was null.
          if (robj.LocationID == null) {
            robj.LocationID = new CLocationID();
          }
        }
      } else {
        robj.LocationID = GetLocIDForSubObject(groupLocId, (int)37, 0);
      }
      if (isgroup) {
        robj.GroupName = eobj.FBE.FBE_GN;
      }
      // The command is dropped only when there is neither a location nor a group name. GroupName
      // is assigned only for group targets.
      if (robj.LocationID == null && robj.GroupName == String.Empty) { return false; }
      // Codes 1 to 5 need no extra fields. Code 6 also decodes the notch report from FBE_PV
      // against the resolved location before reporting at DEVINFO level.
      switch (robj.FeedbackCommand) {
      case 1:
      case 2:
      case 3:
      case 4:
      case 5:
        // Single Parameters; not translated
        break;
      case 6:
        robj.FeedbackNotch = GetFeedbackNotchesFromReport(eobj.FBE.FBE_PV, robj.LocationID);
        E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)",
                                               String.Format("translating feedback node report {0}", eobj.FBE.FBE_PV),
                                               LogLevel.DEVINFO
                                               );
        break;
      default:
        retval = false;
        break;
      }
      return retval;
    }

    /// <summary>
    /// Same target resolution as the feedback control overload, but without the empty-location
    /// fallback. Here a failed lookup with no group name returns false.
    /// </summary>
    private bool CopyEPACmdToRoomRCmd(CFBECmd eobj, ref CSetValue robj, CVTable vtable, out bool commandNotSupported) {
      bool retval = true;
      commandNotSupported = false;
      robj.Message = eobj.FBE.FBE_MSG;

      var isgroup = false;
      var isse = false;
      CLocationID groupLocId = null;
      if (eobj.FBE.FBE_GN != String.Empty || (eobj.FBE.FBE_EPT == 0 && eobj.FBE.FBE_EPN == 0)) {
        decimal EPN = 0;
        eobj.FBE.FBE_EPT = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.FBE.FBE_GN, ref EPN, out isgroup, ref isse, ref groupLocId);
        eobj.FBE.FBE_EPN = EPN;
      }
      if (!isse) {
        var epinfo = E2RCommon.GetEPDataFromSystemNumbering(eobj.FBE.FBE_EPT, eobj.FBE.FBE_EPN);
        if (epinfo != null) {
          robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, isgroup,
                                                                epinfo.Item1, epinfo.Item2, epinfo.Item3,
                                                                37, 0
                                                                );
        }
      } else {
        robj.LocationID = GetLocIDForSubObject(groupLocId, (int)37, 0);
      }
      if (isgroup) {
        robj.GroupName = eobj.FBE.FBE_GN;
      }
      if (robj.LocationID == null && robj.GroupName == String.Empty) { return false; }
      // Each code from 7 to 11 picks a RoomR property ID. Any other code leaves robj.PropertyID as
      // it was on entry, and the value conversion below still runs with it.
      switch (MyConvert.ToByte(eobj.FBE.FBE_FBEO)) {
      case 7:
        robj.PropertyID = (uint)EProperties.AC_MUTE;
        E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)",
                                               String.Format("translating feedback property {0}", (EProperties)robj.PropertyID),
                                               LogLevel.DEVINFO
                                               );
        break;
      case 8:
        robj.PropertyID = (uint)EOverriddenProperties.AUTOMIX_ON;
        E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)",
                                               String.Format("translating feedback property {0}", (EOverriddenProperties)robj.PropertyID),
                                               LogLevel.DEVINFO
                                               );
        break;
      case 9:
        robj.PropertyID = (uint)EOverriddenProperties.INPUT_GAIN;
        E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)",
                                               String.Format("translating feedback property {0}", (EOverriddenProperties)robj.PropertyID),
                                               LogLevel.DEVINFO
                                               );
        break;
      case 10:
        robj.PropertyID = (uint)EOverriddenProperties.OUTPUT_GAIN;
        E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)",
                                               String.Format("translating feedback property {0}", (EOverriddenProperties)robj.PropertyID),
                                               LogLevel.DEVINFO
                                               );
        break;
      case 11:
        robj.PropertyID = (uint)EOverriddenProperties.OUTPUT_MUTE;
        E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)",
                                               String.Format("translating feedback property {0}", (EOverriddenProperties)robj.PropertyID),
                                               LogLevel.DEVINFO
                                               );
        break;
      }
      // The property type decides how FBE_PV is split into bytes. Any exception from the type
      // lookup or the parsing becomes a false result instead of propagating.
      try {
        robj.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);
        var valuearray = E2RCommon.GetValueArrayFromString(eobj.FBE.FBE_PV,robj.PropertyTypeID);
        robj.ValueArrayLength = (uint)valuearray.Length;
        robj.ValueArray = valuearray;
      } catch {
        return false;
      }
      return retval;
    }
    /// <summary>
    /// All filter overloads share one pattern. An all-zero EPT/EPN pair is resolved from the group
    /// name by passing eobj by ref, and GetFilterBlockNumber maps EPT plus FILTER_FN to the block
    /// used in the location lookup. GroupName is copied even when the location check then fails.
    /// </summary>
    private bool CopyEPACmdToRoomRCmd(CFILTERCmd eobj, ref CCrossoverFilterCmd robj, CVTable vtable, out bool commandNotSupported) {
      commandNotSupported = false;
      if (eobj.FILTER.FILTER_EPT == 0 && eobj.FILTER.FILTER_EPN == 0) {
        E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
      }
      var fn = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);
      var epinfo = E2RCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);
      robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epinfo.Item1, epinfo.Item2, epinfo.Item3, fn, 0);
      robj.GroupName = eobj.FILTER.FILTER_GN;
      if (robj.LocationID == null) { return false; }
      // Crossover filters carry type, frequency, slope, sub-type and enable.
      robj.Type = MyConvert.ToUInt16(eobj.FILTER.FILTER_FT);
      robj.Frequency = MyConvert.ToDecimal(eobj.FILTER.FILTER_FCY);
      robj.Slope = MyConvert.ToDecimal(eobj.FILTER.FILTER_SLOPE);
      robj.FilterSubType = MyConvert.ToUInt16(eobj.FILTER.FILTER_SFT);
      robj.Enable = MyConvert.ToByte(eobj.FILTER.FILTER_FE);
      return true;
    }

    /// <summary>
    /// Horn filters carry only frequency and enable after the shared location resolution.
    /// </summary>
    private bool CopyEPACmdToRoomRCmd(CFILTERCmd eobj, ref CHornFilterCmd robj, CVTable vtable, out bool commandNotSupported) {
      commandNotSupported = false;
      if (eobj.FILTER.FILTER_EPT == 0 && eobj.FILTER.FILTER_EPN == 0) {
        E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
      }
      var fn = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);
      var epinfo = E2RCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);
      robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epinfo.Item1, epinfo.Item2, epinfo.Item3, fn, 0);
      robj.GroupName = eobj.FILTER.FILTER_GN;
      if (robj.LocationID == null) { return false; }
      robj.Frequency = MyConvert.ToDecimal(eobj.FILTER.FILTER_FCY);
      robj.Enable = MyConvert.ToByte(eobj.FILTER.FILTER_FE);
      return true;
    }

    /// <summary>
    /// Notch filters add a bandwidth to frequency and enable.
    /// </summary>
    private bool CopyEPACmdToRoomRCmd(CFILTERCmd eobj, ref CNotchFilterCmd robj, CVTable vtable, out bool commandNotSupported) {
      commandNotSupported = false;
      if (eobj.FILTER.FILTER_EPT == 0 && eobj.FILTER.FILTER_EPN == 0) {
        E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
      }
      var fn = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);
      var epinfo = E2RCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);
      robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epinfo.Item1, epinfo.Item2, epinfo.Item3, fn, 0);
      robj.GroupName = eobj.FILTER.FILTER_GN;
      if (robj.LocationID == null) { return false; }
      robj.Frequency = MyConvert.ToDecimal(eobj.FILTER.FILTER_FCY);
      robj.Bandwidth= MyConvert.ToDecimal(eobj.FILTER.FILTER_BW);
      robj.Enable = MyConvert.ToByte(eobj.FILTER.FILTER_FE);
      return true;
    }

    /// <summary>
    /// Pass filters carry type, frequency and enable.
    /// </summary>
    private bool CopyEPACmdToRoomRCmd(CFILTERCmd eobj, ref CPassFilterCmd robj, CVTable vtable, out bool commandNotSupported) {
      commandNotSupported = false;
      if (eobj.FILTER.FILTER_EPT == 0 && eobj.FILTER.FILTER_EPN == 0) {
        E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
      }
      var fn = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);
      var epinfo = E2RCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);
      robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epinfo.Item1, epinfo.Item2, epinfo.Item3, fn, 0);
      robj.GroupName = eobj.FILTER.FILTER_GN;
      if (robj.LocationID == null) { return false; }
      robj.Type = MyConvert.ToUInt16(eobj.FILTER.FILTER_FT);
      robj.Frequency = MyConvert.ToDecimal(eobj.FILTER.FILTER_FCY);
      robj.Enable = MyConvert.ToByte(eobj.FILTER.FILTER_FE);
      return true;
    }

    /// <summary>
    /// PEQ filters carry frequency, gain, bandwidth and enable. There is no type field.
    /// </summary>
    private bool CopyEPACmdToRoomRCmd(CFILTERCmd eobj, ref CPeqFilterCmd robj, CVTable vtable,out bool commandNotSupported) {
      commandNotSupported = false;
      if (eobj.FILTER.FILTER_EPT == 0 && eobj.FILTER.FILTER_EPN == 0) {
        E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
      }
      var fn = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);
      var epinfo = E2RCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);
      robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epinfo.Item1, epinfo.Item2, epinfo.Item3, fn, 0);
      robj.GroupName = eobj.FILTER.FILTER_GN;
      if (robj.LocationID == null) { return false; }
      robj.Frequency = MyConvert.ToDecimal(eobj.FILTER.FILTER_FCY);
      robj.FilterGain = MyConvert.ToDecimal(eobj.FILTER.FILTER_GAIN);
      robj.Bandwidth = MyConvert.ToDecimal(eobj.FILTER.FILTER_BW);
      robj.Enable = MyConvert.ToByte(eobj.FILTER.FILTER_FE);
      return true;
    }
    /// <summary>
    /// Shelving filters carry type, frequency, gain and enable. There is no bandwidth.
    /// </summary>
    private bool CopyEPACmdToRoomRCmd(CFILTERCmd eobj, ref CShelvingFilterCmd robj, CVTable vtable, out bool commandNotSupported) {
      commandNotSupported = false;
      if (eobj.FILTER.FILTER_EPT == 0 && eobj.FILTER.FILTER_EPN == 0) {
        E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
      }
      var fn = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);
      var epinfo = E2RCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);
      robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epinfo.Item1, epinfo.Item2, epinfo.Item3, fn, 0);
      robj.GroupName = eobj.FILTER.FILTER_GN;
      if (robj.LocationID == null) { return false; }
      robj.Type = MyConvert.ToUInt16(eobj.FILTER.FILTER_FT);
      robj.Frequency = MyConvert.ToDecimal(eobj.FILTER.FILTER_FCY);
      robj.FilterGain = MyConvert.ToDecimal(eobj.FILTER.FILTER_GAIN);
      robj.Enable = MyConvert.ToByte(eobj.FILTER.FILTER_FE);
      return true;
    }
    /// <summary>
    /// Clearing a filter needs only the resolved location and group name. No value fields are
    /// copied.
    /// </summary>
    private bool CopyEPACmdToRoomRCmd(CFILTERCmd eobj, ref CClearFilter robj, CVTable vtable, out bool commandNotSupported) {
      commandNotSupported = false;
      if (eobj.FILTER.FILTER_EPT == 0 && eobj.FILTER.FILTER_EPN == 0) {
        E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
      }
      var fn = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);
      var epinfo = E2RCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);
      robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epinfo.Item1, epinfo.Item2, epinfo.Item3, fn, 0);
      robj.GroupName = eobj.FILTER.FILTER_GN;
      if (robj.LocationID == null) { return false; }
      return true;
    }

    private bool CopyEPACmdToRoomRCmd(CGATECmd eobj, ref CGatePresenceCmd robj, out bool commandNotSupported) {
      commandNotSupported = false;
      // Enable is 1 only when GATE_TOV is above 1, so a TOV of 0 or 1 gives 0 and a TOV of 2 gives
      // 1.
      robj.Enable = eobj.GATE.GATE_TOV > 1 ? (byte)1 : (byte)0;
      robj.Message = eobj.GATE.GATE_MSG;
      return true;
    }

    /// <summary>
    /// Expands a gate report into one presence entry per channel. GetPresenceList returns the
    /// report as lists of bytes keyed by a ushort, and the key plus the 1-based index in its list
    /// address a channel under GATEREPORT_BXN. For example, key 3 holding [0, 1] gives lookups
    /// (bxn, 3, 1) and (bxn, 3, 2).
    /// </summary>
    private bool CopyEPACmdToRoomRCmd(CGATEREPORTCmd eobj, ref CGatePresenceCmd robj, CVTable vtable, out bool commandNotSupported) {
      commandNotSupported = false;
      var bxn = eobj.GATEREPORT.GATEREPORT_BXN;
      Dictionary<ushort, List<byte>> eplist = GetPresenceList(eobj.GATEREPORT.GATEREPORT_PV, true);
      List<CGatePresence> newlist = new List<CGatePresence>();
      foreach (var mic in eplist) {
        for (ushort mn = 0; mn < mic.Value.Count; mn++) {
          var subnewitem = new CGatePresence();
          subnewitem.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, bxn, mic.Key, (ushort)(mn + 1), 0, 0);
          // Channels whose location cannot be resolved are skipped silently, so the result can
          // hold fewer entries than the report has values. The ID comes from the first IDNode.
          if (subnewitem.LocationID != null) {
            subnewitem.ID = subnewitem.LocationID.IDNode[0].ObjectID;
            subnewitem.PresenceValue = mic.Value[mn];
            newlist.Add(subnewitem);
          }
        }
      }
      // The fixed array is sized to the resolved entries only, in dictionary then list order.
      robj.GatePresence = new CGatePresence[newlist.Count];
      for (int totalidx = 0; totalidx < newlist.Count; totalidx++) {
        robj.GatePresence[totalidx] = newlist[totalidx];
      }
      // Uses the same TOV threshold as GATE: 1 or less disables, above 1 enables.
      robj.Enable = eobj.GATEREPORT.GATEREPORT_TOV <= 1 ? (byte)0 : (byte)1;
      return true;
    }

    /// <summary>
    /// Global group microphone settings use the fixed EPT 10000 with GGMIC_GGN as the EP number.
    /// GGMIC_BN serves both as the block in the location and as part of the property lookup.
    /// </summary>
    private bool CopyEPACmdToRoomRCmd(CGGMICCmd eobj, ref CSetValue robj, CVTable vtable, out bool commandNotSupported) {
      commandNotSupported = false;
      var epinfo = E2RCommon.GetEPDataFromSystemNumbering(10000, eobj.GGMIC.GGMIC_GGN);
      robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epinfo.Item1, epinfo.Item2, epinfo.Item3, eobj.GGMIC.GGMIC_BN, 0);
      bool PropIDValid;
      robj.PropertyID = E2RCommon.GetRoomrPropertyIdFromEPA(10000, eobj.GGMIC.GGMIC_BN, eobj.GGMIC.GGMIC_PN, out PropIDValid);
      // The property type is computed before validity is known. An invalid property then marks the
      // command unsupported rather than simply failing.
      robj.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);
      if (!PropIDValid) {
        commandNotSupported = true;
        return false;
      }

      try {
        byte modelid;
        byte[] valuearray;
        // GGMIC_PV is either a model ID that parses as a byte (0 to 255), such as "12", or a
        // channel name that is looked up as a model ID. Conversion errors return false.
        if (byte.TryParse(eobj.GGMIC.GGMIC_PV, out modelid)) {
          valuearray = E2RCommon.GetValueArrayFromString(modelid.ToString(), robj.PropertyTypeID);
        } else {
          valuearray = E2RCommon.GetValueArrayFromString(GetModelIdFromName(eobj.GGMIC.GGMIC_PV), robj.PropertyTypeID);
        }                                                           
        robj.ValueArrayLength = (uint)valuearray.Length;
        robj.ValueArray = valuearray;
      } catch {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Searches every physical room, subroom and audio configuration, cast to CConfig, for a
    /// channel with exactly this name. Collections are checked in the order Microphones,
    /// StandardMicrophone, BeamFormingMicrophones, DialogMicrophones, and the first match's ModelID
    /// is returned as a string.
    /// </summary>
    private string GetModelIdFromName(string name) {
      foreach (var phyroom in Kernel.PhysicalRooms) {
        foreach (var subroom in phyroom.Subrooms) {
          foreach (var micconfig in subroom.AudioConfigurations) {
            foreach (var mic in ((CConfig)micconfig).Microphones) {
              if (mic.ChannelName == name) {
                return mic.ModelID.ToString();
              }
            }
            foreach (var mic in ((CConfig)micconfig).StandardMicrophone) {
              if (mic.ChannelName == name) {
                return mic.ModelID.ToString();
              }
            }
            foreach (var mic in ((CConfig)micconfig).BeamFormingMicrophones) {
              if (mic.ChannelName == name) {
                return mic.ModelID.ToString();
              }
            }
            foreach (var mic in ((CConfig)micconfig).DialogMicrophones) {
              if (mic.ChannelName == name) {
                return mic.ModelID.ToString();
              }
            }
          }
        }
      }
      // When no channel matches, the lookup is reported at ERROR level and an empty string is
      // handed back to the caller.
      E2RCommon.ThrowNotImplementedException("GetModelIdFromName", String.Format("Could not find channel with name {0}", name), LogLevel.ERROR);
      return String.Empty;
    }
    
    private bool CopyEPACmdToRoomRCmd(CGPCmd eobj, ref CDanteGlobalPortCmd robj, out bool commandNotSupported) {
      commandNotSupported = false;
      robj.Message = eobj.GP.GP_MSG;
      return true;
    }
    private bool CopyEPACmdToRoomRCmd(CGPIOATUCmd eobj, ref CRunCommand robj, out bool commandNotSupported) {
      commandNotSupported = false;
      // The run command type is fixed to WALLPLATESTATE. Nothing from the GPIOATU command except
      // the message is copied.
      robj.CommandType = (byte)RunCommandType.WALLPLATESTATE;
      robj.Message = eobj.GPIOATU.GPIOATU_MSG;
      return true;
    }
    private bool CopyEPACmdToRoomRCmd(CHEARTBEATCmd eobj, ref CHeartBeat robj, out bool commandNotSupported) {
      commandNotSupported = false;
      robj.Message = eobj.HEARTBEAT.HEARTBEAT_MSG;
      return true;
    }
    /// <summary>
    /// Wraps a single level reading in a one-element meter command. The location lookup uses block
    /// 0. When it fails, false is returned, but the meter array has already been allocated on robj.
    /// </summary>
    private bool CopyEPACmdToRoomRCmd(CLEVELCmd eobj, ref CMeterCmd robj, CVTable vtable, out bool commandNotSupported) {
      commandNotSupported = false;
      robj.Count = 1;
      robj.Enable = eobj.LEVEL.LEVEL_TOV <= 1 ? (byte)0 : (byte)1;
      robj.Message = eobj.LEVEL.LEVEL_MSG;
      robj.Meter = new CMeter[robj.Count];
      robj.Meter[0] = new CMeter();

      var epinfo = E2RCommon.GetEPDataFromSystemNumbering(eobj.LEVEL.LEVEL_EPT, eobj.LEVEL.LEVEL_EPN);
      robj.Meter[0].LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epinfo.Item1, epinfo.Item2, epinfo.Item3, 0, 0);
      if (robj.Meter[0].LocationID == null) { return false; }
      robj.Meter[0].MeterType =  MyConvert.ToByte(eobj.LEVEL.LEVEL_MT);
      robj.Meter[0].Level = MyConvert.ToDecimal(eobj.LEVEL.LEVEL_PV);
      return true;
    }
    /// <summary>
    /// Expands level presence exactly like the gate report, except the ID is taken from the last
    /// IDNode instead of the first.
    /// </summary>
    private bool CopyEPACmdToRoomRCmd(CLEVELPRESENTCmd eobj, ref CAudioPresenceCmd robj, CVTable vtable, out bool commandNotSupported) {
      commandNotSupported = false;
      var bxn = eobj.LEVELPRESENT.LEVELPRESENT_BXN;
      Dictionary<ushort, List<byte>> eplist = GetPresenceList(eobj.LEVELPRESENT.LEVELPRESENT_PV, true);
      List<CAudioPresence> newlist = new List<CAudioPresence>();
      foreach (var mic in eplist) {
        for (ushort mn = 0; mn < mic.Value.Count; mn++) {
          var subnewitem = new CAudioPresence();
          subnewitem.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, bxn, mic.Key, (ushort)(mn + 1), 0, 0);
          if (subnewitem.LocationID != null) {
            subnewitem.ID = subnewitem.LocationID.IDNode[subnewitem.LocationID.IDNode.Length - 1].ObjectID;
            subnewitem.PresenceValue = mic.Value[mn];
            newlist.Add(subnewitem);
          }
        }
      }
      robj.AudioPresence = new CAudioPresence[newlist.Count];
      for (int totalidx = 0; totalidx < newlist.Count; totalidx++) {
        robj.AudioPresence[totalidx] = newlist[totalidx];
      }
      robj.Enable = eobj.LEVELPRESENT.LEVELPRESENT_TOV <= 1 ? (byte)0 : (byte)1;
      return true;
    }

    /// <summary>
    /// Decodes a level table whose PV holds four space-separated tokens per entry: EPT, EPN, meter
    /// type, and level as hex. LEVELTABLE_NE gives the entry count and is computed as a long before
    /// being compared with the token count. Tokens beyond Count times 4 are ignored.
    /// </summary>
    private bool CopyEPACmdToRoomRCmd(CLEVELTABLECmd eobj, ref CMeterCmd robj, CVTable vtable, out bool commandNotSupported) {
      commandNotSupported = false;
      var currentidx = 0;
      var vals = eobj.LEVELTABLE.LEVELTABLE_PV.Split(new Char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
      robj.Enable = eobj.LEVELTABLE.LEVELTABLE_TOV <= 1 ? (byte)0 : (byte)1;
      robj.Message = eobj.LEVELTABLE.LEVELTABLE_MSG;
      robj.Count = MyConvert.ToUInt16(eobj.LEVELTABLE.LEVELTABLE_NE);
      robj.ReportNumber = MyConvert.ToByte(eobj.LEVELTABLE.LEVELTABLE_TN);
      if ((long)robj.Count * 4 > vals.Length) {
        E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CLEVELTABLECmd", String.Format("Level table announces {0} entries but contains {1} values", robj.Count, vals.Length), LogLevel.ERROR);
        return false;
      }
      robj.Meter = new CMeter[robj.Count];
      // currentidx advances by four for each entry. A single unresolved location aborts the whole
      // table with false instead of skipping that entry.
      for (int i = 0; i < robj.Meter.Length; i++) {
        var ept = MyConvert.ToDecimal(vals[currentidx++]);
        var epn = MyConvert.ToDecimal(vals[currentidx++]);
        var epinfo = E2RCommon.GetEPDataFromSystemNumbering(ept, epn);
        robj.Meter[i] = new CMeter();
        robj.Meter[i].LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epinfo.Item1, epinfo.Item2, epinfo.Item3, 0, 0);
        if (robj.Meter[i].LocationID != null) {
          robj.Meter[i].ID = robj.Meter[i].LocationID.IDNode[0].ObjectID;
        } else {
          E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CLEVELTABLECmd", String.Format("Could not find destination object for {0}", epinfo.ToString()), LogLevel.ERROR);
          return false;
        }
        robj.Meter[i].MeterType = MyConvert.ToByte(vals[currentidx++]);
        var tmpstr = vals[currentidx++];
        // The level is read as a signed two's-complement byte, so "FF" gives -1, "80" gives -128
        // and "7F" gives 127.
        robj.Meter[i].Level = (decimal)sbyte.Parse(tmpstr, NumberStyles.HexNumber);
      }
      return true;
    }

    private bool CopyEPACmdToRoomRCmd(CLOADSTATCmd eobj, ref CFirmwareUpgradeStatus robj, out bool commandNotSupported) {
      commandNotSupported = false;
      // LOADSTAT_PV is converted directly to the percentage byte.
      robj.PercentComplete = MyConvert.ToByte(eobj.LOADSTAT.LOADSTAT_PV);
      robj.Message = eobj.LOADSTAT.LOADSTAT_MSG;
      return true;
    }
    private bool CopyEPACmdToRoomRCmd(CMCCFCmd eobj, ref CRunCommand robj, out bool commandNotSupported) {
      commandNotSupported = false;
      // The MCCF value is passed through as the command name of a run command of type MCCF.
      robj.CommandName = eobj.MCCF.MCCF_PV;
      robj.CommandType = (byte)RunCommandType.MCCF;
      robj.Message = eobj.MCCF.MCCF_MSG;
      return true;
    }

    /// <summary>
    /// Like LEVEL, but only the meter type is set and no level value is copied.
    /// </summary>
    private bool CopyEPACmdToRoomRCmd(CMETERCmd eobj, ref CMeterCmd robj, CVTable vtable, out bool commandNotSupported) {
      commandNotSupported = false;
      robj.Count = 1;
      robj.Enable = eobj.METER.METER_TOV <= 1 ? (byte)0 : (byte)1;
      robj.Message = eobj.METER.METER_MSG;
      robj.Meter = new CMeter[robj.Count];
      robj.Meter[0] = new CMeter();
      var epinfo = E2RCommon.GetEPDataFromSystemNumbering(eobj.METER.METER_EPT, eobj.METER.METER_EPN);
      robj.Meter[0].LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epinfo.Item1, epinfo.Item2, epinfo.Item3, 0, 0);
      if (robj.Meter[0].LocationID == null) { return false; }
      robj.Meter[0].MeterType = MyConvert.ToByte(eobj.METER.METER_MT);
      return true;
    }
    private bool CopyEPACmdToRoomRCmd(CMETERPRESENTCmd eobj, ref CAudioPresenceCmd robj, out bool commandNotSupported) {
      commandNotSupported = false;
      // Only the enable state and the message are copied. No presence entries are built.
      robj.Enable = eobj.METERPRESENT.METERPRESENT_TOV > 1 ? (byte)1 : (byte)0;
      robj.Message = eobj.METERPRESENT.METERPRESENT_MSG;
      return true;
    }

    private bool CopyEPACmdToRoomRCmd(CMETERTABLECmd eobj, ref CMeterCmd robj, out bool commandNotSupported) {
      commandNotSupported = false;
      // A meter table request carries no entries: Count is 0 and no Meter array is assigned.
      robj.Count = 0;
      robj.Enable = (byte)(eobj.METERTABLE.METERTABLE_TOV > 1 ? 1 : 0);
      robj.Message = eobj.METERTABLE.METERTABLE_MSG;
      return true;
    }
  }
}

/*
 * Translates RoomR command objects into EPA command records by filling the fields of the EPA
 * object passed by ref. The RoomR commands covered are matrix crosspoints, output-reference
 * routes, meter tables, notch, pass and PEQ filters, ramps, run commands, and relative and
 * absolute value sets. Most overloads resolve their target in one of two ways: as a group name, or
 * as an endpoint type plus a system number. That number comes from GetSystemNumbering, fed with
 * the firmware id of the path's first node and a one-based object number, before the value and
 * message fields are copied. Each string field written here is followed by its length field,
 * computed by AdjustStringLength from the final string, so a string must not change after its
 * length is set. Several overloads write resolved group names or crosspoints back into the RoomR
 * object, and lookups in _VirtualRefs, _Outputs and _Speakers read only their "live" entry.
 */
using System;
using System.Globalization;
using RmrProtocol_V10;

namespace EPATimp2RoomR_V3
{
  using EPATimpProtocol_V3;
  public partial class EPPT2RoomRCommon
  {
    /// <summary>
    /// Fills an MTX matrix command. For EChangeCrosspoint, the input and output sides are resolved
    /// separately: when the RoomR side carries no group name, the physical-id lookup may supply
    /// one, which is stored back into robj. Only when no group is found are the numeric endpoint
    /// type and channel written. Any other matrix command type is handled as an output-reference
    /// route whose output end is a virtual reference.
    /// </summary>
    [Obsolete]
    internal void CopyRoomRCmdToEPACmd(CMatrixCmd robj, ref CMTXCmd eobj, CKernel kernel)
    {
      // Receives the group name found by the physical-id lookups; an empty result means the target
      // is addressed by endpoint type and number instead.
      string groupName = string.Empty;

      if (robj.MatrixCmdType == (byte)Constants.EMatrixCommands.EChangeCrosspoint)
      {
        // Works on a copy of the crosspoint so it can be passed by ref; the resolved copy is
        // written back to robj after each lookup.
        RmrProtocol_V10.CCrosspoint xpoint = new RmrProtocol_V10.CCrosspoint(robj.Crosspoint);

        if (robj.InputGroupName == string.Empty)
        {
          // Resolution always uses the first physical room of the kernel.
          GetPhysicalIdsInput(kernel.PhysicalRooms[0], ref xpoint, kernel, ref groupName);
          robj.Crosspoint = xpoint;

          if (groupName != string.Empty)
          {
            robj.InputGroupName = groupName;
          }
          else
          {
            eobj.MTX.MTX_EPTI = (uint)robj.Crosspoint.InputRoutableType;
            eobj.MTX.MTX_EPNI = (uint)robj.Crosspoint.InputChannelID;
          }
        }
        // Copied even when empty; in that case the EPTI/EPNI fields set above carry the input
        // instead of a group.
        eobj.MTX.MTX_IG = robj.InputGroupName;
        eobj.MTX.MTX_IGL = AdjustStringLength(eobj.MTX.MTX_IG.Length);

        if (robj.OutputGroupName == string.Empty)
        {
          // Cleared again because it still holds the input's group name, which must not be taken
          // as the output group.
          groupName = string.Empty;
          GetPhysicalIdsOutput(kernel.PhysicalRooms[0], ref xpoint, kernel, ref groupName);
          robj.Crosspoint = xpoint;

          if (groupName != string.Empty)
          {
            robj.OutputGroupName = groupName;
          }
          else
          {
            eobj.MTX.MTX_EPTO = (uint)robj.Crosspoint.OutputRoutableType;
            eobj.MTX.MTX_EPNO = (uint)robj.Crosspoint.OutputChannelID;
          }
        }
        // As on the input side, an empty output group means EPTO/EPNO carry the output.
        eobj.MTX.MTX_OG = robj.OutputGroupName;
        eobj.MTX.MTX_OGL = AdjustStringLength(eobj.MTX.MTX_OG.Length);

        if (robj.UseMute)
        {
          // Mute is inverted into an enable flag: Mute 0 gives "1", any other value gives "0".
          eobj.MTX.MTX_CPE = robj.Crosspoint.Mute == 0 ? "1" : "0";
        }
        else
        {
          // When mute is not used, the field is sent as "."; attenuation below is handled the same
          // way.
          eobj.MTX.MTX_CPE = ".";
        }
        eobj.MTX.MTX_CPEL = AdjustStringLength(eobj.MTX.MTX_CPE.Length);        

        // Formatting with en-US fixes the decimal separator as a period whatever the machine
        // culture, e.g. -6.5 stays "-6.5" and not "-6,5".
        eobj.MTX.MTX_CPAT = ConvertCrosspointTypeToEPACrosspointType(robj.Crosspoint.CrosspointType).ToString(new CultureInfo("en-US"));
        eobj.MTX.MTX_CPATL = AdjustStringLength(eobj.MTX.MTX_CPAT.Length);

        if (robj.UseAttenuation)
        {
          eobj.MTX.MTX_CPAV = robj.Crosspoint.Attenuation.ToString(new CultureInfo("en-US"));
        }
        else
        {
          eobj.MTX.MTX_CPAV = ".";
        }        
        eobj.MTX.MTX_CPAVL = AdjustStringLength(eobj.MTX.MTX_CPAV.Length);        

        eobj.MTX.MTX_MSG = robj.Message;
        eobj.MTX.MTX_MSGL = AdjustStringLength(eobj.MTX.MTX_MSG.Length);
      }
      else
      {
        // Output-reference route: only the input channel and routable type are taken from
        // OutputRefCpt; the output side is a virtual reference.
        RmrProtocol_V10.CCrosspoint xpoint = new RmrProtocol_V10.CCrosspoint();

        xpoint.InputChannelID = robj.OutputRefCpt.InputChannelID;
        xpoint.InputRoutableType = (uint)robj.OutputRefCpt.InputRoutableType;

        // A group name found here is sent as MTX_IG; otherwise the resolved input type and channel
        // are sent.
        GetPhysicalIdsInput(kernel.PhysicalRooms[0], ref xpoint, kernel, ref groupName);
        if (groupName != string.Empty)
        {
          eobj.MTX.MTX_IG = groupName;
          eobj.MTX.MTX_IGL = AdjustStringLength(eobj.MTX.MTX_IG.Length);
        }
        else
        {
          eobj.MTX.MTX_EPTI = (uint)xpoint.InputRoutableType;
          eobj.MTX.MTX_EPNI = (uint)xpoint.InputChannelID;
        }

        // The output endpoint type is always the virtual reference connector.
        eobj.MTX.MTX_EPTO = (uint)Constants.EConnectorType.E_CONNECTOR_VIRTUAL_REFERENCE;

        // Only custom output-ref props map to a virtual reference; for any other result, or with
        // no "live" entry, MTX_EPNO is left as it was.
        object outputRefProps = GetRoomRObjectFromLocationId(robj.OutputRefCpt.OutputRefPropsLocID, kernel);

        if (outputRefProps is COutputRefCustomProps && _VirtualRefs.ContainsKey("live"))
        {
          // System number from the device of the props' first node and the one-based object
          // number: ObjectID 0 in the second node gives number 1.
          decimal outputSysNo = GetSystemNumbering(GetFwDidFromModelID(((COutputRefCustomProps)outputRefProps).LocationID.IDNode[0].ObjectID, kernel),
                                                    (uint)Constants.EConnectorType.E_CONNECTOR_VIRTUAL_REFERENCE, 
                                                    ((COutputRefCustomProps)outputRefProps).LocationID.IDNode[1].ObjectID + 1);

          foreach (CTIMP013VirtualReference reference in _VirtualRefs["live"])
          {
            // The first live virtual reference whose ID equals the computed number supplies
            // MTX_EPNO; with no match the field is left untouched.
            if (reference.ID == outputSysNo)
            {
              eobj.MTX.MTX_EPNO = reference.ID;
              break;
            }
          }
        }
     
        // The Route flag becomes the crosspoint enable value, converted to a byte and formatted in
        // en-US.
        eobj.MTX.MTX_CPE = MyConvert.ToByte(robj.OutputRefCpt.Route).ToString(new CultureInfo("en-US"));
        eobj.MTX.MTX_CPEL = AdjustStringLength(eobj.MTX.MTX_CPE.Length);
                
        // Attenuation type and value do not apply to a route and are sent as ".".
        eobj.MTX.MTX_CPAT = ".";
        eobj.MTX.MTX_CPATL = AdjustStringLength(eobj.MTX.MTX_CPAT.Length);

        eobj.MTX.MTX_CPAV = ".";
        eobj.MTX.MTX_CPAVL = AdjustStringLength(eobj.MTX.MTX_CPAV.Length);
      }
    }

    /// <summary>
    /// Fills an EP command that sets parameter 1 of the input endpoint to the EBUSS reference
    /// channel of the routed output, or to 0 when unrouting. The output side is looked up first to
    /// find that channel; then the input side is resolved to a group name or to an endpoint type
    /// and number.
    /// </summary>
    internal void CopyRoomRCmdToEPACmd(CMatrixCmd robj, ref CEPCmd eobj, CKernel kernel)
    {
      object outputRefProps = GetRoomRObjectFromLocationId(robj.OutputRefCpt.OutputRefPropsLocID, kernel);
      object outputChannel = null;
      // Stays 0 when no live table entry matches, so a route to an unknown output sends the same
      // "0" as an unroute.
      ushort pinSetValue = 0;      

      // For any other props type, or null props, outputChannel stays null and none of the branches
      // below match.
      if (outputRefProps != null)
      {
        if (outputRefProps is COutputRefCustomProps)
        {
          outputChannel = GetRoomRObjectFromLocationId(((COutputRefCustomProps)outputRefProps).OutputChannelLocationID, kernel);
        }
        else if (outputRefProps is COutputRefProps)
        {
          outputChannel = GetRoomRObjectFromLocationId(((COutputRefProps)outputRefProps).OutputChannelLocationID, kernel);
        }
      }

      // Plain output refs use the output channel's device and number, with output or speaker-bus
      // numbering chosen by the channel's type; custom refs use the props' own location as a
      // virtual reference.
      if (outputRefProps is COutputRefProps)
      {
        if (outputChannel is COutput)
        {
          COutput output = (COutput)outputChannel;
          // One-based numbering: output object 2 in the second path node gives output number 3 on
          // that device.
          decimal outputSysNo = GetSystemNumbering(GetFwDidFromModelID(output.LocationID.IDNode[0].ObjectID, kernel),
                                                 (uint)Constants.EConnectorType.E_CONNECTOR_OUTPUT,
                                                 output.LocationID.IDNode[1].ObjectID + 1);

          if (_Outputs.ContainsKey("live"))
          {
            foreach (CTIMP013OutputLine line in _Outputs["live"])
            {
              if (line.ID == outputSysNo)
              {
                // The first matching live output line supplies the reference channel; any later
                // duplicates are ignored.
                pinSetValue = line.TIMP013OutputLineEBUSS.EBUSS_REF_CHAN;
                break;
              }
            }
          }
        }
        else if (outputChannel is CSpeakerOutput)
        {
          CSpeakerOutput overSpeaker = (CSpeakerOutput)outputChannel;
          decimal overSpeakerSysNo = GetSystemNumbering(GetFwDidFromModelID(overSpeaker.LocationID.IDNode[0].ObjectID, kernel),
                                                        (uint)Constants.EConnectorType.E_CONNECTOR_SPEAKER_BUS,
                                                        overSpeaker.LocationID.IDNode[1].ObjectID + 1);

          if (_Speakers.ContainsKey("live"))
          {
            foreach (CTIMP017Speaker speaker in _Speakers["live"])
            {
              if (speaker.ID == overSpeakerSysNo)
              {
                // Speaker outputs take the reference channel from the live speaker table instead
                // of the output table.
                pinSetValue = speaker.TIMP017SpeakerEBUSS.EBUSS_REF_CHAN;
                break;
              }
            }
          }
        }
      }
      else if (outputRefProps is COutputRefCustomProps)
      {
        if (_VirtualRefs.ContainsKey("live"))
        {
          COutputRefCustomProps custProp = ((COutputRefCustomProps)outputRefProps);
          decimal vRefSysNo = GetSystemNumbering(GetFwDidFromModelID(custProp.LocationID.IDNode[0].ObjectID, kernel), 
                                                  (uint)Constants.EConnectorType.E_CONNECTOR_VIRTUAL_REFERENCE,
                                                  custProp.LocationID.IDNode[1].ObjectID + 1);

          foreach (CTIMP013VirtualReference reference in _VirtualRefs["live"])
          {
            if (reference.ID == vRefSysNo)
            {
              // Custom output-ref props take the reference channel from the matching live virtual
              // reference.
              pinSetValue = reference.TIMP013VirtualReferenceEBUSS.EBUSS_REF_CHAN;
              break;
            }
          }
        }
      }

      string groupName = string.Empty;
      // The input side is rebuilt from OutputRefCpt and resolved against the first physical room,
      // as in the MTX overload.
      RmrProtocol_V10.CCrosspoint xpoint = new RmrProtocol_V10.CCrosspoint();
      xpoint.InputChannelID = robj.OutputRefCpt.InputChannelID;
      xpoint.InputRoutableType = (uint)robj.OutputRefCpt.InputRoutableType;

      GetPhysicalIdsInput(kernel.PhysicalRooms[0], ref xpoint, kernel, ref groupName);
      // When a group name was found, EP_EPT and EP_EPN are left as they were and the group travels
      // in EP_GN.
      if (groupName == string.Empty)
      {
        eobj.EP.EP_EPT = (uint)xpoint.InputRoutableType;
        eobj.EP.EP_EPN = xpoint.InputChannelID;
      }

      // The box object type follows the input connector: pins and input refs map to a physical
      // pin, WRTC to WRTC. Any other type leaves EP_BN as it was.
      if(xpoint.InputRoutableType == (uint)Constants.EConnectorType.E_CONNECTOR_PIN)
      {
        eobj.EP.EP_BN = (uint)Constants.EBoxRelatedObjectType.EBRLOT_PHYSICAL_PIN;
      }
      else if(xpoint.InputRoutableType == (uint)Constants.EConnectorType.E_CONNECTOR_WRTC)
      {
        eobj.EP.EP_BN = (uint)Constants.EBoxRelatedObjectType.EBRLOT_WRTC;
      }
      else if(xpoint.InputRoutableType == (uint)Constants.EConnectorType.E_CONNECTOR_INPUT_REF)
      {
        eobj.EP.EP_BN = (uint)Constants.EBoxRelatedObjectType.EBRLOT_PHYSICAL_PIN;        
      }

      // The parameter number is always 1.
      eobj.EP.EP_PN = 1;
      // Routed: the reference channel found above, e.g. 12 gives "12". Unrouted: "0".
      if (robj.OutputRefCpt.Route)
      {        
        eobj.EP.EP_PV = pinSetValue.ToString(new CultureInfo("en-US"));
      }
      else
      {        
        eobj.EP.EP_PV = "0";
      }
      eobj.EP.EP_PVL = AdjustStringLength(eobj.EP.EP_PV.Length);

      eobj.EP.EP_GN = groupName;
      eobj.EP.EP_GNL = AdjustStringLength(eobj.EP.EP_GN.Length);      

      eobj.EP.EP_MSG = robj.Message;
      eobj.EP.EP_MSGL = AdjustStringLength(eobj.EP.EP_MSG.Length);
    }

    /// <summary>
    /// Fills a meter-table command. For each meter it appends "endpointType endpointNumber
    /// meterType " to METERTABLE_PV, then trims the trailing space and sets the count, message,
    /// enable timing and report number. Because PV is appended to, it starts from whatever eobj
    /// already holds.
    /// </summary>
    internal void CopyRoomRCmdToEPACmd(CMeterCmd robj, ref CMETERTABLECmd eobj, CKernel kernel)
    {
      for (int i = 0; i < robj.Count; i++)
      {
        // The last path node names the metered object. When that node is itself a meter or
        // format-variation child, the node above it is used, e.g. for a path model/output 3/meter
        // the output node gives number 4.
        CIDNode outputRefPropsLocIdNode = (CIDNode)robj.Meter[i].LocationID.IDNode[robj.Meter[i].LocationID.Count - 1].Clone();
        if (outputRefPropsLocIdNode.Type == (uint)ERmrObjectTypes.EOOT_OUTPUT_REF_METER
            || outputRefPropsLocIdNode.Type == (uint)ERmrObjectTypes.EOOT_OUTPUT_FORMAT_VARIATION
            || outputRefPropsLocIdNode.Type == (uint)ERmrObjectTypes.EOOT_CUST2_OUTPUT_REF_METER)
        {
          outputRefPropsLocIdNode = (CIDNode)robj.Meter[i].LocationID.IDNode[robj.Meter[i].LocationID.Count - 2].Clone();
        }

        // Expansion modules are reported with the expansion board endpoint type.
        decimal endPointType = GetEPAEndPointTypeFromRoomr(outputRefPropsLocIdNode.Type);
        if (endPointType == (uint)EEPAEndPointTypes.EEETEPT_EXPANSION_MODULE)
        {
          endPointType = (uint)EEPAEndPointTypes.EEETEPT_EXANSION_BOARD;
        }

        // The device always comes from the first node of the meter's own path; the object number
        // is made one-based.
        decimal endPointNumber = GetSystemNumbering(GetFwDidFromModelID(robj.Meter[i].LocationID.IDNode[0].ObjectID, kernel),
                                                    endPointType, 
                                                    outputRefPropsLocIdNode.ObjectID + 1);

        // With two meters this yields e.g. "5 4 1 5 7 2 " before the trim below.
        eobj.METERTABLE.METERTABLE_PV += MyFormat("{0} {1} {2} ", endPointType, 
                                                                  endPointNumber, 
                                                                  robj.Meter[i].MeterType);
      }

      eobj.METERTABLE.METERTABLE_MSG = robj.Message;
      eobj.METERTABLE.METERTABLE_MSGL = AdjustStringLength(eobj.METERTABLE.METERTABLE_MSG.Length);      

      // The entry count is robj.Count, which matches the number of triples appended.
      eobj.METERTABLE.METERTABLE_NE = (uint)robj.Count;

      eobj.METERTABLE.METERTABLE_PV = eobj.METERTABLE.METERTABLE_PV.Trim();
      eobj.METERTABLE.METERTABLE_PVL = AdjustStringLength(eobj.METERTABLE.METERTABLE_PV.Length);

      // 75 when metering is enabled (Enable == 1); any other Enable value gives 0.
      eobj.METERTABLE.METERTABLE_TOV = (uint)(robj.Enable == 1 ? 75 : 0);
      
      eobj.METERTABLE.METERTABLE_TN = robj.ReportNumber;
    }

    /// <summary>
    /// Fills a notch filter command. The filter number comes from the last path node; the endpoint
    /// comes from the last node, or from the node above it when the last node is an output-ref
    /// meter type. When no group name is given, a target that is a channel is sent by its channel
    /// name; any other target is sent as an endpoint type and number.
    /// </summary>
    internal void CopyRoomRCmdToEPACmd(CNotchFilterCmd robj, ref CFILTERCmd eobj, CKernel kernel)
    {
      CIDNode filterLocIdNode = (CIDNode)robj.LocationID.IDNode[robj.LocationID.Count - 1].Clone();
      // Starts as the last node; it is replaced by the second-to-last node only for the two meter
      // types checked below.
      CIDNode parentLocId = (CIDNode)robj.LocationID.IDNode[robj.LocationID.Count - 1].Clone();
      if (robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)ERmrObjectTypes.EOOT_OUTPUT_REF_METER ||
          robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)ERmrObjectTypes.EOOT_CUST2_OUTPUT_REF_METER)
      {
        parentLocId = (CIDNode)robj.LocationID.IDNode[robj.LocationID.Count - 2].Clone();
      }

      // The channel name found here is written back into robj, so later use of this command sees
      // it as a group command.
      if(robj.GroupName == string.Empty)
      {
        object objPtr = GetRoomRObjectFromLocationId(robj.LocationID, kernel);
        if (objPtr is IRChannel)
        {
          robj.GroupName = ((IRChannel)objPtr).ChannelName;
        }
        else
        {
          // Endpoint fields are set only in this branch; with a group name they stay as they were.
          eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(parentLocId.Type);
          eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel),
                                                        eobj.FILTER.FILTER_EPT,
                                                        parentLocId.ObjectID + 1);
        }
      }
      // One-based filter number: ObjectID 0 gives filter 1.
      eobj.FILTER.FILTER_FN = filterLocIdNode.ObjectID + 1;
      eobj.FILTER.FILTER_GN = robj.GroupName;
      eobj.FILTER.FILTER_GNL = AdjustStringLength(eobj.FILTER.FILTER_GN.Length);

      eobj.FILTER.FILTER_MSG = robj.Message;
      eobj.FILTER.FILTER_MSGL = AdjustStringLength(eobj.FILTER.FILTER_MSG.Length);

      // Notch filters always send the notch type code; pass filters send robj.Type and PEQ sends
      // its own code.
      eobj.FILTER.FILTER_FT = MyFormat("{0}", (byte)Constants.EEBUSSFilterType.EEPAFT_NOTCH_FILTER);
      eobj.FILTER.FILTER_FTL = AdjustStringLength(eobj.FILTER.FILTER_FT.Length);

      eobj.FILTER.FILTER_FCY = MyFormat("{0}", robj.Frequency);
      eobj.FILTER.FILTER_FCYL = AdjustStringLength(eobj.FILTER.FILTER_FCY.Length);

      eobj.FILTER.FILTER_BW = MyFormat("{0}", robj.Bandwidth);
      eobj.FILTER.FILTER_BWL = AdjustStringLength(eobj.FILTER.FILTER_BW.Length);

      eobj.FILTER.FILTER_FE = MyFormat("{0}", robj.Enable);
      eobj.FILTER.FILTER_FEL = AdjustStringLength(eobj.FILTER.FILTER_FE.Length);
    }

    /// <summary>
    /// Same target resolution as the notch overload, with the filter type taken from the command
    /// and no bandwidth field.
    /// </summary>
    internal void CopyRoomRCmdToEPACmd(CPassFilterCmd robj, ref CFILTERCmd eobj, CKernel kernel)
    {
      CIDNode filterLocIdNode = (CIDNode)robj.LocationID.IDNode[robj.LocationID.Count - 1].Clone();
      CIDNode parentLocId = (CIDNode)robj.LocationID.IDNode[robj.LocationID.Count - 1].Clone();
      if (robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)ERmrObjectTypes.EOOT_OUTPUT_REF_METER ||
          robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)ERmrObjectTypes.EOOT_CUST2_OUTPUT_REF_METER)
      {
        parentLocId = (CIDNode)robj.LocationID.IDNode[robj.LocationID.Count - 2].Clone();
      }

      if (robj.GroupName == string.Empty)
      {
        object objPtr = GetRoomRObjectFromLocationId(robj.LocationID, kernel);
        if (objPtr is IRChannel)
        {
          robj.GroupName = ((IRChannel)objPtr).ChannelName;
        }
        else
        {
          eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(parentLocId.Type);
          eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), 
                                                        eobj.FILTER.FILTER_EPT, 
                                                        parentLocId.ObjectID + 1);
        }
      }
      eobj.FILTER.FILTER_FN = filterLocIdNode.ObjectID + 1;
      eobj.FILTER.FILTER_GN = robj.GroupName;
      eobj.FILTER.FILTER_GNL = AdjustStringLength(eobj.FILTER.FILTER_GN.Length);
      
      eobj.FILTER.FILTER_MSG = robj.Message;
      eobj.FILTER.FILTER_MSGL = AdjustStringLength(eobj.FILTER.FILTER_MSG.Length);

      // The pass filter type is whatever the RoomR command carries, formatted as a number.
      eobj.FILTER.FILTER_FT = MyFormat("{0}", robj.Type);
      eobj.FILTER.FILTER_FTL = AdjustStringLength(eobj.FILTER.FILTER_FT.Length);

      eobj.FILTER.FILTER_FCY = MyFormat("{0}", robj.Frequency);
      eobj.FILTER.FILTER_FCYL = AdjustStringLength(eobj.FILTER.FILTER_FCY.Length);

      eobj.FILTER.FILTER_FE = MyFormat("{0}", robj.Enable);
      eobj.FILTER.FILTER_FEL = AdjustStringLength(eobj.FILTER.FILTER_FE.Length);
    }

    /// <summary>
    /// Same target resolution as the notch overload, additionally sending the filter gain and
    /// bandwidth.
    /// </summary>
    internal void CopyRoomRCmdToEPACmd(CPeqFilterCmd robj, ref CFILTERCmd eobj, CKernel kernel)
    {
      CIDNode filterLocIdNode = (CIDNode)robj.LocationID.IDNode[robj.LocationID.Count - 1].Clone();
      CIDNode parentLocId = (CIDNode)robj.LocationID.IDNode[robj.LocationID.Count - 1].Clone();
      if (robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)ERmrObjectTypes.EOOT_OUTPUT_REF_METER ||
          robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)ERmrObjectTypes.EOOT_CUST2_OUTPUT_REF_METER)
      {
        parentLocId = (CIDNode)robj.LocationID.IDNode[robj.LocationID.Count - 2].Clone();
      }

      if (robj.GroupName == string.Empty)
      {
        object objPtr = GetRoomRObjectFromLocationId(robj.LocationID, kernel);
        if (objPtr is IRChannel)
        {
          robj.GroupName = ((IRChannel)objPtr).ChannelName;
        }
        else
        {
          eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(parentLocId.Type);
          eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel),
                                                        eobj.FILTER.FILTER_EPT,
                                                        parentLocId.ObjectID + 1);
        }
      }
      eobj.FILTER.FILTER_FN = filterLocIdNode.ObjectID + 1;
      eobj.FILTER.FILTER_GN = robj.GroupName;
      eobj.FILTER.FILTER_GNL = AdjustStringLength(eobj.FILTER.FILTER_GN.Length);
            
      eobj.FILTER.FILTER_MSG = robj.Message;
      eobj.FILTER.FILTER_MSGL = AdjustStringLength(eobj.FILTER.FILTER_MSG.Length);

      eobj.FILTER.FILTER_FT = MyFormat("{0}", (byte)Constants.EEBUSSFilterType.EEPAFT_PEQ_FILTER);
      eobj.FILTER.FILTER_FTL = AdjustStringLength(eobj.FILTER.FILTER_FT.Length);

      eobj.FILTER.FILTER_FCY = MyFormat("{0}", robj.Frequency);
      eobj.FILTER.FILTER_FCYL = AdjustStringLength(eobj.FILTER.FILTER_FCY.Length);

      eobj.FILTER.FILTER_GAIN = MyFormat("{0}", robj.FilterGain);
      eobj.FILTER.FILTER_GAINL = AdjustStringLength(eobj.FILTER.FILTER_GAIN.Length);

      eobj.FILTER.FILTER_BW = MyFormat("{0}", robj.Bandwidth);
      eobj.FILTER.FILTER_BWL = AdjustStringLength(eobj.FILTER.FILTER_BW.Length);

      eobj.FILTER.FILTER_FE = MyFormat("{0}", robj.Enable);
      eobj.FILTER.FILTER_FEL = AdjustStringLength(eobj.FILTER.FILTER_FE.Length);
    }

    /// <summary>
    /// Fills a ramp command for the volume-gain property. It first picks the parent node that
    /// defines the endpoint and, for some node types, a crosspoint number. It then asks
    /// GetEPAParameterNumberFromRoomr for the endpoint info and gives up when there is none.
    /// Finally it addresses the target by group or by endpoint type and number, and copies the
    /// target gain, rate, group and message.
    /// </summary>
    internal void CopyRoomRCmdToEPACmd(CRamp robj, ref CRAMPCmd eobj, CKernel kernel)
    {                                 
      CIDNode lastLocId = (CIDNode)robj.LocationID.IDNode[robj.LocationID.Count - 1].Clone();
      CIDNode parentLocId = (CIDNode)robj.LocationID.IDNode[robj.LocationID.Count - 1].Clone();

      // For these child object types, the endpoint is the object one level up in the path.
      if (lastLocId.Type == (uint)ERmrObjectTypes.EOOT_OUTPUT_REF_METER ||
          lastLocId.Type == (uint)ERmrObjectTypes.EOOT_CUST2_OUTPUT_REF_METER ||
          lastLocId.Type == (uint)ERmrObjectTypes.EOOT_PICKUP_REF_OBJECT ||
          lastLocId.Type == (uint)ERmrObjectTypes.EOOT_PICKUP_INS_OBJECT ||
          lastLocId.Type == (uint)ERmrObjectTypes.EOOT_PICKUP_FORMAT_VARIATION ||
          lastLocId.Type == (uint)ERmrObjectTypes.EOOT_PICKUP_FILTER ||
          lastLocId.Type == (uint)ERmrObjectTypes.EOOT_PICKUP_FORMAT ||
          lastLocId.Type == (uint)ERmrObjectTypes.EOOT_PICKUP_GATE ||
          lastLocId.Type == (uint)ERmrObjectTypes.EOOT_SPEAKER_COST3_OVER_SPEAKER_COMPENSATION ||
          lastLocId.Type == (uint)ERmrObjectTypes.EOOT_OFFICE_LINK_XPOINT_OUTPUT)
      {
        parentLocId = (CIDNode)robj.LocationID.IDNode[robj.LocationID.Count - 2].Clone();
      }

      // Read unconditionally, so the location path must have at least two nodes.
      uint parentLocId2 = robj.LocationID.IDNode[robj.LocationID.Count - 2].Type;
      // Pickup filters nested one level deeper use the node two levels up. For example, a path
      // ending pickup filter/pickup ref object takes the node at Count-3, so such paths need at
      // least three nodes.
      if (lastLocId.Type == (uint)ERmrObjectTypes.EOOT_PICKUP_PICKUP_FILTER ||
            (parentLocId2 == (uint)ERmrObjectTypes.EOOT_PICKUP_FILTER &&
                lastLocId.Type == (uint)ERmrObjectTypes.EOOT_PICKUP_REF_OBJECT))
      {
        parentLocId = (CIDNode)robj.LocationID.IDNode[robj.LocationID.Count - 3].Clone();
      }

      // For these three types the crosspoint number is the last node's zero-based ObjectID, not
      // made one-based; otherwise it is 0.
      uint xPointNumber = 0;
      if (lastLocId.Type == (uint)ERmrObjectTypes.EOOT_OUTPUT_REF_METER ||
          lastLocId.Type == (uint)ERmrObjectTypes.EOOT_PICKUP_PICKUP_FILTER ||
          lastLocId.Type == (uint)ERmrObjectTypes.EOOT_OFFICE_LINK_XPOINT_OUTPUT)
      {
        xPointNumber = lastLocId.ObjectID;
      }

      Tuple<ushort, ushort, ushort> endpointInfo = GetEPAParameterNumberFromRoomr(lastLocId.Type,
                                                                                  (uint)Constants.EEBUSSRAMPProperty.EEPAGP_VOLUME_GAIN,
                                                                                  parentLocId.Type, 
                                                                                  xPointNumber);
      // No mapping for this object/property pair: eobj is left unchanged and nothing is sent.
      if (endpointInfo == null)
      {
        return;
      }

      if (robj.GroupName == string.Empty)
      {
        object objPtr = GetRoomRObjectFromLocationId(robj.LocationID, kernel);
        if (objPtr is IRChannel)
        {
          robj.GroupName = ((IRChannel)objPtr).ChannelName;
        }
        else
        {
          // Only Item1 of the endpoint info, the endpoint type, is used by ramps.
          eobj.RAMP.RAMP_EPT = endpointInfo.Item1;
          
          eobj.RAMP.RAMP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), 
                                                      eobj.RAMP.RAMP_EPT, 
                                                      parentLocId.ObjectID + 1);
        }
      }
      eobj.RAMP.RAMP_PVG = MyConvert.ToString(robj.TargetGain);
      eobj.RAMP.RAMP_PVGL = AdjustStringLength(eobj.RAMP.RAMP_PVG.Length);

      // The ramp rate is copied as is and has no length field.
      eobj.RAMP.RAMP_PVR = robj.RampRate;
      eobj.RAMP.RAMP_GN = robj.GroupName;
      eobj.RAMP.RAMP_GNL = AdjustStringLength(eobj.RAMP.RAMP_GN.Length);
      eobj.RAMP.RAMP_MSG = robj.Message;
      eobj.RAMP.RAMP_MSGL = AdjustStringLength(eobj.RAMP.RAMP_MSG.Length);
    }

    /// <summary>
    /// Run commands that carry only a message.
    /// </summary>
    internal void CopyRoomRCmdToEPACmd(CRunCommand robj, ref CEBUSSATUCmd eobj)
    {      
      eobj.EBUSSATU.EBUSSATU_MSG = robj.Message;
      eobj.EBUSSATU.EBUSSATU_MSGL = AdjustStringLength(eobj.EBUSSATU.EBUSSATU_MSG.Length);
    }

    /// <summary>
    /// Run commands carrying the command name as the parameter value; the MCCF and MTCF overloads
    /// below do the same for their records.
    /// </summary>
    internal void CopyRoomRCmdToEPACmd(CRunCommand robj, ref CEPCFCmd eobj)
    {      
      eobj.EPCF.EPCF_MSG = robj.Message;
      eobj.EPCF.EPCF_MSGL = AdjustStringLength(eobj.EPCF.EPCF_MSG.Length);

      eobj.EPCF.EPCF_PV = robj.CommandName;
      eobj.EPCF.EPCF_PVL = AdjustStringLength(eobj.EPCF.EPCF_PV.Length);
    }

    internal void CopyRoomRCmdToEPACmd(CRunCommand robj, ref CMCCFCmd eobj)
    {            
      eobj.MCCF.MCCF_MSG = robj.Message;
      eobj.MCCF.MCCF_MSGL = AdjustStringLength(eobj.MCCF.MCCF_MSG.Length);

      eobj.MCCF.MCCF_PV = robj.CommandName;
      eobj.MCCF.MCCF_PVL = AdjustStringLength(eobj.MCCF.MCCF_PV.Length);
    }

    internal void CopyRoomRCmdToEPACmd(CRunCommand robj, ref CMTCFCmd eobj)
    {      
      eobj.MTCF.MTCF_MSG = robj.Message;
      eobj.MTCF.MTCF_MSGL = AdjustStringLength(eobj.MTCF.MTCF_MSG.Length);

      eobj.MTCF.MTCF_PV = robj.CommandName;
      eobj.MTCF.MTCF_PVL = AdjustStringLength(eobj.MTCF.MTCF_PV.Length);
    }

    /// <summary>
    /// Sets a rule active in room 1. CommandName must contain at least one '|': "A|B|C" gives V1
    /// "A" and V2 "B" with the rest ignored, while a name without '|' makes strValues[1] throw
    /// IndexOutOfRangeException.
    /// </summary>
    internal void CopyRoomRCmdToEPACmd(CRunCommand robj, ref CROOMCmd eobj)
    {
      string[] strValues = robj.CommandName.Split('|');

      eobj.ROOM.ROOM_RN = 1;
      eobj.ROOM.ROOM_OPT = (uint)Constants.EROOMEPACmdOpt.EROOMEPACO_SET_RULE_ACTIVE;
      eobj.ROOM.ROOM_V1 = strValues[0];
      eobj.ROOM.ROOM_V1L = AdjustStringLength(eobj.ROOM.ROOM_V1.Length);
      eobj.ROOM.ROOM_V2 = strValues[1];
      eobj.ROOM.ROOM_V2L = AdjustStringLength(eobj.ROOM.ROOM_V2.Length);
    }

    /// <summary>
    /// Fills a relative value command using the same parent and crosspoint rules as the ramp
    /// overload, with the property taken from the command. Unlike ramps, the box and parameter
    /// numbers from the endpoint info are also sent, whether or not a group name is used.
    /// </summary>
    internal void CopyRoomRCmdToEPACmd(CSetRelativeValue robj, ref CEPRCmd eobj, CKernel kernel)
    {
      CIDNode lastLocId = (CIDNode)robj.LocationID.IDNode[robj.LocationID.Count - 1].Clone();
      CIDNode parentLocId = (CIDNode)robj.LocationID.IDNode[robj.LocationID.Count - 1].Clone();

      if (lastLocId.Type == (uint)ERmrObjectTypes.EOOT_OUTPUT_REF_METER ||
          lastLocId.Type == (uint)ERmrObjectTypes.EOOT_CUST2_OUTPUT_REF_METER ||
          lastLocId.Type == (uint)ERmrObjectTypes.EOOT_PICKUP_REF_OBJECT ||
          lastLocId.Type == (uint)ERmrObjectTypes.EOOT_PICKUP_INS_OBJECT ||
          lastLocId.Type == (uint)ERmrObjectTypes.EOOT_PICKUP_FORMAT_VARIATION ||
          lastLocId.Type == (uint)ERmrObjectTypes.EOOT_PICKUP_FILTER ||
          lastLocId.Type == (uint)ERmrObjectTypes.EOOT_PICKUP_FORMAT ||
          lastLocId.Type == (uint)ERmrObjectTypes.EOOT_PICKUP_GATE ||
          lastLocId.Type == (uint)ERmrObjectTypes.EOOT_SPEAKER_COST3_OVER_SPEAKER_COMPENSATION ||
          lastLocId.Type == (uint)ERmrObjectTypes.EOOT_OFFICE_LINK_XPOINT_OUTPUT)
      {
        parentLocId = (CIDNode)robj.LocationID.IDNode[robj.LocationID.Count - 2].Clone();
      }

      uint parentLocId2 = robj.LocationID.IDNode[robj.LocationID.Count-2].Type;
      if (lastLocId.Type == (uint)ERmrObjectTypes.EOOT_PICKUP_PICKUP_FILTER || 
            (parentLocId2 == (uint)ERmrObjectTypes.EOOT_PICKUP_FILTER && 
                lastLocId.Type == (uint)ERmrObjectTypes.EOOT_PICKUP_REF_OBJECT))
      {
        parentLocId = (CIDNode)robj.LocationID.IDNode[robj.LocationID.Count - 3].Clone();
      }

      uint xPointNumber = 0;
      if (lastLocId.Type == (uint)ERmrObjectTypes.EOOT_OUTPUT_REF_METER ||
          lastLocId.Type == (uint)ERmrObjectTypes.EOOT_PICKUP_PICKUP_FILTER ||
          lastLocId.Type == (uint)ERmrObjectTypes.EOOT_OFFICE_LINK_XPOINT_OUTPUT)
      {
        xPointNumber = lastLocId.ObjectID;
      }

      // The PropertyID decides which parameter is addressed; a null result means the pair has no
      // EPA mapping.
      Tuple<ushort, ushort, ushort> endpointInfo = GetEPAParameterNumberFromRoomr(lastLocId.Type, 
                                                                                  robj.PropertyID,
                                                                                  parentLocId.Type, 
                                                                                  xPointNumber);
      // Returns before writing any field, leaving eobj unchanged.
      if (endpointInfo == null)
      {
        return;
      }

      if (robj.GroupName == string.Empty)
      {
        object objPtr = GetRoomRObjectFromLocationId(robj.LocationID, kernel);
        if (objPtr is IRChannel)
        {
          robj.GroupName = ((IRChannel)objPtr).ChannelName;
        }
        else
        {     
          eobj.EPR.EPR_EPT = endpointInfo.Item1;
          
          eobj.EPR.EPR_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel),
                                                    eobj.EPR.EPR_EPT, 
                                                    parentLocId.ObjectID + 1);
        }
      }
      eobj.EPR.EPR_BN = endpointInfo.Item2;
      eobj.EPR.EPR_PN = endpointInfo.Item3;
      // The raw value bytes are decoded by their data type, converted to decimal and formatted in
      // en-US, so e.g. a decoded -3.5 becomes "-3.5".
      eobj.EPR.EPR_PV = MyConvert.ToDecimal(C1Packet.BytesToObject((Constants.EDataType)robj.PropertyTypeID, robj.ValueArray)).ToString(new CultureInfo("en-US"));
      eobj.EPR.EPR_PVL = AdjustStringLength(eobj.EPR.EPR_PV.Length);
            
      eobj.EPR.EPR_GN = robj.GroupName;
      eobj.EPR.EPR_GNL = AdjustStringLength(eobj.EPR.EPR_GN.Length);
     
      eobj.EPR.EPR_MSG = robj.Message;
      eobj.EPR.EPR_MSGL = AdjustStringLength(eobj.EPR.EPR_MSG.Length);
    }

    /// <summary>
    /// Fills a BOX command addressed by device name rather than by endpoint number. Only the box
    /// and parameter numbers from the endpoint info are used, and the value comes from
    /// GetValueFromValueArray.
    /// </summary>
    internal void CopyRoomRCmdToEPACmd(CSetValue robj, ref CBOXCmd eobj, string deviceName)
    {      
      // Written before the mapping check below, so the device name and its length stay set even
      // when the method returns early.
      eobj.BOX.BOX_BXN = deviceName;
      eobj.BOX.BOX_BXNL = AdjustStringLength(eobj.BOX.BOX_BXN.Length);

      CIDNode lastLocId  = (CIDNode)robj.LocationID.IDNode[robj.LocationID.Count - 1].Clone();
      CIDNode parentLocId = (CIDNode)robj.LocationID.IDNode[robj.LocationID.Count - 1].Clone();
      // Index of the node above the last one; for a one-node path this is -1, which the currentPos
      // > 0 test below excludes.
      int currentPos = robj.LocationID.Count-2;

      // A scene-button control inside a simple scene recall object is mapped through that recall
      // object. This needs at least three path nodes, since currentPos must be above 0.
      if (lastLocId.Type == (uint)ERmrObjectTypes.EOOT_RECALL_SIMPLE_SCENE_BUTTON_CONTROL 
            && currentPos > 0
            && robj.LocationID.IDNode[currentPos].Type == (uint)ERmrObjectTypes.EOOT_CUST_SIMPLE_SCENE_RECALL_OBJECT)
      {
        parentLocId = (CIDNode)robj.LocationID.IDNode[currentPos].Clone();
      }

      // Unlike the other overloads, the last node's ObjectID is always passed as the fourth
      // argument.
      Tuple<ushort, ushort, ushort> endpointInfo = GetEPAParameterNumberFromRoomr(lastLocId.Type,
                                                                                  robj.PropertyID,
                                                                                  parentLocId.Type,
                                                                                  lastLocId.ObjectID);
      // No mapping: only the device name fields have been set.
      if (endpointInfo == null)
      {
        return;
      }

      eobj.BOX.BOX_BN = endpointInfo.Item2;
      eobj.BOX.BOX_PN = endpointInfo.Item3;
      eobj.BOX.BOX_PV = GetValueFromValueArray(robj.ValueArray, robj.PropertyTypeID);
      eobj.BOX.BOX_PVL = AdjustStringLength(eobj.BOX.BOX_PV.Length);

      eobj.BOX.BOX_MSG = robj.Message;
      eobj.BOX.BOX_MSGL = AdjustStringLength(eobj.BOX.BOX_MSG.Length);
    }
  }
}

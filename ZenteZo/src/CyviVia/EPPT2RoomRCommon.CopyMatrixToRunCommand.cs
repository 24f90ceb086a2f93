/*
 * Converts RoomR command objects into EPA command objects through a set of CopyRoomRCmdToEPACmd
 * overloads, one for each pair of source and target command types. Each overload fills the
 * target's inner record (MTX, EP, METERTABLE, FILTER, RAMP and others). For most string fields it
 * then sets a paired length field from AdjustStringLength of that string's length, so each string
 * has to be assigned before its length field. An endpoint is sent either by group name or by an
 * endpoint type and number built from the location path with GetSystemNumbering. Several overloads
 * write a resolved group name or crosspoint back into the RoomR object. Every table lookup reads
 * only the "live" entry of the _VirtualRefs, _Outputs, _Speakers, _HuddleOuts or _HuddleSpeakers
 * collections.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using ZenteZo;
using RmrProtocol_V10;
using Slf;
using System.Runtime.CompilerServices;

namespace CyviVia
{
    public partial class EPPT2RoomRCommon
    {
        //Helper methods to copy RoomR commands to EPA commands
        internal void CopyRoomRCmdToEPACmd(CMatrixCmd robj, ref CMTXCmd eobj, CKernel kernel, CVTable vtable)
        {
            // Receives the group name found by GetPhysicalIdsInput or GetPhysicalIdsOutput. If it
            // is still empty after the call, the endpoint is sent by its routable type and channel
            // id instead.
            String inputGroup = String.Empty;
            CCrosspoint xp;
            // MatrixCmdType 0 builds a crosspoint command from robj.Crosspoint. Any other value
            // builds a reference command from robj.OutputRefCpt, with a Virtual_Reference output
            // endpoint.
            if (robj.MatrixCmdType == 0)
            {
                // xp is passed by ref to both physical-id lookups, so whatever the input lookup
                // sets is still present when the output lookup runs. It is stored back into
                // robj.Crosspoint after each lookup.
                xp = new CCrosspoint(robj.Crosspoint);

                // Only a crosspoint without an input group name is resolved. A name that is
                // already set is sent as it is, and MTX_EPTI and MTX_EPNI are not written.
                if (robj.InputGroupName == String.Empty)
                {
                    // Requires kernel.PhysicalRooms to hold at least one room. Only the first room
                    // is consulted here and in every other physical-id lookup in this file.
                    GetPhysicalIdsInput(kernel.PhysicalRooms[0], ref xp, kernel, vtable, ref inputGroup);
                    robj.Crosspoint = xp;
                    // A group name found by the lookup is sent in place of endpoint ids. Otherwise
                    // the routable type and channel id from the resolved crosspoint are sent.
                    if (inputGroup != String.Empty)
                    {
                        robj.InputGroupName = inputGroup;
                    }
                    else
                    {
                        eobj.MTX.MTX_EPTI = robj.Crosspoint.InputRoutableType;
                        eobj.MTX.MTX_EPNI = robj.Crosspoint.InputChannelID;
                    }
                }
                // Reached on both paths, so MTX_IG is the preset name, the resolved group name, or
                // empty when the endpoint ids were sent instead.
                eobj.MTX.MTX_IG = robj.InputGroupName;
                eobj.MTX.MTX_IGL = AdjustStringLength(eobj.MTX.MTX_IG.Length); 

                if (robj.OutputGroupName == String.Empty)
                {
                    // Cleared before the output lookup, so a group name found for the input side
                    // cannot be taken as the output group.
                    inputGroup=String.Empty;
                    GetPhysicalIdsOutput(kernel.PhysicalRooms[0], ref xp, kernel, vtable, ref inputGroup);
                    robj.Crosspoint = xp;
                    if (inputGroup != String.Empty)
                    {
                        robj.OutputGroupName = inputGroup;
                    }
                    else
                    {
                        eobj.MTX.MTX_EPTO = robj.Crosspoint.OutputRoutableType;
                        eobj.MTX.MTX_EPNO = robj.Crosspoint.OutputChannelID;
                    }
                }
                eobj.MTX.MTX_OG = robj.OutputGroupName;
                eobj.MTX.MTX_OGL = AdjustStringLength(eobj.MTX.MTX_OG.Length);


                // Mute is inverted: Mute 0 sends "1" and any other Mute value sends "0". When
                // UseMute is false, "." is written, as it also is for attenuation when
                // UseAttenuation is false.
                if (robj.UseMute == true)
                {
                    eobj.MTX.MTX_CPE = robj.Crosspoint.Mute == 0 ? "1" : "0";
                }
                else
                {
                    eobj.MTX.MTX_CPE = ".";
                }
                eobj.MTX.MTX_CPEL = AdjustStringLength(eobj.MTX.MTX_CPE.Length);
                // The mapped crosspoint type is formatted with the en-US culture, so the text does
                // not depend on the local culture of the machine.
                eobj.MTX.MTX_CPAT = ConvertCrosspointTypeToEPACrosspointType(robj.Crosspoint.CrosspointType).ToString(new System.Globalization.CultureInfo("en-US"));
                eobj.MTX.MTX_CPATL = AdjustStringLength(eobj.MTX.MTX_CPAT.Length);


                if (robj.UseAttenuation == true)
                {
                    // Formatted with en-US, so an attenuation of 6.5 is sent as "6.5" even where
                    // the local culture would write "6,5".
                    eobj.MTX.MTX_CPAV = robj.Crosspoint.Attenuation.ToString(new System.Globalization.CultureInfo("en-US"));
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

                // Only the input side of OutputRefCpt is resolved here. Its InputRoutableType is
                // cast to ushort to fit the crosspoint.
                CCrosspoint xp_temp = new CCrosspoint() { InputChannelID = robj.OutputRefCpt.InputChannelID, InputRoutableType = (ushort)robj.OutputRefCpt.InputRoutableType };
                GetPhysicalIdsInput(kernel.PhysicalRooms[0], ref xp_temp, kernel, vtable, ref inputGroup);
                if (inputGroup != String.Empty)
                {
                    eobj.MTX.MTX_IG = inputGroup;
                    eobj.MTX.MTX_IGL = AdjustStringLength(eobj.MTX.MTX_IG.Length);
                }
                else
                {
                    eobj.MTX.MTX_EPTI = xp_temp.InputRoutableType;
                    eobj.MTX.MTX_EPNI = xp_temp.InputChannelID;
                }
                // In this branch the output endpoint type is always Virtual_Reference. MTX_EPNO is
                // set below only when a matching live virtual reference is found; otherwise eobj
                // keeps its earlier value.
                eobj.MTX.MTX_EPTO = (decimal)EEPT.Virtual_Reference;

                //Lookup VirtualRef
                object outputObj = GetRoomRObjectFromLocationId(robj.OutputRefCpt.OutputRefPropsLocID, kernel, false);
                // The as cast yields null when the location does not resolve to
                // COutputRefCustomProps, and the number lookup is then skipped.
                COutputRefCustomProps refObj = outputObj as COutputRefCustomProps;
                if (refObj != null && _VirtualRefs.ContainsKey("live"))
                {
                    // The number comes from GetFwDidFromModelID for the ObjectID at IDNode[0],
                    // plus a 1-based index from IDNode[1]; for example, ObjectID 2 at IDNode[1]
                    // gives index 3. The location path therefore needs at least two nodes.
                    decimal ebussNum = GetSystemNumbering(GetFwDidFromModelID(refObj.LocationID.IDNode[0].ObjectID, kernel), refObj.LocationID.IDNode[1].ObjectID+1);
                    foreach (CTIMP013Virtual_Reference vr in _VirtualRefs["live"])
                    {
                        // The first matching row wins. Because the test is equality, the value
                        // written to MTX_EPNO is ebussNum itself.
                        if (vr.ID == ebussNum)
                        {
                            eobj.MTX.MTX_EPNO = vr.ID;
                            break;
                        }
                    }
                }
                
                // Route is sent as the byte value returned by MyConvert.ToByte, written with
                // en-US. The crosspoint type and attenuation fields are set to "." in this branch.
                eobj.MTX.MTX_CPE = MyConvert.ToByte(robj.OutputRefCpt.Route).ToString(new System.Globalization.CultureInfo("en-US"));
                eobj.MTX.MTX_CPEL = AdjustStringLength(eobj.MTX.MTX_CPE.Length);
                eobj.MTX.MTX_CPAT = ".";
                eobj.MTX.MTX_CPATL = AdjustStringLength(eobj.MTX.MTX_CPAT.Length);
                eobj.MTX.MTX_CPAV = ".";
                eobj.MTX.MTX_CPAVL = AdjustStringLength(eobj.MTX.MTX_CPAV.Length);
            }
        }

        /// <summary>
        /// Builds an EP parameter command for an output reference. It finds the reference object,
        /// then its output channel, then the EBUSS reference channel in the matching live table.
        /// That channel is sent as the parameter value when routing is on.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(CMatrixCmd robj, ref CEPCmd eobj, CKernel kernel, CVTable vtable)
        {
            object objRobj = GetRoomRObjectFromLocationId(robj.OutputRefCpt.OutputRefPropsLocID, kernel, false);
            object objRobjTemp = null;
            String refName = String.Empty;
            String objRobjName = String.Empty;
            UInt16 channelReference = 0;
            // Both reference kinds supply a name and the location of their output channel. For any
            // other object type, refName stays empty and objRobjTemp stays null.
            if (objRobj != null)
            {
                if (objRobj is COutputRefCustomProps)
                {
                    refName = ((COutputRefCustomProps)objRobj).Name;
                    objRobjTemp = GetRoomRObjectFromLocationId(((COutputRefCustomProps)objRobj).OutputChannelLocationID, kernel, false);
                }
                else if (objRobj is COutputRefProps)
                {
                    refName = ((COutputRefProps)objRobj).Name;
                    objRobjTemp = GetRoomRObjectFromLocationId(((COutputRefProps)objRobj).OutputChannelLocationID, kernel, false);
                }
            }
            // For COutputRefProps, the output channel is tried as COutput, CSpeakerOutput,
            // CHuddleOutput and then CHuddleSpeakerOutput. The first type that matches decides
            // which live table is searched. If none matches, or no row matches, channelReference
            // stays 0.
            if (objRobj is COutputRefProps)
            {
                COutput outputObj = objRobjTemp as COutput;
                if (outputObj != null)
                {
                    objRobjName = outputObj.ChannelName;
                    // Uses the same numbering as the table IDs. For example, ObjectID 0 at
                    // IDNode[1] gives channel index 1 on the device named by IDNode[0].
                    decimal outputNum = GetSystemNumbering(GetFwDidFromModelID(outputObj.LocationID.IDNode[0].ObjectID, kernel), outputObj.LocationID.IDNode[1].ObjectID + 1);
                    if (_Outputs.ContainsKey("live"))
                    {
                        foreach (CTIMP013Output_Line ol in _Outputs["live"])
                        {
                            if (ol.ID == outputNum)
                            {
                                // The first row whose ID matches supplies the reference channel,
                                // and any later rows with the same ID are ignored.
                                channelReference = ol.TIMP013Output_LineEBUSS.EBUSS_REF_CHAN;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    CSpeakerOutput speaker = objRobjTemp as CSpeakerOutput;
                    if (speaker != null)
                    {
                        objRobjName = speaker.ChannelName;
                        decimal speakerNum = GetSystemNumbering(GetFwDidFromModelID(speaker.LocationID.IDNode[0].ObjectID, kernel), speaker.LocationID.IDNode[1].ObjectID + 1);
                        if (_Speakers.ContainsKey("live"))
                        {
                            foreach (CTIMP017Speaker spkrs in _Speakers["live"])
                            {
                                if (spkrs.ID == speakerNum)
                                {
                                    channelReference = spkrs.TIMP017SpeakerEBUSS.TIMP017SpeakerEBUSS_EBUSS_REF_CHAN;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        CHuddleOutput huddleOut = objRobjTemp as CHuddleOutput;
                        if (huddleOut != null)
                        {
                            objRobjName = huddleOut.ChannelName;
                            decimal huddleOutNum = GetSystemNumbering(GetFwDidFromModelID(huddleOut.LocationID.IDNode[0].ObjectID, kernel), huddleOut.LocationID.IDNode[1].ObjectID + 1);
                            if (_HuddleOuts.ContainsKey("live"))
                            {
                                foreach (CHUD001HOutput_Line hl in _HuddleOuts["live"])
                                {
                                    if (hl.ID == huddleOutNum)
                                    {
                                        channelReference = hl.HUD001HOutput_LineEBUSS.HUD001HOutput_LineEBUSS_EBUSS_REF_CHAN;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            CHuddleSpeakerOutput huddleSpeakerOut = objRobjTemp as CHuddleSpeakerOutput;
                            if (huddleSpeakerOut != null)
                            {
                                objRobjName = huddleSpeakerOut.ChannelName;
                                decimal huddleSpeakerOutNum = GetSystemNumbering(GetFwDidFromModelID(huddleSpeakerOut.LocationID.IDNode[0].ObjectID, kernel), huddleSpeakerOut.LocationID.IDNode[1].ObjectID + 1);
                                if (_HuddleSpeakers.ContainsKey("live"))
                                {
                                    foreach (CHUD001HSpeaker hl in _HuddleSpeakers["live"])
                                    {
                                        if (hl.ID == huddleSpeakerOutNum)
                                        {
                                            channelReference = hl.HUD001HSpeakerEBUSS.HUD001HSpeakerEBUSS_EBUSS_REF_CHAN;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }                
            }
            else if (objRobj is COutputRefCustomProps)
            {
                // A custom reference takes its reference channel from the live virtual reference
                // table instead of a channel table, using the same numbering.
                if (_VirtualRefs.ContainsKey("live"))
                {
                    COutputRefCustomProps vrRef = (COutputRefCustomProps)objRobj;
                    decimal vrRefNum = GetSystemNumbering(GetFwDidFromModelID(vrRef.LocationID.IDNode[0].ObjectID, kernel), vrRef.LocationID.IDNode[1].ObjectID + 1);
                    foreach (CTIMP013Virtual_Reference vrl in _VirtualRefs["live"])
                    {
                        if (vrl.ID == vrRefNum)
                        {
                            channelReference = vrl.TIMP013Virtual_ReferenceEBUSS.TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN;
                            break;
                        }
                    }
                }
            }

            // Receives the input group name. When one is found it becomes EP_GN, and EP_EPT and
            // EP_EPN are not written.
            String groupName = String.Empty;
                CCrosspoint tempXP = new CCrosspoint() { InputChannelID = robj.OutputRefCpt.InputChannelID, InputRoutableType = (ushort)robj.OutputRefCpt.InputRoutableType };
                GetPhysicalIdsInput(kernel.PhysicalRooms[0], ref tempXP, kernel, vtable, ref groupName);
                if (groupName == String.Empty)
                {
                    eobj.EP.EP_EPT = tempXP.InputRoutableType;
                    eobj.EP.EP_EPN = tempXP.InputChannelID;
                }

                // EP_BN depends on the resolved input routable type. Microphone, SR_Microphone and
                // HMicrophone give 11, Beamforming_Mic gives 15, and any other type leaves EP_BN
                // unchanged.
                if (tempXP.InputRoutableType == (uint)EEPT.Microphone)
                {
                    eobj.EP.EP_BN = 11; 
                }
                else if (tempXP.InputRoutableType == (uint)EEPT.Beamforming_Mic)
                {
                    eobj.EP.EP_BN = 15;
                }
                else if (tempXP.InputRoutableType == (uint)EEPT.SR_Microphone)
                {
                    eobj.EP.EP_BN = 11;
                }
                else if (tempXP.InputRoutableType == (uint)EEPT.HMicrophone)
                {
                    eobj.EP.EP_BN = 11;
                }

                // EP_PN is fixed at 1. With Route true, EP_PV is the reference channel number, so
                // a channel of 12 sends "12". With Route false it is "0", which is also what an
                // unresolved channelReference sends when Route is true.
                eobj.EP.EP_PN = 1;
                if(robj.OutputRefCpt.Route == true)
                {
                    eobj.EP.EP_PV = channelReference.ToString(CultureInfo.CreateSpecificCulture("en-US"));
                }
                else
                {
                    eobj.EP.EP_PV = "0";
                }
            // Passes a summary (group name, input channel id, reference name, output channel name
            // and EP_PV) to ThrowNotImplementedException with LogLevel.Info. It runs after EP_PV
            // is set but before EP_GN is written.
            ThrowNotImplementedException(MethodInfo.GetCurrentMethod().Name, String.Format("Creating Ref Command for {0}({1}) and {2}({3}) with value {4}", groupName, robj.OutputRefCpt.InputChannelID, refName, objRobjName, eobj.EP.EP_PV), LogLevel.Info);
            eobj.EP.EP_PVL = AdjustStringLength(eobj.EP.EP_PV.Length);
            eobj.EP.EP_GN = groupName;
            eobj.EP.EP_GNL = AdjustStringLength(eobj.EP.EP_GN.Length);

            eobj.EP.EP_MSG = robj.Message;
            eobj.EP.EP_MSGL = AdjustStringLength(eobj.EP.EP_MSG.Length);
        }

        /// <summary>
        /// Builds a meter table. Each meter with a non-empty location adds an endpoint type,
        /// endpoint number and meter type to METERTABLE_PV, and ne ends equal to the number of
        /// entries appended.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(CMeterCmd robj, ref CMETERTABLECmd eobj, CKernel kernel, CVTable vtable)
        {
            UInt16 ne = robj.Count;
            for (int i = 0; i < robj.Count; i++)
            {
                // Meters with an empty location path add no entry and are not counted in NE.
                if (robj.Meter[i].LocationID.IDNode.Length > 0)
                {
                    // The last node normally names the endpoint. For types 1010 and 1003 the
                    // parent node is used instead, which needs at least two nodes in the path.
                    CIDNode id = robj.Meter[i].LocationID.IDNode[robj.Meter[i].LocationID.IDNode.Length - 1];
                    if (id.Type == 1010 || id.Type == 1003)
                    {
                        id = robj.Meter[i].LocationID.IDNode[robj.Meter[i].LocationID.IDNode.Length - 2];
                    }
                    // The endpoint type is taken before the 1029 check. So a 1029 node keeps its
                    // own type but takes its number from the parent node.
                    decimal epaEPT = (decimal)GetEPAEndPointTypeFromRoomr(id.Type);

                    if (id.Type == 1029)
                    {
                        id = robj.Meter[i].LocationID.IDNode[robj.Meter[i].LocationID.IDNode.Length - 2];
                    }

                    UInt16 epaEPN = 0;
                    // A meter whose parent yields a serial number is numbered through the VTable.
                    // Otherwise it gets system numbering converted to UInt16.
                    String parent = GetSerialNumberFromParent(robj.Meter[i].LocationID, kernel);
                    if (parent == String.Empty)
                    {
                        epaEPN = MyConvert.ToUInt16(GetSystemNumbering(GetFwDidFromModelID(robj.Meter[i].LocationID.IDNode[0].ObjectID, kernel), id.ObjectID + 1));
                    }
                    else
                    {
                        epaEPN = GetSepnFromVTable(robj.Meter[i].LocationID, parent, kernel, vtable);
                    }
                    // Every entry ends with a space: type 3, number 5 and meter type 1 append "3 5
                    // 1 ". Entries follow the order of robj.Meter.
                    eobj.METERTABLE.METERTABLE_PV += MyFormat("{0} {1} {2} ", epaEPT, epaEPN, robj.Meter[i].MeterType);
                }
                else
                {
                    ne--;
                }
            }

            ThrowNotImplementedException("CopyRoomRCmdToEPACmd(CMeterCmd)", String.Format("Meter Table = {0}", eobj.METERTABLE.METERTABLE_PV), LogLevel.Info);

            eobj.METERTABLE.METERTABLE_MSG = robj.Message;
            eobj.METERTABLE.METERTABLE_MSGL = AdjustStringLength(eobj.METERTABLE.METERTABLE_MSG.Length);
            eobj.METERTABLE.METERTABLE_NE = ne;
            // Trim removes the final separator. PVL is computed after trimming, so it matches the
            // string that is sent.
            eobj.METERTABLE.METERTABLE_PV = eobj.METERTABLE.METERTABLE_PV.Trim();
            eobj.METERTABLE.METERTABLE_PVL = AdjustStringLength(eobj.METERTABLE.METERTABLE_PV.Length);
            // TOV is 75 only when Enable is exactly 1, and 0 for any other value. TN copies the
            // report number.
            eobj.METERTABLE.METERTABLE_TOV = robj.Enable == 1 ? (decimal)75 : (decimal)0;
            eobj.METERTABLE.METERTABLE_TN = (decimal)robj.ReportNumber;
        }

        /// <summary>
        /// Builds a notch filter command. FN comes from the last location node, the endpoint comes
        /// from that node or its parent, and the endpoint is sent by group name when the location
        /// resolves to an IRChannel.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(CNotchFilterCmd robj, ref CFILTERCmd eobj, CKernel kernel)
        {
            CIDNode modelID = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            // id starts at the last node and moves to the parent for types 1010 and 1003. modelID
            // stays on the last node and supplies FN.
            CIDNode id = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            if (robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type == 1010 || robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type == 1003)
            {
                id = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            }
            // An IRChannel target supplies its ChannelName as the group name, which is written
            // back into robj. Any other result, including null, sends FILTER_EPT and FILTER_EPN
            // instead.
            if (robj.GroupName == String.Empty)
            {
                object tempObj = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true);
                if (tempObj is IRChannel)
                {
                    robj.GroupName = ((IRChannel)tempObj).ChannelName;
                }
                else
                {
                    eobj.FILTER.FILTER_EPT = (decimal)GetEPAEndPointTypeFromRoomr(id.Type);
                    eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), id.ObjectID + 1);
                }
            }
            // The filter number is 1-based: ObjectID 0 on the last node gives FN 1.
            eobj.FILTER.FILTER_FN = (decimal)modelID.ObjectID + 1;
            eobj.FILTER.FILTER_GN = robj.GroupName;
            eobj.FILTER.FILTER_GNL = AdjustStringLength(eobj.FILTER.FILTER_GN.Length);
            eobj.FILTER.FILTER_MSG = robj.Message;
            eobj.FILTER.FILTER_MSGL = AdjustStringLength(eobj.FILTER.FILTER_MSG.Length);
            // The filter type is the byte value of EFilterTypes.Notch, whereas the pass filter
            // sends robj.Type.
            eobj.FILTER.FILTER_FT = MyFormat("{0}", (byte)EFilterTypes.Notch);
            eobj.FILTER.FILTER_FTL = AdjustStringLength(eobj.FILTER.FILTER_FT.Length);
            eobj.FILTER.FILTER_FCY = MyFormat("{0}", robj.Frequency);
            eobj.FILTER.FILTER_FCYL = AdjustStringLength(eobj.FILTER.FILTER_FCY.Length);
            eobj.FILTER.FILTER_BW = MyFormat("{0}", robj.Bandwidth);
            eobj.FILTER.FILTER_BWL = AdjustStringLength(eobj.FILTER.FILTER_BW.Length);
            eobj.FILTER.FILTER_FE = MyFormat("{0}", robj.Enable);
            eobj.FILTER.FILTER_FEL = AdjustStringLength(eobj.FILTER.FILTER_FE.Length);
        }

        /// <summary>
        /// Resolves the endpoint, group and FN the same way as the notch overload. The filter type
        /// comes from robj.Type, and no bandwidth field is written.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(CPassFilterCmd robj, ref CFILTERCmd eobj, CKernel kernel)
        {
            CIDNode modelID = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            CIDNode id = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            if (robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type == 1010 || robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type == 1003)
            {
                id = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            }
            if (robj.GroupName == String.Empty)
            {
                object tempObj = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true);
                if (tempObj is IRChannel)
                {
                    robj.GroupName = ((IRChannel)tempObj).ChannelName;
                }
                else
                {
                    eobj.FILTER.FILTER_EPT = (decimal)GetEPAEndPointTypeFromRoomr(id.Type);
                    eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), id.ObjectID + 1);
                }
            }
            eobj.FILTER.FILTER_FN = (decimal)modelID.ObjectID + 1;
            eobj.FILTER.FILTER_GN = robj.GroupName;
            eobj.FILTER.FILTER_GNL = AdjustStringLength(eobj.FILTER.FILTER_GN.Length);
            eobj.FILTER.FILTER_MSG = robj.Message;
            eobj.FILTER.FILTER_MSGL = AdjustStringLength(eobj.FILTER.FILTER_MSG.Length);
            eobj.FILTER.FILTER_FT = MyFormat("{0}", robj.Type);
            eobj.FILTER.FILTER_FTL = AdjustStringLength(eobj.FILTER.FILTER_FT.Length);
            eobj.FILTER.FILTER_FCY = MyFormat("{0}", robj.Frequency);
            eobj.FILTER.FILTER_FCYL = AdjustStringLength(eobj.FILTER.FILTER_FCY.Length);
            eobj.FILTER.FILTER_FE = MyFormat("{0}", robj.Enable);
            eobj.FILTER.FILTER_FEL = AdjustStringLength(eobj.FILTER.FILTER_FE.Length);
        }

        /// <summary>
        /// Resolves the endpoint, group and FN the same way as the notch overload. The type is
        /// EFilterTypes.PEQ, and FILTER_GAIN with its length is added alongside the bandwidth.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(CPeqFilterCmd robj, ref CFILTERCmd eobj, CKernel kernel)
        {
            CIDNode modelID = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            CIDNode id = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            if (robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type == 1010 || robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type == 1003)
            {
                id = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            }
            if (robj.GroupName == String.Empty)
            {
                object tempObj = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true);
                if (tempObj is IRChannel)
                {
                    robj.GroupName = ((IRChannel)tempObj).ChannelName;
                }
                else
                {
                    eobj.FILTER.FILTER_EPT = (decimal)GetEPAEndPointTypeFromRoomr(id.Type);
                    eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), id.ObjectID + 1);
                }
            }
            eobj.FILTER.FILTER_FN = (decimal)modelID.ObjectID + 1;
            eobj.FILTER.FILTER_GN = robj.GroupName;
            eobj.FILTER.FILTER_GNL = AdjustStringLength(eobj.FILTER.FILTER_GN.Length);
            eobj.FILTER.FILTER_MSG = robj.Message;
            eobj.FILTER.FILTER_MSGL = AdjustStringLength(eobj.FILTER.FILTER_MSG.Length);
            eobj.FILTER.FILTER_FT = MyFormat("{0}", (byte)EFilterTypes.PEQ);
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
        /// Builds a ramp command. The endpoint node may be the last location node, its parent or
        /// its grandparent, and nothing is written when no parameter mapping exists.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(CRamp robj, ref CRAMPCmd eobj, CKernel kernel)
        {
            CIDNode fwid = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            CIDNode id = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            UInt32 pid = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type;
            // For the listed last-node types, the endpoint is the parent node.
            if (pid == 1010 || pid == 1003 || pid == 1011 || pid == 1025 || pid == 1028 || pid == 1035 || pid == 1036 || pid == 1026 || pid == 1131 || pid == 1022)
            {
                id = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            }
            // Read for every location, so the path needs at least two nodes. Because && binds
            // tighter than ||, the test means pid 1098, or pid 1025 under a 1011 parent. Either
            // case moves id to the grandparent and overrides the step above.
            UInt32 pidParent = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2].Type;
            if (pid == 1098 || pidParent == 1011 && pid == 1025)
            {
                id = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 3];
            }
            // modelObjectId is passed as 0 unless the last node type is 1010, 1098 or 1131, in
            // which case it is that node's ObjectID.
            UInt32 modelObjectId = 0;
            if (fwid.Type == 1010 || fwid.Type == 1098 || fwid.Type == 1131)
            {
                modelObjectId = fwid.ObjectID;
            }
            // Item1 supplies RAMP_EPT. A null result ends the method with eobj untouched and
            // robj.GroupName unresolved.
            Tuple<UInt16, UInt16, UInt16> epatypes = GetEPAParameterNumberFromRoomr(fwid.Type, 2, id.Type, modelObjectId);

            if (epatypes == null)
            {
                return;
            }
            if (robj.GroupName == String.Empty)
            {
                // Unlike the filter overloads, this lookup passes false as the last argument.
                object tempObj = GetRoomRObjectFromLocationId(robj.LocationID, kernel, false);
                if (tempObj is IRChannel)
                {
                    robj.GroupName = ((IRChannel)tempObj).ChannelName;
                }
                else
                {
                    eobj.RAMP.RAMP_EPT = (decimal)epatypes.Item1;
                    eobj.RAMP.RAMP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), id.ObjectID + 1);
                }
            }

            // Gain is converted with MyConvert.ToString. RAMP_PVR is assigned directly and gets no
            // length field here.
            eobj.RAMP.RAMP_PVG = MyConvert.ToString(robj.TargetGain);
            eobj.RAMP.RAMP_PVGL = AdjustStringLength(eobj.RAMP.RAMP_PVG.Length);
            eobj.RAMP.RAMP_PVR = robj.RampRate;
            eobj.RAMP.RAMP_GN = robj.GroupName;
            eobj.RAMP.RAMP_GNL = AdjustStringLength(eobj.RAMP.RAMP_GN.Length);
            eobj.RAMP.RAMP_MSG = robj.Message;
            eobj.RAMP.RAMP_MSGL = AdjustStringLength(eobj.RAMP.RAMP_MSG.Length);
        }

        /// <summary>
        /// An RF scan always targets a D20_Microphone_Expander endpoint numbered from the last
        /// location node. TOV is 75 when Enable is 1 and 0 otherwise.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(CRFScanCmd robj, ref CRFSCANCmd eobj, CKernel kernel)
        {
            CIDNode id = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            eobj.RFSCAN.RFSCAN_EPT = (decimal)EEPT.D20_Microphone_Expander;
            eobj.RFSCAN.RFSCAN_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), id.ObjectID + 1);
            eobj.RFSCAN.RFSCAN_TOV = robj.Enable == 1 ? (decimal)75 : (decimal)0;
            eobj.RFSCAN.RFSCAN_MSG = robj.Message;
            eobj.RFSCAN.RFSCAN_MSGL = AdjustStringLength(eobj.RFSCAN.RFSCAN_MSG.Length);
        }

        /// <summary>
        /// Only the message and its length are copied; the run command's name is not used.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(CRunCommand robj, ref CEBUSSATUCmd eobj)
        {
            eobj.EBUSSATU.EBUSSATU_MSG = robj.Message;
            eobj.EBUSSATU.EBUSSATU_MSGL = AdjustStringLength(eobj.EBUSSATU.EBUSSATU_MSG.Length);
        }

        /// <summary>
        /// The command name is sent as the parameter value together with its length.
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
            // Called after all fields are set, so the text passed matches the command name that
            // was copied.
            ThrowNotImplementedException(MethodInfo.GetCurrentMethod().Name, "Creating run command with string: " + robj.CommandName, LogLevel.Info);

        }

        internal void CopyRoomRCmdToEPACmd(CRunCommand robj, ref CMTCFCmd eobj)
        {
            eobj.MTCF.MTCF_MSG = robj.Message;
            eobj.MTCF.MTCF_MSGL = AdjustStringLength(eobj.MTCF.MTCF_MSG.Length);
            eobj.MTCF.MTCF_PV = robj.CommandName;
            eobj.MTCF.MTCF_PVL = AdjustStringLength(eobj.MTCF.MTCF_PV.Length);
        }

        internal void CopyRoomRCmdToEPACmd(CRunCommand robj, ref CROOMCmd eobj)
        {
            // Requires at least one '|' in CommandName; without one, cmdString has a single
            // element and cmdString[1] throws IndexOutOfRangeException. Only the first two parts
            // are used, so "a|b|c" sends "a" and "b".
            String[] cmdString = robj.CommandName.Split('|');
            eobj.ROOM.ROOM_RN = 1;
            eobj.ROOM.ROOM_OPT = 7;
            eobj.ROOM.ROOM_V1 = cmdString[0];
            eobj.ROOM.ROOM_V1L = AdjustStringLength(eobj.ROOM.ROOM_V1.Length);
            eobj.ROOM.ROOM_V2 = cmdString[1];
            eobj.ROOM.ROOM_V2L = AdjustStringLength(eobj.ROOM.ROOM_V2.Length);
        }
    }
}

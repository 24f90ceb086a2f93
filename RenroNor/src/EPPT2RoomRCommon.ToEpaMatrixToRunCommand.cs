/*
 * Converts RmrProtocol_V10 command objects into DaldaVan command records, with one
 * CopyRoomRCmdToEPACmd overload per command type, each filling the eobj it receives by ref. Most
 * overloads find their target from a LocationID path. The first node's ObjectID goes through
 * GetFwDidFromModelID, and a later node's zero-based ObjectID plus one is combined with that
 * result in GetSystemNumbering. Node types decide which node counts as the endpoint. The matrix
 * overload also reads the "live" lists in the class's output, speaker, huddle and virtual
 * reference dictionaries, so those must be filled before it runs, and every overload writes each
 * string field before the length field taken from it.
 */
using System;
using System.Linq;

namespace RenroNor
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// For a matrix crosspoint, this resolves the output reference and then its output channel.
        /// It looks up that channel's EBUSS reference channel number in the matching "live" list
        /// and resolves the input side. It then writes an EP command whose value is that number
        /// when the crosspoint routes, and "0" otherwise. When the input cannot be resolved, eobj
        /// is set to null and the method returns early, so callers must check eobj before using it.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CMatrixCmd robj, ref DaldaVan.CEPCmd eobj, RmrProtocol_V10.CKernel kernel, RmrProtocol_V10.CVTable vtable)
        {
            // The reference object may be either of two property types. Both carry a Name and an
            // OutputChannelLocationID, and the second lookup resolves that ID into the channel
            // object. If the lookup yields null or another type, refObjName stays empty and
            // ochannel stays null, so no branch below matches.
            object obj = GetRoomRObjectFromLocationId(robj.OutputRefCpt.OutputRefPropsLocID, kernel, false, 1);
            object ochannel = null;
            string refObjName = string.Empty;
            string chanName = string.Empty;
            // chanNum stays 0 whenever no live entry matches, so an unmatched channel yields EP_PV
            // "0", just like an unrouted crosspoint.
            ushort chanNum = 0;
            if (obj != null)
            {
                if (obj is RmrProtocol_V10.COutputRefCustomProps)
                {
                    refObjName = (obj as RmrProtocol_V10.COutputRefCustomProps).Name;
                    ochannel = GetRoomRObjectFromLocationId((obj as RmrProtocol_V10.COutputRefCustomProps).OutputChannelLocationID, kernel, false, 1);
                }
                else if (obj is RmrProtocol_V10.COutputRefProps)
                {
                    refObjName = (obj as RmrProtocol_V10.COutputRefProps).Name;
                    ochannel = GetRoomRObjectFromLocationId((obj as RmrProtocol_V10.COutputRefProps).OutputChannelLocationID, kernel, false, 1);
                }
            }
            // Each channel type is checked against its own live list, and the search stops at the
            // first entry whose ID equals the computed number. A missing "live" key is passed to
            // ThrowNotImplementedException at ERROR level. Output, speaker and huddle channels are
            // numbered from their path, while the three beamforming speaker types are numbered
            // through a serial number and the VTable.
            if (obj is RmrProtocol_V10.COutputRefProps)
            {
                if (ochannel is RmrProtocol_V10.COutput)
                {
                    chanName = (ochannel as RmrProtocol_V10.COutput).ChannelName;
                    // The second path node's ObjectID is zero-based, so ObjectID 0 becomes 1 here.
                    // For example, node[1].ObjectID 3 is passed as 4 together with the value
                    // GetFwDidFromModelID returns for node[0].
                    decimal epauID = GetSystemNumbering(GetFwDidFromModelID((ochannel as RmrProtocol_V10.COutput).LocationID.IDNode[0].ObjectID, kernel), (ochannel as RmrProtocol_V10.COutput).LocationID.IDNode[1].ObjectID + 1);
                    if (_Outputs.ContainsKey("live"))
                    {
                        foreach (DaldaVan.CTIMP013Output_Line line in _Outputs["live"])
                        {
                            if (line.ID == epauID)
                            {
                                chanNum = line.TIMP013Output_LineEBUSS.EBUSS_REF_CHAN;
                                break;
                            }
                        }
                    }
                    else
                        ThrowNotImplementedException(System.Reflection.MethodBase.GetCurrentMethod().Name, "Live values array missing for Outputs", Slf.LogLevel.ERROR);
                }
                else if (ochannel is RmrProtocol_V10.CSpeakerOutput)
                {
                    chanName = (ochannel as RmrProtocol_V10.CSpeakerOutput).ChannelName;
                    decimal epauID = GetSystemNumbering(GetFwDidFromModelID((ochannel as RmrProtocol_V10.CSpeakerOutput).LocationID.IDNode[0].ObjectID, kernel), (ochannel as RmrProtocol_V10.CSpeakerOutput).LocationID.IDNode[1].ObjectID + 1);
                    if (_Speakers.ContainsKey("live"))
                    {
                        foreach (DaldaVan.CTIMP017Speaker sp in _Speakers["live"])
                        {
                            if (sp.ID == epauID)
                            {
                                chanNum = sp.TIMP017SpeakerEBUSS.TIMP017SpeakerEBUSS_EBUSS_REF_CHAN;
                                break;
                            }
                        }
                    }
                    else
                        ThrowNotImplementedException(System.Reflection.MethodBase.GetCurrentMethod().Name, "Live values array missing for Speakers", Slf.LogLevel.ERROR);
                }
                else if (ochannel is RmrProtocol_V10.CCTSpeakerOutput)
                {
                    chanName = (ochannel as RmrProtocol_V10.CCTSpeakerOutput).ChannelName;
                    // Here the number compared with the live entries' ID does not come from the
                    // path. It comes from the parent's serial number looked up in the VTable.
                    string sernumber = GetSerialNumberFromParent((ochannel as RmrProtocol_V10.CCTSpeakerOutput).LocationID, kernel);
                    ushort epasepn = GetSepnFromVTable((ochannel as RmrProtocol_V10.CCTSpeakerOutput).LocationID, sernumber, kernel, vtable);
                    if (_CTSpeakers.ContainsKey("live"))
                    {
                        foreach (DaldaVan.CTIMP013CT_Beamforming_Speaker sp in _CTSpeakers["live"])
                        {
                            if (sp.ID == epasepn)
                            {
                                chanNum = sp.TIMP013CT_Beamforming_SpeakerEBUSS.TIMP013CT_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN;
                                break;
                            }
                        }
                    }
                    else
                        ThrowNotImplementedException(System.Reflection.MethodBase.GetCurrentMethod().Name, "Live values array missing for CT Speakers", Slf.LogLevel.ERROR);
                }
                else if (ochannel is RmrProtocol_V10.CCT2SpeakerOutput)
                {
                    chanName = (ochannel as RmrProtocol_V10.CCT2SpeakerOutput).ChannelName;
                    string sernumber = GetSerialNumberFromParent((ochannel as RmrProtocol_V10.CCT2SpeakerOutput).LocationID, kernel);
                    ushort epasepn = GetSepnFromVTable((ochannel as RmrProtocol_V10.CCT2SpeakerOutput).LocationID, sernumber, kernel, vtable);
                    if (_CT2Speakers.ContainsKey("live"))
                    {
                        foreach (DaldaVan.CTIMP013Bma360_Speaker sp in _CT2Speakers["live"])
                        {
                            if (sp.ID == epasepn)
                            {
                                chanNum = sp.TIMP013Bma360_SpeakerEBUSS.TIMP013Bma360_SpeakerEBUSS_EBUSS_REF_CHAN;
                                break;
                            }
                        }
                    }
                    else
                        ThrowNotImplementedException(System.Reflection.MethodBase.GetCurrentMethod().Name, "Live values array missing for BMA 360 Speakers", Slf.LogLevel.ERROR);
                }
                else if (ochannel is RmrProtocol_V10.CCTHSpeakerOutput)
                {
                    chanName = (ochannel as RmrProtocol_V10.CCTHSpeakerOutput).ChannelName;
                    string sernumber = GetSerialNumberFromParent((ochannel as RmrProtocol_V10.CCTHSpeakerOutput).LocationID, kernel);
                    ushort epasepn = GetSepnFromVTable((ochannel as RmrProtocol_V10.CCTHSpeakerOutput).LocationID, sernumber, kernel, vtable);
                    if (_CTHSpeakers.ContainsKey("live"))
                    {
                        foreach (DaldaVan.CHUD001CTH_Beamforming_Speaker sp in _CTHSpeakers["live"])
                        {
                            if (sp.ID == epasepn)
                            {
                                chanNum = sp.HUD001CTH_Beamforming_SpeakerEBUSS.HUD001CTH_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN;
                                break;
                            }
                        }
                    }
                    else
                        ThrowNotImplementedException(System.Reflection.MethodBase.GetCurrentMethod().Name, "Live values array missing for CTH Speakers", Slf.LogLevel.ERROR);
                }
                else if (ochannel is RmrProtocol_V10.CHuddleOutput)
                {
                    chanName = (ochannel as RmrProtocol_V10.CHuddleOutput).ChannelName;
                    // Huddle outputs use the same path numbering as plain outputs, but they are
                    // searched in their own live list.
                    decimal epauID = GetSystemNumbering(GetFwDidFromModelID((ochannel as RmrProtocol_V10.CHuddleOutput).LocationID.IDNode[0].ObjectID, kernel), (ochannel as RmrProtocol_V10.CHuddleOutput).LocationID.IDNode[1].ObjectID + 1);
                    if (_HuddleOuts.ContainsKey("live"))
                    {
                        foreach (DaldaVan.CHUD001HOutput_Line line in _HuddleOuts["live"])
                        {
                            if (line.ID == epauID)
                            {
                                chanNum = line.HUD001HOutput_LineEBUSS.HUD001HOutput_LineEBUSS_EBUSS_REF_CHAN;
                                break;
                            }
                        }
                    }
                    else
                        ThrowNotImplementedException(System.Reflection.MethodBase.GetCurrentMethod().Name, "Live values array missing for Huddle Outputs", Slf.LogLevel.ERROR);
                }
                else if (ochannel is RmrProtocol_V10.CHuddleSpeakerOutput)
                {
                    chanName = (ochannel as RmrProtocol_V10.CHuddleSpeakerOutput).ChannelName;
                    decimal epauID = GetSystemNumbering(GetFwDidFromModelID((ochannel as RmrProtocol_V10.CHuddleSpeakerOutput).LocationID.IDNode[0].ObjectID, kernel), (ochannel as RmrProtocol_V10.CHuddleSpeakerOutput).LocationID.IDNode[1].ObjectID + 1);
                    if (_HuddleSpeakers.ContainsKey("live"))
                    {
                        foreach (DaldaVan.CHUD001HSpeaker sp in _HuddleSpeakers["live"])
                        {
                            if (sp.ID == epauID)
                            {
                                chanNum = sp.HUD001HSpeakerEBUSS.HUD001HSpeakerEBUSS_EBUSS_REF_CHAN;
                                break;
                            }
                        }
                    }
                    else
                        ThrowNotImplementedException(System.Reflection.MethodBase.GetCurrentMethod().Name, "Live values array missing for Huddle Speakers", Slf.LogLevel.ERROR);
                }
            }
            else if (obj is RmrProtocol_V10.COutputRefCustomProps)
            {
                // A virtual reference matches only when both its ID and its level label agree, and
                // the label must equal the reference's Name read above.
                if (_VirtualRefs.ContainsKey("live"))
                {
                    RmrProtocol_V10.CIDNode iDNode = (obj as RmrProtocol_V10.COutputRefCustomProps).LocationID.IDNode[1];
                    uint fw = GetFwDidFromModelID((obj as RmrProtocol_V10.COutputRefCustomProps).LocationID.IDNode[0].ObjectID, kernel);
                    decimal epathis = GetSystemNumbering(fw, iDNode.ObjectID + 1);
                    // FirstOrDefault gives null when no entry matches, which triggers a second
                    // search with a number built differently.
                    DaldaVan.CTIMP013Virtual_Reference vref = _VirtualRefs["live"].FirstOrDefault(x => x.ID == epathis && x.TIMP013Virtual_ReferenceLEVEL.TIMP013Virtual_ReferenceLEVEL_LEVEL_LABEL == refObjName);
                    if (vref != null)
                    {
                        chanNum = vref.TIMP013Virtual_ReferenceEBUSS.TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN;
                    }
                    else
                    {
                        // The fallback number starts from the last node of the reference's own
                        // path, with ObjectID plus one, as in the first attempt.
                        decimal vrefepn = GetSystemNumbering(fw, (obj as RmrProtocol_V10.COutputRefCustomProps).LocationID.IDNode[(obj as RmrProtocol_V10.COutputRefCustomProps).LocationID.IDNode.Length - 1].ObjectID + 1);
                        // The next line adds four times (ObjectID + 1) of a node in the output
                        // channel's path. For example, a base of N and an ObjectID of 2 give N + 4
                        // * 3 = N + 12.
                        vrefepn += 4 * ((obj as RmrProtocol_V10.COutputRefCustomProps).OutputChannelLocationID.IDNode[(obj as RmrProtocol_V10.COutputRefCustomProps).LocationID.IDNode.Length - 2].ObjectID + 1);
                        epathis = GetSepnFromPlink(49, (obj as RmrProtocol_V10.COutputRefCustomProps).OutputChannelLocationID.IDNode, vtable, GetSerialNumberFromParent((obj as RmrProtocol_V10.COutputRefCustomProps).OutputChannelLocationID, kernel));
                        vref = _VirtualRefs["live"].FirstOrDefault(x => (x.ID == vrefepn && x.TIMP013Virtual_ReferenceLEVEL.TIMP013Virtual_ReferenceLEVEL_LEVEL_LABEL == refObjName));
                        // If this second search also fails, chanNum stays 0 and the command is
                        // still built.
                        if (vref != null)
                        {
                            chanNum = vref.TIMP013Virtual_ReferenceEBUSS.TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN;
                        }
                    }
                }
                else
                    ThrowNotImplementedException(System.Reflection.MethodBase.GetCurrentMethod().Name, "Live values array missing for Virtual References", Slf.LogLevel.ERROR);
            }
            string inputName = string.Empty;
            // The double cast keeps only the low 16 bits of InputRoutableType before widening to
            // uint; for example, 0x10005 becomes 5.
            RmrProtocol_V10.CCrosspoint inputCpt = new RmrProtocol_V10.CCrosspoint()
            {
                InputChannelID = robj.OutputRefCpt.InputChannelID,
                InputRoutableType = (uint)(ushort)robj.OutputRefCpt.InputRoutableType
            };
            // GetPhysicalIdsInput works on this new crosspoint by ref. It may replace it,
            // including with null, and may fill inputName.
            GetPhysicalIdsInput(kernel.PhysicalRooms[0], ref inputCpt, kernel, vtable, ref inputName);
            if (inputCpt == null)
            {
                eobj = null;
                return;
            }
            // When a name came back, the input is addressed by EP_GN instead, and EP_EPT and
            // EP_EPN keep whatever eobj already held.
            if (inputName == string.Empty)
            {
                eobj.EP.EP_EPT = inputCpt.InputRoutableType;
                eobj.EP.EP_EPN = inputCpt.InputChannelID;
            }
            // EP_BN and EP_PN depend only on the routable type. Types 1, 24 and 38 share one pair
            // of values, and 45 and 50 share another. Any other type leaves both fields as eobj
            // already had them.
            if (inputCpt.InputRoutableType == 1)
            {
                eobj.EP.EP_BN = 11;
                eobj.EP.EP_PN = 1;
            }
            else if (inputCpt.InputRoutableType == 13)
            {
                eobj.EP.EP_BN = 15;
                eobj.EP.EP_PN = 1;
            }
            else if (inputCpt.InputRoutableType == 24)
            {
                eobj.EP.EP_BN = 11;
                eobj.EP.EP_PN = 1;
            }
            else if (inputCpt.InputRoutableType == 38)
            {
                eobj.EP.EP_BN = 11;
                eobj.EP.EP_PN = 1;
            }
            else if (inputCpt.InputRoutableType == 45)
            {
                eobj.EP.EP_BN = 16;
                eobj.EP.EP_PN = 1;
            }
            else if (inputCpt.InputRoutableType == 48)
            {
                eobj.EP.EP_BN = 17;
                eobj.EP.EP_PN = 1;
            }
            else if (inputCpt.InputRoutableType == 50)
            {
                eobj.EP.EP_BN = 16;
                eobj.EP.EP_PN = 1;
            }
            // An unrouted crosspoint always sends "0". The en-US culture keeps the digits
            // independent of the thread culture; for example, chanNum 12 gives "12".
            eobj.EP.EP_PV = (robj.OutputRefCpt.Route) ? chanNum.ToString(new System.Globalization.CultureInfo("en-US")) : "0";
            // The resolved names and numbers are logged at DEBUG level before the length fields
            // are set.
            ThrowNotImplementedException("CopyRoomRCmdToEPACmd", String.Format("Creating Ref Command for {0}({1}) and {2}({3})({4},{5}) with value {6}", inputName, robj.OutputRefCpt.InputChannelID, refObjName, chanName, eobj.EP.EP_EPT, eobj.EP.EP_EPN, eobj.EP.EP_PV), Slf.LogLevel.DEBUG);
            // Each length is read from the string assigned just before it, so the assignments must
            // keep this order. EP_GN carries the possibly empty inputName.
            eobj.EP.EP_PVL = eobj.EP.EP_PV.Length;
            eobj.EP.EP_GN = inputName;
            eobj.EP.EP_GNL = eobj.EP.EP_GN.Length;
            eobj.EP.EP_MSG = robj.Message;
            eobj.EP.EP_MSGL = eobj.EP.EP_MSG.Length;
        }

        /// <summary>
        /// For a meter command, this appends one "type number meterType" triple per meter with a
        /// non-empty location to METERTABLE_PV. It then sets the entry count, message, TOV and
        /// report number.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CMeterCmd robj, ref DaldaVan.CMETERTABLECmd eobj, RmrProtocol_V10.CKernel kernel, RmrProtocol_V10.CVTable vtable)
        {
            // ne starts at the full count and drops by one for each skipped meter, so it equals
            // the number of triples written. For example, three meters with the second one empty
            // give ne = 2.
            var ne = robj.Count;
            for (int i = 0; i < robj.Count; i++)
            {
                // Meters with an empty location are skipped and are not counted in
                // METERTABLE_NE.
                if ((robj.Meter[i].LocationID.IDNode.Length != 0))
                {
                    // The endpoint is normally the last path node, but types 1003 and 1010 step
                    // back to its parent.
                    RmrProtocol_V10.CIDNode iDNode = robj.Meter[i].LocationID.IDNode[robj.Meter[i].LocationID.IDNode.Length - 1];
                    if (iDNode.Type == 1003 || iDNode.Type == 1010) iDNode = robj.Meter[i].LocationID.IDNode[robj.Meter[i].LocationID.IDNode.Length - 2];
                    // The endpoint type is read before the 1029 step. For a 1029 node, the type
                    // therefore comes from that node while the number comes from its parent.
                    decimal epanode = GetEPAEndPointTypeFromRoomr(iDNode.Type);
                    if (iDNode.Type == 1029)
                    {
                        iDNode = robj.Meter[i].LocationID.IDNode[robj.Meter[i].LocationID.IDNode.Length - 2];
                    }
                    string sernumber = GetSerialNumberFromParent(robj.Meter[i].LocationID, kernel);
                    // With no parent serial number, the number is built from the path and
                    // converted to ushort. With a serial number, it comes from the VTable instead.
                    ushort epasepn = (sernumber == string.Empty) ? MyConvert.ToUInt16(GetSystemNumbering(GetFwDidFromModelID(robj.Meter[i].LocationID.IDNode[0].ObjectID, kernel), iDNode.ObjectID + 1)) : GetSepnFromVTable(robj.Meter[i].LocationID, sernumber, kernel, vtable);
                    // This appends to whatever METERTABLE_PV already holds, and each triple ends
                    // with a space.
                    eobj.METERTABLE.METERTABLE_PV += MyFormat("{0} {1} {2} ", epanode, epasepn, robj.Meter[i].MeterType);
                }
                else
                    ne--;
            }
            ThrowNotImplementedException("CopyRoomRCmdToEPACmd(CMeterCmd)", "Meter Table = " + eobj.METERTABLE.METERTABLE_PV, Slf.LogLevel.DEBUG);
            eobj.METERTABLE.METERTABLE_MSG = robj.Message;
            eobj.METERTABLE.METERTABLE_MSGL = eobj.METERTABLE.METERTABLE_MSG.Length;
            eobj.METERTABLE.METERTABLE_NE = ne;
            // Trim runs before the length is taken, so METERTABLE_PVL excludes the last triple's
            // trailing space. For example, "1 5 2 " becomes "1 5 2", with length 5.
            eobj.METERTABLE.METERTABLE_PV = eobj.METERTABLE.METERTABLE_PV.Trim();
            eobj.METERTABLE.METERTABLE_PVL = eobj.METERTABLE.METERTABLE_PV.Length;
            // TOV is 75 only when Enable is exactly 1; any other value gives 0.
            eobj.METERTABLE.METERTABLE_TOV = (decimal)((robj.Enable == 1) ? 75 : 0);
            eobj.METERTABLE.METERTABLE_TN = robj.ReportNumber;
        }

        /// <summary>
        /// For a notch filter, the filter number comes from the last path node, and the target is
        /// named by group name or by endpoint type and number. The filter type is fixed at 11.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CNotchFilterCmd robj, ref DaldaVan.CFILTERCmd eobj, RmrProtocol_V10.CKernel kernel)
        {
            // idFilt always stays the last node and supplies the filter number. iDNode may step
            // back to the parent for types 1003 and 1010 and is used only for the endpoint fields.
            RmrProtocol_V10.CIDNode idFilt = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            RmrProtocol_V10.CIDNode iDNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            if (iDNode.Type == 1003 || iDNode.Type == 1010) iDNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            // With no group name, the channel at the location supplies one by overwriting
            // robj.GroupName. FILTER_EPT and FILTER_EPN are set only when no channel is found.
            if (robj.GroupName == string.Empty)
            {
                object objChan = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true, 1) as RmrProtocol_V10.IRChannel;
                if (objChan != null)
                {
                    robj.GroupName = (objChan as RmrProtocol_V10.IRChannel).ChannelName;
                }
                else
                {
                    eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(iDNode.Type);
                    eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), iDNode.ObjectID + 1);
                }
            }
            // Filter numbers are one-based, so a last-node ObjectID of 0 gives FILTER_FN 1.
            eobj.FILTER.FILTER_FN = idFilt.ObjectID + 1;
            eobj.FILTER.FILTER_GN = robj.GroupName;
            eobj.FILTER.FILTER_GNL = eobj.FILTER.FILTER_GN.Length;
            eobj.FILTER.FILTER_MSG = robj.Message;
            eobj.FILTER.FILTER_MSGL = eobj.FILTER.FILTER_MSG.Length;
            // The filter type is fixed for this command, unlike the pass filter overload, which
            // sends robj.Type.
            eobj.FILTER.FILTER_FT = MyFormat("{0}", (byte)11);
            eobj.FILTER.FILTER_FTL = eobj.FILTER.FILTER_FT.Length;
            eobj.FILTER.FILTER_FCY = MyFormat("{0}", robj.Frequency);
            eobj.FILTER.FILTER_FCYL = eobj.FILTER.FILTER_FCY.Length;
            eobj.FILTER.FILTER_BW = MyFormat("{0}", robj.Bandwidth);
            eobj.FILTER.FILTER_BWL = eobj.FILTER.FILTER_BW.Length;
            eobj.FILTER.FILTER_FE = MyFormat("{0}", robj.Enable);
            eobj.FILTER.FILTER_FEL = eobj.FILTER.FILTER_FE.Length;
        }

        /// <summary>
        /// For a pass filter, addressing works as in the notch overload, but the type comes from
        /// robj.Type and no bandwidth fields are set.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CPassFilterCmd robj, ref DaldaVan.CFILTERCmd eobj, RmrProtocol_V10.CKernel kernel)
        {
            RmrProtocol_V10.CIDNode idFilt = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            RmrProtocol_V10.CIDNode iDNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            if (iDNode.Type == 1003 || iDNode.Type == 1010) iDNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            if (robj.GroupName == string.Empty)
            {
                object objChan = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true, 1) as RmrProtocol_V10.IRChannel;
                if (objChan != null)
                {
                    robj.GroupName = (objChan as RmrProtocol_V10.IRChannel).ChannelName;
                }
                else
                {
                    eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(iDNode.Type);
                    eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), iDNode.ObjectID + 1);
                }
            }
            eobj.FILTER.FILTER_FN = idFilt.ObjectID + 1;
            eobj.FILTER.FILTER_GN = robj.GroupName;
            eobj.FILTER.FILTER_GNL = eobj.FILTER.FILTER_GN.Length;
            eobj.FILTER.FILTER_MSG = robj.Message;
            eobj.FILTER.FILTER_MSGL = eobj.FILTER.FILTER_MSG.Length;
            // The type is taken from the command itself rather than a fixed number.
            eobj.FILTER.FILTER_FT = MyFormat("{0}", robj.Type);
            eobj.FILTER.FILTER_FTL = eobj.FILTER.FILTER_FT.Length;
            eobj.FILTER.FILTER_FCY = MyFormat("{0}", robj.Frequency);
            eobj.FILTER.FILTER_FCYL = eobj.FILTER.FILTER_FCY.Length;
            eobj.FILTER.FILTER_FE = MyFormat("{0}", robj.Enable);
            eobj.FILTER.FILTER_FEL = eobj.FILTER.FILTER_FE.Length;
        }

        /// <summary>
        /// For a parametric filter, addressing works as in the notch overload, the type is fixed at
        /// 6, and gain and bandwidth are sent as well.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CPeqFilterCmd robj, ref DaldaVan.CFILTERCmd eobj, RmrProtocol_V10.CKernel kernel)
        {
            RmrProtocol_V10.CIDNode idFilt = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            RmrProtocol_V10.CIDNode iDNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            if (iDNode.Type == 1003 || iDNode.Type == 1010) iDNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
            if (robj.GroupName == string.Empty)
            {
                object objChan = GetRoomRObjectFromLocationId(robj.LocationID, kernel, true, 1) as RmrProtocol_V10.IRChannel;
                if (objChan != null)
                {
                    robj.GroupName = (objChan as RmrProtocol_V10.IRChannel).ChannelName;
                }
                else
                {
                    eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(iDNode.Type);
                    eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), iDNode.ObjectID + 1);
                }
            }
            eobj.FILTER.FILTER_FN = idFilt.ObjectID + 1;
            eobj.FILTER.FILTER_GN = robj.GroupName;
            eobj.FILTER.FILTER_GNL = eobj.FILTER.FILTER_GN.Length;
            eobj.FILTER.FILTER_MSG = robj.Message;
            eobj.FILTER.FILTER_MSGL = eobj.FILTER.FILTER_MSG.Length;
            eobj.FILTER.FILTER_FT = MyFormat("{0}", (byte)6);
            eobj.FILTER.FILTER_FTL = eobj.FILTER.FILTER_FT.Length;
            eobj.FILTER.FILTER_FCY = MyFormat("{0}", robj.Frequency);
            eobj.FILTER.FILTER_FCYL = eobj.FILTER.FILTER_FCY.Length;
            // Gain and bandwidth get their own length fields, each taken from the formatted string
            // just stored.
            eobj.FILTER.FILTER_GAIN = MyFormat("{0}", robj.FilterGain);
            eobj.FILTER.FILTER_GAINL = eobj.FILTER.FILTER_GAIN.Length;
            eobj.FILTER.FILTER_BW = MyFormat("{0}", robj.Bandwidth);
            eobj.FILTER.FILTER_BWL = eobj.FILTER.FILTER_BW.Length;
            eobj.FILTER.FILTER_FE = MyFormat("{0}", robj.Enable);
            eobj.FILTER.FILTER_FEL = eobj.FILTER.FILTER_FE.Length;
        }

        /// <summary>
        /// For a ramp, this finds the endpoint node and maps the node types to EPA parameter
        /// numbers. It then writes target gain, rate and either a group name or an endpoint type
        /// and number. It returns early, leaving eobj unchanged, when no parameter mapping exists.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CRamp robj, ref DaldaVan.CRAMPCmd eobj, RmrProtocol_V10.CKernel kernel)
        {
            RmrProtocol_V10.CIDNode idFilt = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            RmrProtocol_V10.CIDNode iDNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            // This set of last-node types is wider than in the filter overloads; any of them makes
            // the parent the endpoint.
            if (iDNode.Type == 1003 || iDNode.Type == 1010 || iDNode.Type == 1011 || iDNode.Type == 1022 || iDNode.Type == 1025 || iDNode.Type == 1026 || iDNode.Type == 1028 || iDNode.Type == 1035 || iDNode.Type == 1036 || iDNode.Type == 1131) iDNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];

            // xptSource is always the parent's type, read directly from the path whatever the step
            // above chose. The path therefore needs at least two nodes, and three when the next
            // branch applies.
            uint xptSource = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2].Type;
            // This overrides the step above: for 1098, or for 1025 under a 1011 parent, the
            // grandparent becomes the endpoint.
            if (idFilt.Type == 1098 || (xptSource == 1011 && idFilt.Type == 1025))
                iDNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 3];

            // Only these three last-node types pass their ObjectID to the mapping; all others pass
            // 0.
            uint objId = 0;
            if (idFilt.Type == 1010 ||
                idFilt.Type == 1098 ||
                idFilt.Type == 1131)
                objId = idFilt.ObjectID;

            System.Tuple<ushort, ushort, ushort> epaParameter = GetEPAParameterNumberFromRoomr(idFilt.Type, 2, iDNode.Type, objId, true);
            if (epaParameter == null)
                return;
            // Unlike the filter overloads, the channel lookup here passes false as its third
            // argument.
            if (robj.GroupName == string.Empty)
            {
                object objChan = GetRoomRObjectFromLocationId(robj.LocationID, kernel, false, 1) as RmrProtocol_V10.IRChannel;
                if (objChan != null)
                {
                    robj.GroupName = (objChan as RmrProtocol_V10.IRChannel).ChannelName;
                }
                else
                {
                    // The endpoint type is Item1 of the parameter mapping, not the value of
                    // GetEPAEndPointTypeFromRoomr.
                    eobj.RAMP.RAMP_EPT = epaParameter.Item1;
                    eobj.RAMP.RAMP_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), iDNode.ObjectID + 1);
                }
            }
            // The target gain is converted through MyConvert.ToString, while the ramp rate is
            // copied without conversion.
            eobj.RAMP.RAMP_PVG = MyConvert.ToString(robj.TargetGain);
            eobj.RAMP.RAMP_PVGL = eobj.RAMP.RAMP_PVG.Length;
            eobj.RAMP.RAMP_PVR = robj.RampRate;
            eobj.RAMP.RAMP_GN = robj.GroupName;
            eobj.RAMP.RAMP_GNL = eobj.RAMP.RAMP_GN.Length;
            eobj.RAMP.RAMP_MSG = robj.Message;
            eobj.RAMP.RAMP_MSGL = eobj.RAMP.RAMP_MSG.Length;
        }
        /// <summary>
        /// For an RF scan, the endpoint type is fixed at 33. The number comes from the last path
        /// node without any parent step, and TOV is 75 when Enable is 1, else 0.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CRFScanCmd robj, ref DaldaVan.CRFSCANCmd eobj, RmrProtocol_V10.CKernel kernel)
        {
            RmrProtocol_V10.CIDNode idRFscan = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
            eobj.RFSCAN.RFSCAN_EPT = 33;
            eobj.RFSCAN.RFSCAN_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel), idRFscan.ObjectID + 1);
            eobj.RFSCAN.RFSCAN_TOV = (decimal)((robj.Enable == 1) ? 75 : 0);
            eobj.RFSCAN.RFSCAN_MSG = robj.Message;
            eobj.RFSCAN.RFSCAN_MSGL = eobj.RFSCAN.RFSCAN_MSG.Length;
        }

        /// <summary>
        /// The run command overloads each copy Message with its length. The EPCF, MCCF and MTCF
        /// variants also send CommandName as their value.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CRunCommand robj, ref DaldaVan.CEBUSSATUCmd eobj)
        {
            eobj.EBUSSATU.EBUSSATU_MSG = robj.Message;
            eobj.EBUSSATU.EBUSSATU_MSGL = eobj.EBUSSATU.EBUSSATU_MSG.Length;
        }
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CRunCommand robj, ref DaldaVan.CEPCFCmd eobj)
        {
            eobj.EPCF.EPCF_MSG = robj.Message;
            eobj.EPCF.EPCF_MSGL = eobj.EPCF.EPCF_MSG.Length;
            eobj.EPCF.EPCF_PV = robj.CommandName;
            eobj.EPCF.EPCF_PVL = eobj.EPCF.EPCF_PV.Length;
        }
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CRunCommand robj, ref DaldaVan.CMCCFCmd eobj)
        {
            eobj.MCCF.MCCF_MSG = robj.Message;
            eobj.MCCF.MCCF_MSGL = eobj.MCCF.MCCF_MSG.Length;
            eobj.MCCF.MCCF_PV = robj.CommandName;
            eobj.MCCF.MCCF_PVL = eobj.MCCF.MCCF_PV.Length;
            // Only the MCCF variant logs the command string, at DEBUG level.
            ThrowNotImplementedException("CopyRoomRCmdToEPACmd", "Creating run command with string: " + robj.CommandName, Slf.LogLevel.DEBUG);
        }
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CRunCommand robj, ref DaldaVan.CMTCFCmd eobj)
        {
            eobj.MTCF.MTCF_MSG = robj.Message;
            eobj.MTCF.MTCF_MSGL = eobj.MTCF.MTCF_MSG.Length;
            eobj.MTCF.MTCF_PV = robj.CommandName;
            eobj.MTCF.MTCF_PVL = eobj.MTCF.MTCF_PV.Length;
        }
        /// <summary>
        /// For a ROOM command, CommandName is split on '|', and the first two parts become V1 and
        /// V2; for example, "A|B|C" gives V1 "A" and V2 "B", and the rest is ignored. The name must
        /// contain at least one '|', or tokens[1] throws IndexOutOfRangeException.
        /// </summary>
        internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CRunCommand robj, ref DaldaVan.CROOMCmd eobj)
        {
            string[] tokens = robj.CommandName.Split(new char[] { '|' });
            // RN and OPT are fixed values, and this overload copies no Message.
            eobj.ROOM.ROOM_RN = 1;
            eobj.ROOM.ROOM_OPT = 7;
            eobj.ROOM.ROOM_V1 = tokens[0];
            eobj.ROOM.ROOM_V1L = eobj.ROOM.ROOM_V1.Length;
            eobj.ROOM.ROOM_V2 = tokens[1];
            eobj.ROOM.ROOM_V2L = eobj.ROOM.ROOM_V2.Length;
        }
    }
}

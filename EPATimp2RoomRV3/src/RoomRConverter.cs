/*
 * Turns comma-separated rows of an EPA export into RoomR protocol data for the converter. The row
 * converters split each row on commas and take one of two paths. One path builds an EPA command
 * packet, hands its bytes to CommandConverter.ConvertFromEpa and appends the resulting RoomR
 * packet to the caller's command list. The other path saves selected endpoint and matrix values
 * into shared "live" lists in E2RCommon, using Get/Set helper pairs: Get finds or creates an
 * object by ID, the caller edits it, and Set writes it back or appends it. Box and Plink rows fill
 * a device record column by column from a header row, VoIP rows emit set-value packets per VoIP
 * device, and ParseAudioConfigurations runs a fixed chain of parse steps per configuration.
 */
using System;
using System.Collections.Generic;
using Slf;

namespace EPATimp2RoomR_V3
{
    partial class RoomRConverter
    {
        /// <summary>
        /// Parses one endpoint row of at least five comma-separated fields: type, number, block,
        /// parameter and value. Rows that match one of six type and block combinations are stored
        /// in E2RCommon's live lists and produce no command. Any other row becomes an EPA packet,
        /// is converted to RoomR and is appended to commands. The method returns true whenever it
        /// returns, so a row the converter cannot map is dropped without failing the caller.
        /// </summary>
        private bool ConvertEPLine(RmrProtocol_V10.CVTable vtable, string row, ref List<RmrProtocol_V10.C1Packet.SPacket> commands, ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal = true;
            // Split on plain commas with no quoting; a row with fewer than five fields throws
            // IndexOutOfRangeException at the parts[4] read.
            string[] parts = row.Split(',');
            EPATimpProtocol_V3.CEPCmd cEP = new EPATimpProtocol_V3.CEPCmd();
            // The numeric fields are held as decimal, and the type and block tests below compare
            // these decimals against integer literals.
            cEP.EP.EP_EPT = MyConvert.ToDecimal(parts[0]);
            cEP.EP.EP_EPN = MyConvert.ToDecimal(parts[1]);
            cEP.EP.EP_BN = MyConvert.ToDecimal(parts[2]);
            cEP.EP.EP_PN = MyConvert.ToDecimal(parts[3]);
            cEP.EP.EP_PV = parts[4];
            // The value's length field is derived from the length of the raw value string through
            // _Common.AdjustStringLength, ahead of payload building in the fallback branch.
            cEP.EP.EP_PVL = _Common.AdjustStringLength(cEP.EP.EP_PV.Length);
            // Type 16 rows update a virtual reference record whatever their block number. Blocks
            // other than 2 and 3, and unlisted parameters, still register the record with its ID
            // through SetVirtualReference.
            if (cEP.EP.EP_EPT == 16)
            {
                // Returns the live list's own instance when the number matches, or else a fresh
                // object with no ID yet. The ID is assigned on the next line so that a fresh
                // record can be found later. Example: EPN 4 not yet stored gives a new object, its
                // ID becomes 4, and SetVirtualReference appends it.
                EPATimpProtocol_V3.CTIMP013VirtualReference vref = GetVirtualReference(cEP.EP.EP_EPN);
                vref.ID = MyConvert.ToUInt32(cEP.EP.EP_EPN);
                uint bn = MyConvert.ToUInt32(cEP.EP.EP_BN);
                switch (bn)
                {
                    case 2: //mirror
                        {
                            // Parameter 1 sets the mirror output and parameter 2 the mirror
                            // speaker, both taken from the row's value field as ushort; other
                            // parameters change nothing.
                            switch (MyConvert.ToUInt16(cEP.EP.EP_PN))
                            {
                                case 1:
                                    vref.TIMP013VirtualReferenceMIRROR.MIRROR_OUTPUT = MyConvert.ToUInt16(cEP.EP.EP_PV);
                                    _Common.ThrowNotImplementedException("", string.Format("saving vref {0} mirror output value {1} for later", vref.ID, cEP.EP.EP_PV), Slf.LogLevel.Debug);
                                    break;
                                case 2:
                                    vref.TIMP013VirtualReferenceMIRROR.MIRROR_SPEAKER = MyConvert.ToUInt16(cEP.EP.EP_PV);
                                    _Common.ThrowNotImplementedException("", string.Format("saving vref {0} mirror speaker value {1} for later", vref.ID, cEP.EP.EP_PV), Slf.LogLevel.Debug);
                                    break;
                            }
                        }
                        break;
                    case 3: //ebuss
                        {
                            // Only parameter 2 of block 3 is mapped, into the EBUSS reference
                            // channel; any other parameter leaves the record unchanged.
                            ushort pn = MyConvert.ToUInt16(cEP.EP.EP_PN);
                            switch (pn)
                            {
                                case 2:
                                    vref.TIMP013VirtualReferenceEBUSS.EBUSS_REF_CHAN = MyConvert.ToUInt16(cEP.EP.EP_PV);
                                    _Common.ThrowNotImplementedException("", string.Format("saving vref {0} ref chan value {1} for later", vref.ID, cEP.EP.EP_PV), Slf.LogLevel.Debug);
                                    break;
                            }
                        }
                        break;
                }
                // Writes the record back to E2RCommon._VirtualRefs["live"], replacing the entry
                // with the same ID or appending it. A record that was found is the list's own
                // instance, so the edits above are already in place and this reassigns the same
                // slot.
                SetVirtualReference(vref);
            }
            else if (cEP.EP.EP_EPT == 1 && cEP.EP.EP_BN == 11)
            {
                // Type 1 with block 11 puts the row value into the microphone's EBUSS channel,
                // through the same find, edit and write-back steps.
                EPATimpProtocol_V3.CTIMP013Microphone mic = GetMicrophone(cEP.EP.EP_EPN);
                mic.ID = MyConvert.ToUInt32(cEP.EP.EP_EPN);
                mic.TIMP013MicrophoneEBUSS.EBUSS_CHAN = MyConvert.ToUInt16(cEP.EP.EP_PV);
                _Common.ThrowNotImplementedException("", string.Format("saving mic {0} ebuss chan value {1} for later", mic.ID, cEP.EP.EP_PV), Slf.LogLevel.Debug);
                SetMicrophone(mic);
            }
            else if (cEP.EP.EP_EPT == 24 && cEP.EP.EP_BN == 11)
            {
                // Type 24 with block 11 fills the SR microphone's EBUSS channel the same way, in
                // its own live list.
                EPATimpProtocol_V3.CTIMP018SRMicrophone srmic = GetSRMicrophone(cEP.EP.EP_EPN);
                srmic.ID = MyConvert.ToUInt32(cEP.EP.EP_EPN);
                srmic.TIMP018SRMicrophoneEBUSS.EBUSS_CHAN = MyConvert.ToUInt16(cEP.EP.EP_PV);
                _Common.ThrowNotImplementedException("", string.Format("saving srmic {0} ebuss chan value {1} for later", srmic.ID, cEP.EP.EP_PV), Slf.LogLevel.Debug);
                SetSRMicrophone(srmic);
            }
            else if (cEP.EP.EP_EPT == 13 && cEP.EP.EP_BN == 15)
            {
                // Type 13 uses block 15, not 11, for the beamforming microphone's EBUSS channel.
                EPATimpProtocol_V3.CTIMP013BeamformingMic bfmic = GetBFMicrophone(cEP.EP.EP_EPN);
                bfmic.ID = MyConvert.ToUInt32(cEP.EP.EP_EPN);
                bfmic.TIMP013BeamformingMicEBUSS.EBUSS_CHAN = MyConvert.ToUInt16(cEP.EP.EP_PV);
                _Common.ThrowNotImplementedException("", string.Format("saving bfmic {0} ebuss chan value {1} for later", bfmic.ID, cEP.EP.EP_PV), Slf.LogLevel.Debug);
                SetBFMicrophone(bfmic);
            }
            else if (cEP.EP.EP_EPT == 7 && cEP.EP.EP_BN == 10)
            {
                // Types 7 and 8 both use block 10 and set an EBUSS reference channel: on an output
                // line here and on a speaker below.
                EPATimpProtocol_V3.CTIMP013OutputLine outline = GetOutput(cEP.EP.EP_EPN);
                outline.ID = MyConvert.ToUInt32(cEP.EP.EP_EPN);
                outline.TIMP013OutputLineEBUSS.EBUSS_REF_CHAN = MyConvert.ToUInt16(cEP.EP.EP_PV);
                _Common.ThrowNotImplementedException("", string.Format("saving output {0} ref chan value {1} for later", outline.ID, cEP.EP.EP_PV), Slf.LogLevel.Debug);
                SetOutput(outline);
            }
            else if (cEP.EP.EP_EPT == 8 && cEP.EP.EP_BN == 10)
            {
                // Speakers live in E2RCommon._Speakers, a list separate from outputs, so the same
                // number can exist as both an output and a speaker.
                EPATimpProtocol_V3.CTIMP017Speaker spk = GetSpeaker(cEP.EP.EP_EPN);
                spk.ID = MyConvert.ToUInt32(cEP.EP.EP_EPN);
                spk.TIMP017SpeakerEBUSS.EBUSS_REF_CHAN = MyConvert.ToUInt16(cEP.EP.EP_PV);
                _Common.ThrowNotImplementedException("", string.Format("saving speaker {0} ref chan value {1} for later", spk.ID, cEP.EP.EP_PV), Slf.LogLevel.Debug);
                SetSpeaker(spk);
            }
            else
            {
                // Every other row is passed on as an EPA command. The payload string is built from
                // the parsed fields, then wrapped in a packet with command type 1, packet type 4
                // and status 1 before conversion.
                string s = string.Empty;
                cEP.GetEPACommandPayload(ref s);
                byte[] epaBytes = (new CommPacketStructure(_Common, Kernel)
                {
                    CommandType = 1u,
                    PacketType = 4u,
                    Status = 1u,
                    PayloadData = s
                }.GetDataStream());
                RmrProtocol_V10.C1Packet.SPacket rcmd;
                bool justMaster;
                // The packet bytes are converted against the vtable, and rcmd is appended only on
                // success; unlike ConvertStackLine, this method does not branch on justMaster.
                retVal = CommandConverter.ConvertFromEpa(vtable, epaBytes, out rcmd, out justMaster);
                if (retVal)
                {
                    commands.Add(rcmd);
                }
                else
                {
                    // A failed conversion adds nothing to commands, and the row still counts as
                    // converted.
                    retVal = true; 
                }
            }

            return retVal;
        }

        /// <summary>
        /// Linear search of E2RCommon._Speakers["live"] for the first speaker whose uint ID equals
        /// the decimal endpoint number. With no live list, or no match, it returns a new speaker
        /// with its ID unset, so the caller must set the ID before SetSpeaker. A match is the
        /// stored reference itself, so edits to it change the list entry directly.
        /// </summary>
        private EPATimpProtocol_V3.CTIMP017Speaker GetSpeaker(decimal eP_EPN)
        {
            EPATimpProtocol_V3.CTIMP017Speaker cTIMP017Speaker = null;
            //try to find it in our structures
            if (E2RCommon._Speakers.ContainsKey("live"))
            {
                foreach (EPATimpProtocol_V3.CTIMP017Speaker item in E2RCommon._Speakers["live"])
                {
                    if (item.ID == eP_EPN)
                    {
                        cTIMP017Speaker = item;
                        break;
                    }
                }
            }
            if (cTIMP017Speaker == null)
            {
                cTIMP017Speaker = new EPATimpProtocol_V3.CTIMP017Speaker();
            }
            return cTIMP017Speaker;
        }

        /// <summary>
        /// Upsert by ID into the live speaker list: the first entry with an equal ID is replaced,
        /// or else the object is appended. The "live" key and its list are created on first use. If
        /// the list already holds duplicate IDs, only the first of them is replaced.
        /// </summary>
        private void SetSpeaker(EPATimpProtocol_V3.CTIMP017Speaker o)
        {
            if (E2RCommon._Speakers.ContainsKey("live"))
            {
                bool foundIt = false;
                for (int j = 0; j < E2RCommon._Speakers["live"].Count; j++)
                {
                    if (E2RCommon._Speakers["live"][j].ID == o.ID)
                    {
                        foundIt = true;
                        E2RCommon._Speakers["live"][j] = o;
                        break;
                    }
                }
                if (!foundIt)
                {
                    E2RCommon._Speakers["live"].Add(o);
                }
            }
            else
            {
                //make it and add it
                E2RCommon._Speakers.Add("live", new List<EPATimpProtocol_V3.CTIMP017Speaker>());
                E2RCommon._Speakers["live"].Add(o);
            }
        }

        /// <summary>
        /// Same find-or-create lookup as GetSpeaker, over
        /// E2RCommon._BeamFormingMicrophones["live"]; a miss returns a new beamforming microphone
        /// whose ID the caller must set.
        /// </summary>
        private EPATimpProtocol_V3.CTIMP013BeamformingMic GetBFMicrophone(decimal eP_EPN)
        {
            EPATimpProtocol_V3.CTIMP013BeamformingMic cTIMP013BeamformingMic = null;
            //try to find it in our structures
            if (E2RCommon._BeamFormingMicrophones.ContainsKey("live"))
            {
                foreach (EPATimpProtocol_V3.CTIMP013BeamformingMic item in E2RCommon._BeamFormingMicrophones["live"])
                {
                    if (item.ID == eP_EPN)
                    {
                        cTIMP013BeamformingMic = item;
                        break;
                    }
                }
            }
            if (cTIMP013BeamformingMic == null)
            {
                cTIMP013BeamformingMic = new EPATimpProtocol_V3.CTIMP013BeamformingMic();
            }
            return cTIMP013BeamformingMic;
        }

        /// <summary>
        /// Upsert into the live beamforming list, matched on ID: replaces the first equal ID,
        /// appends otherwise, and creates the list under "live" if it is absent.
        /// </summary>
        private void SetBFMicrophone(EPATimpProtocol_V3.CTIMP013BeamformingMic o)
        {
            if (E2RCommon._BeamFormingMicrophones.ContainsKey("live"))
            {
                bool foundIt = false;
                for (int j = 0; j < E2RCommon._BeamFormingMicrophones["live"].Count; j++)
                {
                    if (E2RCommon._BeamFormingMicrophones["live"][j].ID == o.ID)
                    {
                        foundIt = true;
                        E2RCommon._BeamFormingMicrophones["live"][j] = o;
                        break;
                    }
                }
                if (!foundIt)
                {
                    E2RCommon._BeamFormingMicrophones["live"].Add(o);
                }
            }
            else
            {
                //make it and add it
                E2RCommon._BeamFormingMicrophones.Add("live", new List<EPATimpProtocol_V3.CTIMP013BeamformingMic>());
                E2RCommon._BeamFormingMicrophones["live"].Add(o);
            }
        }

        /// <summary>
        /// Finds the first basic microphone in E2RCommon._Microphones["live"] whose ID equals the
        /// endpoint number, or returns a new one when there is none.
        /// </summary>
        private EPATimpProtocol_V3.CTIMP013Microphone GetMicrophone(decimal eP_EPN)
        {
            EPATimpProtocol_V3.CTIMP013Microphone cTIMP013Microphone = null;
            //try to find it in our structures
            if (E2RCommon._Microphones.ContainsKey("live"))
            {
                foreach (EPATimpProtocol_V3.CTIMP013Microphone item in E2RCommon._Microphones["live"])
                {
                    if (item.ID == eP_EPN)
                    {
                        cTIMP013Microphone = item;
                        break;
                    }
                }
            }
            if (cTIMP013Microphone == null)
            {
                cTIMP013Microphone = new EPATimpProtocol_V3.CTIMP013Microphone();
            }
            return cTIMP013Microphone;
        }

        /// <summary>
        /// Stores the microphone in the live list by ID, replacing the first match or appending;
        /// the first call with no "live" entry creates it.
        /// </summary>
        private void SetMicrophone(EPATimpProtocol_V3.CTIMP013Microphone o)
        {
            if (E2RCommon._Microphones.ContainsKey("live"))
            {
                bool foundIt = false;
                for (int j = 0; j < E2RCommon._Microphones["live"].Count; j++)
                {
                    if (E2RCommon._Microphones["live"][j].ID == o.ID)
                    {
                        foundIt = true;
                        E2RCommon._Microphones["live"][j] = o;
                        break;
                    }
                }
                if (!foundIt)
                {
                    E2RCommon._Microphones["live"].Add(o);
                }
            }
            else
            {
                //make it and add it
                E2RCommon._Microphones.Add("live", new List<EPATimpProtocol_V3.CTIMP013Microphone>());
                E2RCommon._Microphones["live"].Add(o);
            }
        }

        /// <summary>
        /// Find-or-create for SR microphones in E2RCommon._SRMicrophones["live"], comparing the
        /// uint ID with the decimal endpoint number.
        /// </summary>
        private EPATimpProtocol_V3.CTIMP018SRMicrophone GetSRMicrophone(decimal eP_EPN)
        {
            EPATimpProtocol_V3.CTIMP018SRMicrophone cTIMP018SRMicrophone = null;
            //try to find it in our structures
            if (E2RCommon._SRMicrophones.ContainsKey("live"))
            {
                foreach (EPATimpProtocol_V3.CTIMP018SRMicrophone item in E2RCommon._SRMicrophones["live"])
                {
                    if (item.ID == eP_EPN)
                    {
                        cTIMP018SRMicrophone = item;
                        break;
                    }
                }
            }
            if (cTIMP018SRMicrophone == null)
            {
                cTIMP018SRMicrophone = new EPATimpProtocol_V3.CTIMP018SRMicrophone();
            }
            return cTIMP018SRMicrophone;
        }

        /// <summary>
        /// Replaces the first SR microphone with the same ID, or appends the object, creating the
        /// "live" list when it is missing.
        /// </summary>
        private void SetSRMicrophone(EPATimpProtocol_V3.CTIMP018SRMicrophone o)
        {
            if (E2RCommon._SRMicrophones.ContainsKey("live"))
            {
                bool foundIt = false;
                for (int j = 0; j < E2RCommon._SRMicrophones["live"].Count; j++)
                {
                    if (E2RCommon._SRMicrophones["live"][j].ID == o.ID)
                    {
                        foundIt = true;
                        E2RCommon._SRMicrophones["live"][j] = o;
                        break;
                    }
                }
                if (!foundIt)
                {
                    E2RCommon._SRMicrophones["live"].Add(o);
                }
            }
            else
            {
                //make it and add it
                E2RCommon._SRMicrophones.Add("live", new List<EPATimpProtocol_V3.CTIMP018SRMicrophone>());
                E2RCommon._SRMicrophones["live"].Add(o);
            }
        }

        /// <summary>
        /// Find-or-create for output lines in E2RCommon._Outputs["live"]; a new output is returned
        /// when neither the list nor a matching ID exists.
        /// </summary>
        private EPATimpProtocol_V3.CTIMP013OutputLine GetOutput(decimal eP_EPN)
        {
            EPATimpProtocol_V3.CTIMP013OutputLine cTIMP013OutputLine = null;
            //try to find it in our structures
            if (E2RCommon._Outputs.ContainsKey("live"))
            {
                foreach (EPATimpProtocol_V3.CTIMP013OutputLine item in E2RCommon._Outputs["live"])
                {
                    if (item.ID == eP_EPN)
                    {
                        cTIMP013OutputLine = item;
                        break;
                    }
                }
            }
            if (cTIMP013OutputLine == null)
            {
                cTIMP013OutputLine = new EPATimpProtocol_V3.CTIMP013OutputLine();
            }
            return cTIMP013OutputLine;
        }

        /// <summary>
        /// Upserts the output line by ID into the live output list, creating the list under "live"
        /// on first use.
        /// </summary>
        private void SetOutput(EPATimpProtocol_V3.CTIMP013OutputLine o)
        {
            if (E2RCommon._Outputs.ContainsKey("live"))
            {
                bool foundIt = false;
                for (int j = 0; j < E2RCommon._Outputs["live"].Count; j++)
                {
                    if (E2RCommon._Outputs["live"][j].ID == o.ID)
                    {
                        foundIt = true;
                        E2RCommon._Outputs["live"][j] = o;
                        break;
                    }
                }
                if (!foundIt)
                {
                    E2RCommon._Outputs["live"].Add(o);
                }
            }
            else
            {
                //make it and add it
                E2RCommon._Outputs.Add("live", new List<EPATimpProtocol_V3.CTIMP013OutputLine>());
                E2RCommon._Outputs["live"].Add(o);
            }
        }

        /// <summary>
        /// Find-or-create for virtual references in E2RCommon._VirtualRefs["live"]; ConvertEPLine
        /// sets the ID on a fresh object before writing it back.
        /// </summary>
        private EPATimpProtocol_V3.CTIMP013VirtualReference GetVirtualReference(decimal eP_EPN)
        {
            EPATimpProtocol_V3.CTIMP013VirtualReference vref = null;
            //try to find it in our structures
            if (E2RCommon._VirtualRefs.ContainsKey("live"))
            {
                foreach (EPATimpProtocol_V3.CTIMP013VirtualReference item in E2RCommon._VirtualRefs["live"])
                {
                    if (item.ID == eP_EPN)
                    {
                        vref = item;
                        break;
                    }
                }
            }
            if (vref == null)
            {
                vref = new EPATimpProtocol_V3.CTIMP013VirtualReference();
            }
            return vref;
        }

        /// <summary>
        /// Upserts the virtual reference by ID. Since every type 16 endpoint row reaches this call,
        /// each virtual reference number seen gets an entry, even one with no mapped parameter.
        /// </summary>
        private void SetVirtualReference(EPATimpProtocol_V3.CTIMP013VirtualReference o)
        {
            if (E2RCommon._VirtualRefs.ContainsKey("live"))
            {
                bool foundIt = false;
                for (int j = 0; j < E2RCommon._VirtualRefs["live"].Count; j++)
                {
                    if (E2RCommon._VirtualRefs["live"][j].ID == o.ID)
                    {
                        foundIt = true;
                        E2RCommon._VirtualRefs["live"][j] = o;
                        break;
                    }
                }
                if (!foundIt)
                {
                    E2RCommon._VirtualRefs["live"].Add(o);
                }
            }
            else
            {
                //make it and add it
                E2RCommon._VirtualRefs.Add("live", new List<EPATimpProtocol_V3.CTIMP013VirtualReference>());
                E2RCommon._VirtualRefs["live"].Add(o);
            }
        }

        /// <summary>
        /// Parses one matrix row of at least seven fields: input type and number, output type and
        /// number, then three strings, each paired with a length from AdjustStringLength. Rows
        /// whose output type is 16 are kept in E2RCommon._Crosspoints["live"] and produce no
        /// command. Other rows take the same EPA-to-RoomR path as endpoint rows, with command type
        /// 6. The method returns true whenever it returns.
        /// </summary>
        private bool ConvertMtxLine(RmrProtocol_V10.CVTable vtable, string row, ref List<RmrProtocol_V10.C1Packet.SPacket> commands, ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal = true;
            string[] parts = row.Split(',');
            EPATimpProtocol_V3.CMTXCmd cMTX = new EPATimpProtocol_V3.CMTXCmd();
            cMTX.MTX.MTX_EPTI = MyConvert.ToDecimal(parts[0]);
            cMTX.MTX.MTX_EPNI = MyConvert.ToDecimal(parts[1]);
            cMTX.MTX.MTX_EPTO = MyConvert.ToDecimal(parts[2]);
            cMTX.MTX.MTX_EPNO = MyConvert.ToDecimal(parts[3]);
            cMTX.MTX.MTX_CPE = parts[4];
            cMTX.MTX.MTX_CPEL = _Common.AdjustStringLength(cMTX.MTX.MTX_CPE.Length);
            cMTX.MTX.MTX_CPAT = parts[5];
            cMTX.MTX.MTX_CPATL = _Common.AdjustStringLength(cMTX.MTX.MTX_CPAT.Length);
            cMTX.MTX.MTX_CPAV = parts[6];
            cMTX.MTX.MTX_CPAVL = _Common.AdjustStringLength(cMTX.MTX.MTX_CPAV.Length);
            // Crosspoints are appended with no ID check, so a repeated row is stored twice; the
            // list is created on the first such row.
            if (cMTX.MTX.MTX_EPTO == 16)
            {
                if (!E2RCommon._Crosspoints.ContainsKey("live"))
                {
                    E2RCommon._Crosspoints.Add("live", new List<EPATimpProtocol_V3.CMTX>());
                }
                // What is stored is cMTX.MTX, the parsed field record itself, not a built packet.
                E2RCommon._Crosspoints["live"].Add(cMTX.MTX);
            }
            else
            {
                string s = string.Empty;
                cMTX.GetEPACommandPayload(ref s);
                byte[] epaBytes = (new CommPacketStructure(_Common, Kernel)
                {
                    CommandType = 6u,
                    PacketType = 4u,
                    Status = 1u,
                    PayloadData = s
                }.GetDataStream());
                RmrProtocol_V10.C1Packet.SPacket rcmd;
                bool justMaster;
                // As in ConvertEPLine, only a successful conversion adds a command.
                retVal = CommandConverter.ConvertFromEpa(vtable, epaBytes, out rcmd, out justMaster);
                if (retVal)
                {
                    commands.Add(rcmd);
                }
                else
                {
                    // A failed matrix conversion adds nothing and is not reported to the caller as
                    // a failure.
                    retVal = true; 
                }
            }
            return retVal;
        }

        /// <summary>
        /// Converts a three-field stack row (block, parameter, value) into an EPA packet with
        /// command type 24, then into one RoomR command. Unlike the endpoint and matrix converters,
        /// it can return false. That happens only when conversion fails and justMaster is false,
        /// after an Error-level message that names the row.
        /// </summary>
        private bool ConvertStackLine(RmrProtocol_V10.CVTable vtable, string row, ref List<RmrProtocol_V10.C1Packet.SPacket> commands, ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal = true;
            string[] parts = row.Split(',');
            EPATimpProtocol_V3.CSTACKCmd Stack = new EPATimpProtocol_V3.CSTACKCmd();
            Stack.STACK.STACK_BN = MyConvert.ToDecimal(parts[0]);
            Stack.STACK.STACK_PN = MyConvert.ToDecimal(parts[1]);
            Stack.STACK.STACK_PV = parts[2];
            Stack.STACK.STACK_PVL = _Common.AdjustStringLength(Stack.STACK.STACK_PV.Length);
            string s = string.Empty;
            Stack.GetEPACommandPayload(ref s);
            byte[] epaBytes = (new CommPacketStructure(_Common, Kernel)
            {
                CommandType = 24u,
                PacketType = 4u,
                Status = 1u,
                PayloadData = s
            }.GetDataStream());
            RmrProtocol_V10.C1Packet.SPacket rcmd;
            bool justMaster;
            retVal = CommandConverter.ConvertFromEpa(vtable, epaBytes, out rcmd, out justMaster);
            if (retVal)
            {
                commands.Add(rcmd);
            }
            else if (justMaster)
            {
                // A failure flagged with justMaster counts as success, with no command added.
                retVal = true;
            }
            else
            {
                _Common.ThrowNotImplementedException("ConvertStackLine", string.Format("Converting stack line {0} failed.", row), Slf.LogLevel.Error);
            }
            return retVal;
        }

        /// <summary>
        /// Fills one box device from a row whose fields line up by position with the header's
        /// column names, so the row needs at least as many fields as the header. Known columns set
        /// the model type, serial number, link order, object ID and name. An unknown column or
        /// unknown model produces an Error-level message, but the method still returns true.
        /// </summary>
        private bool ConvertVBoxLine(string header, string row, ref RmrProtocol_V10.CVTableDevice device, ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal = true;
            string[] parts = row.Split(',');
            string[] headerParts = header.Split(',');
            for (int i = 0; i < headerParts.Length; i++)
            {
                string key = headerParts[i];
                //need to try mapping EPA strings to box model numbers
                switch (key)
                {
                    case "BOX MODEL":
                    case "MODEL":
                        key = parts[i];
                        // Each model string maps to a device type written to both DeviceType and
                        // IDNode.Type. Several models share a type: TIMP-001, TIMP-005 and
                        // TIMP-014 all give 60008, and TIMP-003, TIMP-004 and TIMP-012 all give
                        // 60003.
                        switch (key)
                        {
                            case "TIMP-001": //TIMP_BOX_OCTOPUS;
                                device.DeviceType = 60008;
                                device.IDNode.Type = 60008u;
                                break;
                            case "TIMP-002": //TIMP_BOX_PAD;
                                device.DeviceType = 60009;
                                device.IDNode.Type = 60009u;
                                break;
                            case "TIMP-003": //TIMP_BOX_TELICO;
                                device.DeviceType = 60003;
                                device.IDNode.Type = 60003u;
                                break;
                            case "TIMP-004": //TIMP_BOX_TELECO;
                                device.DeviceType = 60003;
                                device.IDNode.Type = 60003u;
                                break;
                            case "TIMP-005": //TIMP_BOX_OCTOPUS + EX2;
                                device.DeviceType = 60008;
                                device.IDNode.Type = 60008u;
                                break;
                            case "TIMP-006": //TIMP_BOX_PAD + EX2;
                                device.DeviceType = 60009;
                                device.IDNode.Type = 60009u;
                                break;
                            case "TIMP-010": //TIMP_BOX_OCTOPUS_SC;
                                device.DeviceType = 60005;
                                device.IDNode.Type = 60005u;
                                break;
                            case "TIMP-011": //TIMP_BOX_PAD_SC;
                                device.DeviceType = 60006;
                                device.IDNode.Type = 60006u;
                                break;
                            case "TIMP-012": //TIMP_BOX_LITE;
                                device.DeviceType = 60003;
                                device.IDNode.Type = 60003u;
                                break;
                            case "TIMP-013": //TIMP_BOX_LITE_SC;
                                device.DeviceType = 60007;
                                device.IDNode.Type = 60007u;
                                break;
                            case "TIMP-014": //TIMP_BOX_TUT_ORGGANA;
                                device.DeviceType = 60008;
                                device.IDNode.Type = 60008u;
                                break;
                            case "TIMP-015": //TIMP_BOX_TUT_MECH;
                                device.DeviceType = 60009;
                                device.IDNode.Type = 60009u;
                                break;                                
                            case "TIMP-021": //TIMP_BOX_TWR;
                                device.DeviceType = 60015;
                                device.IDNode.Type = 60015u;
                                break;
                            case "TIMP-016": //TIMP_BOX_LITE_LGC
                                device.DeviceType = 60010;
                                device.IDNode.Type = 60010u;
                                break;
                            case "TIMP-017"://TIMP_BOX_VB1 
                                device.DeviceType = 60011;
                                device.IDNode.Type = 60011u;
                                break;
                            case "TIMP-018":  //TIMP_BOX_VB4 
                                device.DeviceType = 60012;
                                device.IDNode.Type = 60012u;
                                break;
                            case "TIMP-019":  //TIMP_BOX_BTS;
                                device.DeviceType = 60013;
                                device.IDNode.Type = 60013u;
                                break;
                            case "TIMP-020":  //TIMP_BOX_IMMBOX;
                                device.DeviceType = 60014;
                                device.IDNode.Type = 60014u;
                                break;
                          
                            default:
                                // An unknown model leaves DeviceType and IDNode.Type at whatever
                                // values the device already held.
                                E2RCommon.ThrowNotImplementedException("ConvertVBoxLine", E2RCommon.MyFormat("Box model {0} not implemented", parts[i]), Slf.LogLevel.Error);
                                break;
                        }
                        break;
                    case "BOX SERIAL No":
                    case "SERIAL No":
                        device.SerialNumber = parts[i];
                        break;
                    case "GLINK ORDER":
                        byte temp;
                        // A value that does not parse as a byte in 0 to 255, such as an empty
                        // field or 256, sets the order to 255, the same as a literal 255.
                        if (System.Byte.TryParse(parts[i], out temp))
                        {
                            device.GLinkOrder = temp;
                        }
                        else
                        {
                            device.GLinkOrder = 255;
                        }
                        break;
                    case "BOX DID":
                    case "DID":
                        // DIDs of 1000 or more are shifted down by 1000, so 1005 becomes ObjectID
                        // 5, while 999 stays 999.
                        uint did = MyConvert.ToUInt32(parts[i]);
                        if (did >= 1000)
                        {
                            did = did - 1000;
                        }
                        device.IDNode.ObjectID = did;
                        break;
                    case "BOX LABEL":
                    case "LABEL":
                        device.Name = parts[i];
                        break;
                    default:
                        E2RCommon.ThrowNotImplementedException("ConvertVBoxLine", E2RCommon.MyFormat("header {0} not implemented", headerParts[i]), Slf.LogLevel.Error);
                        break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Fills a Plink record column by column like ConvertVBoxLine, after a Debug-level message
        /// with the raw row. A field that fails to parse leaves the record's existing value, and
        /// the Type column is matched but sets nothing. The method returns true whenever it
        /// returns.
        /// </summary>
        private bool ConvertPlinkLine(string header, string row, ref RmrProtocol_V10.CVTablePlink device, ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal = true;
            string[] parts = row.Split(',');
            string[] headerParts = header.Split(',');
            E2RCommon.ThrowNotImplementedException("ConvertPlinkLine", string.Format("Converting line {0}",row), Slf.LogLevel.Debug);
            for (int i = 0; i < headerParts.Length; i++)
            {
                string key = headerParts[i];
                switch (key)
                {
                    case "Type":
                        break;
                    case "SerialNo":
                        device.SerialNumber = parts[i];
                        break;
                    case "PlinkOrder":
                        byte pl;
                        if (byte.TryParse(parts[i], out pl))
                        {
                            device.PLinkOrder = pl;
                        }
                        break;
                    case "EPT":
                        decimal temp = decimal.MinusOne;
                        if (decimal.TryParse(parts[i], out temp))
                        {
                            // The endpoint type is mapped through E2RCommon.GetObjectFromEPA with
                            // zero as the second argument, and only the first item of the returned
                            // pair becomes device.Type.
                            Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType> objectFromEPA = E2RCommon.GetObjectFromEPA(temp, decimal.Zero);
                            device.Type = (uint)objectFromEPA.Item1;
                        }
                        break;
                    case "EPN":
                        uint epn = uint.MinValue;
                        // An EPN that is negative, too large for uint or not numeric leaves
                        // device.ID unchanged.
                        if (uint.TryParse(parts[i], out epn))
                        {
                            device.ID = epn; ;
                        }
                        break;
                    case "BoxName":
                        device.Name = parts[i];
                        break;
                    default:
                        E2RCommon.ThrowNotImplementedException("ConvertPlinkLine", E2RCommon.MyFormat("header {0} not implemented", headerParts[i]), Slf.LogLevel.Error);
                        break;
                }
            }

            return retVal;
        }

        
        /// <summary>
        /// Reads a row of channel, value and value string, and emits one set-value command for each
        /// VoIP device in the vtable that has a location for that channel. Devices whose location
        /// lookup returns null are skipped, so a vtable with no VoIP devices adds nothing. The
        /// method returns true whenever it returns.
        /// </summary>
        private bool ConvertVoipLine(RmrProtocol_V10.CVTable vtable, string row, ref List<RmrProtocol_V10.C1Packet.SPacket> commands, ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal = true;
            string[] parts = row.Split(',');
            ushort chan = MyConvert.ToUInt16(parts[0]);
            decimal vaule = MyConvert.ToDecimal(parts[1]);
            foreach (RmrProtocol_V10.CVTableDevice device in vtable.VTableDevice)
            {
                if(IsVoipDevice(device.DeviceType))
                {
                    RmrProtocol_V10.CSetValue fader = new RmrProtocol_V10.CSetValue();
                    // The location is looked up from the device's object ID, the fixed numbers 69,
                    // 1 and 0, and the row's channel.
                    fader.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, device.IDNode.ObjectID, (ushort)69, (ushort)1,
                        (decimal)chan, (ushort)0);
                    if (fader.LocationID != null) 
                    {
                        bool wasDefault;
                        // The property ID comes from 69, the channel and the row's second field;
                        // it then decides the property type used to encode the value.
                        fader.PropertyID = E2RCommon.GetRoomrPropertyIdFromEPA(
                            69m,
                            (decimal)chan,
                            vaule,
                            out wasDefault);
                        fader.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(fader.PropertyID);
                        fader.SuccessStatus = true;
                        // The third field is encoded according to that property type, and the byte
                        // count is stored alongside the bytes.
                        byte[] buf = E2RCommon.GetValueArrayFromString(parts[2], fader.PropertyTypeID);
                        fader.ValueArrayLength = (uint)buf.Length;
                        fader.ValueArray = buf;
                        // GetPacketData turns the filled set-value object into the packet that is
                        // appended to the caller's list.
                        commands.Add(fader.GetPacketData());
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Runs the per-object parse steps for every audio configuration of one subroom. Before
        /// that, it makes sure a divider-state table exists for each configuration name.
        /// </summary>
        private bool ParseAudioConfigurations(RmrProtocol_V10.CPhysicalRoom room, string subroomName, uint subroomID, bool isAtomicSubroom, RmrProtocol_V10.CAudioConfiguration[] configs, RmrProtocol_V10.CVTable vtable, uint roomNumber, ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal = true;
            foreach (RmrProtocol_V10.CAudioConfiguration configuration in configs) 
            {
                // Divider state is keyed by configuration name alone. The first subroom to use a
                // name fixes that entry's room number, subroom name and divider states, and later
                // calls with the same name reuse it unchanged.
                if (!_RoomDividerState.ContainsKey(configuration.Name))
                {
                    sRoomDivStateTable dstate = new sRoomDivStateTable(roomNumber, subroomName, configuration.Name);
                    dstate.DividerStates = GetDividerStates(room,subroomID,isAtomicSubroom);
                    _RoomDividerState.Add(configuration.Name, dstate);
                }
                // Every parse call runs and its result is combined into retVal, so any failed call
                // in any configuration makes the result false. An empty configs array returns true.
                retVal &= ParseBasicMicrophones(subroomName, configuration.Name, configuration.BasicMicrophones, ref error);
                retVal &= ParseBeamFormingMicrophones(subroomName, configuration.Name, configuration.BeamFormingMicrophones, ref error);
                retVal &= ParseCrosspoints(room, subroomName, configuration.Name, configuration.Crosspoints, ref error);
                retVal &= ParseCustomEvents(subroomName, configuration.Name, configuration.ConvergeMatrixEvents, vtable, ref error);
                retVal &= ParseDanteInput(subroomName, configuration.Name, configuration.DanteInput, ref error);
                retVal &= ParseDanteOutput(subroomName, configuration.Name, configuration.DanteOutput, ref error);
                retVal &= ParseEventActions(subroomName, configuration.Name, configuration.EventActions, ref error);
                retVal &= ParseFaders(subroomName, configuration.Name, configuration.Faders, ref error);
                retVal &= ParseMicrophones(subroomName, configuration.Name, configuration.Microphones, ref error);
                retVal &= ParseStandardMicrophones(subroomName, configuration.Name, configuration.StandardMicrophone, ref error);
                retVal &= ParseGatingGroupPropsObjs(subroomName, configuration.Name, configuration.GatingGroupPropsObjs, ref error);
                retVal &= ParseInputs(subroomName, configuration.Name, configuration.Inputs, ref error);
                retVal &= ParseOutputGRs(subroomName, configuration.Name, configuration.OutputGRs, ref error);
                retVal &= ParseOutputs(subroomName, configuration.Name, configuration.Outputs, ref error);
                retVal &= ParseSpeakerOutputs(subroomName, configuration.Name, configuration.SpeakerOutput, ref error);
                retVal &= ParseProcBlocks(subroomName, configuration.Name, configuration.ProcBlocks, ref error);
                retVal &= ParseTelcoReceives(subroomName, configuration.Name, configuration.TelcoReceives, ref error);
                retVal &= ParseTelcoTransmits(subroomName, configuration.Name, configuration.TelcoTransmits, ref error);
                retVal &= ParseUsbReceives(subroomName, configuration.Name, configuration.UsbReceives, ref error);
                retVal &= ParseUsbTransmits(subroomName, configuration.Name, configuration.UsbTransmits, ref error);
                retVal &= ParseVoipReceives(subroomName, configuration.Name, configuration.VoipReceives, ref error);
                retVal &= ParseVoipTransmits(subroomName, configuration.Name, configuration.VoipTransmits, ref error);
                retVal &= ParseOutputRefProps(subroomName, configuration.Name, configuration.OutputRefPropsArray, ref error);
                retVal &= ParseOutputRefCustomProps(subroomName, configuration.Name, configuration.OutputRefCustomPropsArray, ref error);
            }
            return retVal;
        }
    }
}

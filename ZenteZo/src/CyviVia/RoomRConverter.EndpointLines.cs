/*
 * Turns comma-separated rows into either direct updates of in-memory state or IRCommand objects
 * that are appended to the caller's list. Network rows write link and address settings onto a
 * device found by name in VTable. Some ConvertEPLine rows are stored straight into E2RCommon's
 * "live" lists, and so are ConvertMtxLine rows whose MTX_EPTO is 16. This storing goes through
 * paired Get/Set helpers: each Get finds an item by ID or makes a new one, and each Set replaces
 * or appends it. Every other EP, matrix and stack row is encoded as a payload, wrapped in a
 * CommPacketStructure and passed to CommandConverter.ConvertFromEpa, and each successful result is
 * added to commands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenteZo;
using RmrProtocol_V10;

namespace CyviVia
{
    internal partial class RoomRConverter
    {
        /// <summary>
        /// Copies one row of network settings onto the matching device, using the header row to
        /// learn which column holds which setting. A short row, an unknown device name or an
        /// unknown first column all return true with nothing changed, so a caller looping over rows
        /// keeps going.
        /// </summary>
        private bool ConvertNetworkLine( string devName, string header, string row )
        {
            var retVal = true;

            // Checked first because without VTable no device can be looked up; this is the only
            // path in the method that returns false.
            if (VTable == null)
            {
                // No virtual table to deal with..
                return false;
            }

            // Both are split without dropping empty entries, so that cell x of the row lines up
            // with column x of the header.
            var hdr = header.Split(',');
            var field = row.Split(',');

            // Only non-empty cells count toward the minimum of six. For example,
            // "ETHERNET,1,a,b,c,," has five non-empty cells, so the method returns true with no
            // change.
            if (row.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Length < 6)
                return true;

            // Names are compared with ==, so the match is exact and case-sensitive; if several
            // devices share the name, the first one is used.
            var vdev = (from x in VTable.VTableDevice where x.Name == devName select x).FirstOrDefault();
            if (vdev == null)
                return true;

            CEthernetValues lan = null;
            // The first cell picks which of the device's four interface value sets receives the
            // row. Any other text leaves lan null, and the row is then ignored while the method
            // still returns true.
            switch (field[0])
            {
                case "ETHERNET":
                    lan = vdev.LanEthernetValues;
                    break;
                case "VOIP":
                    lan = vdev.VoipEthernetValues;
                    break;
                case "USB":
                    lan = vdev.UsbEthernetValues;
                    break;
                case "VLAN":
                    lan =  vdev.VLanEthernetValues;
                    break;
            }

            if (lan != null)
            {
                // Starts at 1 because cell 0 holds the interface kind rather than a setting.
                for (var x = 1; x < field.Length; x++)
                {
                    // An empty cell leaves the stored value as it is instead of blanking it.
                    if (field[x].Length == 0)
                        continue;

                    // The header text picks the target property; columns with names not listed
                    // below are skipped.
                    switch (hdr[x])
                    {
                        case "LINK_STATUS":
                            // Only the link status is converted to a number; every other column is
                            // stored as the raw text of the cell.
                            lan.LinkStatus = MyConvert.ToUInt16(field[x]);
                            break;
                        case "MAC":
                            lan.MacAddress = field[x];
                            break;
                        case "IP":
                            lan.IPAddress = field[x];
                            break;
                        case "SUBNET_MASK":
                            lan.SubnetMask = field[x];
                            break;
                        case "GATEWAY_IP":
                            lan.Gateway = field[x];
                            break;
                        case "DNS_IP":
                            lan.DNSAddress1 = field[x];
                            break;
                        case "ALT_DNS_IP":
                            lan.DNSAddress2 = field[x];
                            break;
                    }
                }
            }

            // retVal is never changed after it is set, so every row that gets this far yields
            // true.
            return retVal;
        }

        /// <summary>
        /// Parses a row whose first five fields fill EP_EPT, EP_EPN, EP_BN and EP_PN as numbers and
        /// EP_PV as text; any fields after the fifth are ignored. Rows with EP_EPT 16, and a few
        /// fixed EP_EPT/EP_BN/EP_PN combinations, are written straight into E2RCommon's live lists.
        /// All other rows become an IRCommand. Every path that returns gives true, including a
        /// failed conversion.
        /// </summary>
        private bool ConvertEPLine(string row, ref List<IRCommand> commands )
        {
            var retVal = true;

            var line = row.Split(',');

            CEPCmd cep = new CEPCmd();
            cep.EP.EP_EPT = MyConvert.ToDecimal(line[0]);
            cep.EP.EP_EPN = MyConvert.ToDecimal(line[1]);
            cep.EP.EP_BN = MyConvert.ToDecimal(line[2]);
            cep.EP.EP_PN = MyConvert.ToDecimal(line[3]);
            cep.EP.EP_PV = line[4];
            // The length is taken from the value text. For a value of "12", AdjustStringLength
            // receives 2.
            cep.EP.EP_PVL = E2RCommon.AdjustStringLength((decimal)cep.EP.EP_PV.Length);
            
            // Rows with EP_EPT 16 are handled entirely here and never reach CommandConverter. For
            // example, "16,2,2,1,4" sets MIRROR_OUTPUT of reference 2 to 4. By contrast,
            // "16,2,3,1,4" matches no inner case, but reference 2 is still stored by
            // SetVirtualReference, created with default values if it was absent.
            if (cep.EP.EP_EPT == 16)
            {
                // The ID must be assigned before SetVirtualReference, because that method matches
                // on ID to decide whether to replace an entry or append a new one.
                var vref = GetVirtualReference(cep.EP.EP_EPN);
                vref.ID = MyConvert.ToUInt32(cep.EP.EP_EPN);

                // Only EP_BN 2 with EP_PN 1 or 2, and EP_BN 3 with EP_PN 2, change a field; any
                // other pair just re-stores the reference unchanged.
                switch (MyConvert.ToUInt32(cep.EP.EP_BN))
                {
                    case 2:
                        switch (MyConvert.ToUInt16(cep.EP.EP_PN))
                        {
                            case 1:
                                vref.TIMP013Virtual_ReferenceMIRROR.MIRROR_OUTPUT = MyConvert.ToUInt16(cep.EP.EP_PV);
                                break;

                            case 2:
                                vref.TIMP013Virtual_ReferenceMIRROR.MIRROR_SPEAKER = MyConvert.ToUInt16(cep.EP.EP_PV);
                                break;
                        }

                        break;

                    case 3:
                        if (MyConvert.ToUInt16(cep.EP.EP_PN) == 2)
                        {
                            vref.TIMP013Virtual_ReferenceEBUSS.TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(cep.EP.EP_PV);
                        }

                        break;
                }

                SetVirtualReference(vref);
            }
            else if (cep.EP.EP_EPT == 1 && cep.EP.EP_BN == 11 && cep.EP.EP_PN == 1)
            {
                // EP_EPT 1 with EP_BN 11 and EP_PN 1 stores the microphone's EBUSS channel. A
                // value other than "0" is reported through ThrowNotImplementedException at Debug
                // level; if that call returns, the value is still stored below.
                if (cep.EP.EP_PV != "0")
                    E2RCommon.ThrowNotImplementedException("ConvertEPLine", string.Format( "reference on mic {0} is {1}", cep.EP.EP_EPN, cep.EP.EP_PV ), Slf.LogLevel.Debug);

                // Same order as the other branches: get or create, set the ID, set the field, then
                // store.
                var mic = GetMicrophone(cep.EP.EP_EPN);
                mic.ID = MyConvert.ToUInt32(cep.EP.EP_EPN);
                mic.TIMP013MicrophoneEBUSS.EBUSS_CHAN = MyConvert.ToUInt16(cep.EP.EP_PV);
                SetMicrophone(mic);
            }
            else if (cep.EP.EP_EPT == 24 && cep.EP.EP_BN == 11 && cep.EP.EP_PN == 1)
            {
                // Uses the same EP_BN/EP_PN pair as the EP_EPT 1 case, but writes to the SR
                // microphone list.
                if (cep.EP.EP_PV != "0")
                    E2RCommon.ThrowNotImplementedException("ConvertEPLine", string.Format("reference on sr mic {0} is {1}", cep.EP.EP_EPN, cep.EP.EP_PV), Slf.LogLevel.Debug);

                var srmic = GetSRMicrophone(cep.EP.EP_EPN);
                srmic.ID = MyConvert.ToUInt32(cep.EP.EP_EPN);
                srmic.TIMP018SRMicrophoneEBUSS.TIMP018SRMicrophoneEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(cep.EP.EP_PV);
                SetSRMicrophone(srmic);
            }
            else if (cep.EP.EP_EPT == 13 && cep.EP.EP_BN == 15 && cep.EP.EP_PN == 1)
            {
                // For EP_EPT 13 the channel is found under EP_BN 15 rather than 11.
                if (cep.EP.EP_PV != "0")
                    E2RCommon.ThrowNotImplementedException("ConvertEPLine", string.Format("reference on bf mic {0} is {1}", cep.EP.EP_EPN, cep.EP.EP_PV), Slf.LogLevel.Debug);

                var bf = GetBFMicrophone(cep.EP.EP_EPN);
                bf.ID = MyConvert.ToUInt32(cep.EP.EP_EPN);
                bf.TIMP013Beamforming_MicEBUSS.TIMP013Beamforming_MicEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(cep.EP.EP_PV);
                SetBFMicrophone(bf);
            }
            else if (cep.EP.EP_EPT == 7 && cep.EP.EP_BN == 10 && cep.EP.EP_PN == 2)
            {
                // EP_EPT 7 and 8, and 40 and 41 below, use EP_BN 10 with EP_PN 2. They write a
                // reference-channel field rather than a channel field.
                if (cep.EP.EP_PV != "0")
                    E2RCommon.ThrowNotImplementedException("ConvertEPLine", string.Format("reference on output {0} is {1}", cep.EP.EP_EPN, cep.EP.EP_PV), Slf.LogLevel.Debug);

                var output = GetOutput(cep.EP.EP_EPN);
                output.ID = MyConvert.ToUInt32(cep.EP.EP_EPN);
                output.TIMP013Output_LineEBUSS.EBUSS_REF_CHAN = MyConvert.ToUInt16(cep.EP.EP_PV);
                SetOutput(output);
            }
            else if (cep.EP.EP_EPT == 8 && cep.EP.EP_BN == 10 && cep.EP.EP_PN == 2)
            {
                // Same handling as EP_EPT 7, but stored in the speaker list.
                if (cep.EP.EP_PV != "0")
                    E2RCommon.ThrowNotImplementedException("ConvertEPLine", string.Format("reference on speaker {0} is {1}", cep.EP.EP_EPN, cep.EP.EP_PV), Slf.LogLevel.Debug);

                var speaker = GetSpeaker(cep.EP.EP_EPN);
                speaker.ID = MyConvert.ToUInt32(cep.EP.EP_EPN);
                speaker.TIMP017SpeakerEBUSS.TIMP017SpeakerEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(cep.EP.EP_PV);
                SetSpeaker(speaker);
            }
            else if (cep.EP.EP_EPT == 38 && cep.EP.EP_BN == 11 && cep.EP.EP_PN == 1)
            {
                // Matches the EP_EPT 1 case field for field, but uses the huddle microphone list.
                if (cep.EP.EP_PV != "0")
                    E2RCommon.ThrowNotImplementedException("ConvertEPLine", string.Format("reference on huddle mic {0} is {1}", cep.EP.EP_EPN, cep.EP.EP_PV), Slf.LogLevel.Debug);

                var mic = GetHMicrophone( cep.EP.EP_EPN);
                mic.ID = MyConvert.ToUInt32(cep.EP.EP_EPN);
                mic.HUD001HMicrophoneEBUSS.HUD001HMicrophoneEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(cep.EP.EP_PV);
                SetHMicrophone(mic);
            }
            else if (cep.EP.EP_EPT == 40 && cep.EP.EP_BN == 10 && cep.EP.EP_PN == 2)
            {
                // Huddle counterpart of the EP_EPT 7 branch.
                if (cep.EP.EP_PV != "0")
                    E2RCommon.ThrowNotImplementedException("ConvertEPLine", string.Format("reference on huddle output {0} is {1}", cep.EP.EP_EPN, cep.EP.EP_PV), Slf.LogLevel.Debug);

                var output = GetHOutput(cep.EP.EP_EPN);
                output.ID = MyConvert.ToUInt32(cep.EP.EP_EPN);
                output.HUD001HOutput_LineEBUSS.HUD001HOutput_LineEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(cep.EP.EP_PV);
                SetHOutput(output);
            }
            else if (cep.EP.EP_EPT == 41 && cep.EP.EP_BN == 10 && cep.EP.EP_PN == 2)
            {
                // Huddle counterpart of the EP_EPT 8 branch.
                if (cep.EP.EP_PV != "0")
                    E2RCommon.ThrowNotImplementedException("ConvertEPLine", string.Format("reference on huddle speaker {0} is {1}", cep.EP.EP_EPN, cep.EP.EP_PV), Slf.LogLevel.Debug);

                var speaker = GetHSpeaker(cep.EP.EP_EPN);
                speaker.ID = MyConvert.ToUInt32(cep.EP.EP_EPN);
                speaker.HUD001HSpeakerEBUSS.HUD001HSpeakerEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(cep.EP.EP_PV);
                SetHSpeaker(speaker);
            }
            else
            {
                // Reached by every other combination, including other EP_BN/EP_PN values for the
                // EP_EPT values listed above. GetEPACommandPayload fills sFullCommand from the
                // parsed fields.
                var sFullCommand = string.Empty;
                cep.GetEPACommandPayload(ref sFullCommand);

                // CommandType is 1 here, 6 for matrix rows and 24 for stack rows; PacketType and
                // Status are the same in all three methods.
                var comPacket = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 1u,
                    PacketType = 4u,
                    Status = 1u,
                    PayloadData = sFullCommand
                };

                var dataStream = comPacket.GetDataStream();

                IRCommand command;
                bool retry;

                // The assignment keeps the conversion result. A failure is turned back into true,
                // so one row that cannot be converted does not fail the caller; retry is not
                // examined here.
                if (retVal = CommandConverter.ConvertFromEpa(VTable, dataStream, out command, out retry))
                {
                    commands.Add(command);
                }
                else
                {
                    retVal = true;
                }
                // Disposed only after the data stream has been produced and converted.
                comPacket.Dispose();
            }

            return retVal;
        }

        /// <summary>
        /// Returns the speaker in the "live" list whose ID equals eP_EPN. If none is found, or the
        /// list does not exist, it returns a new speaker that is not stored anywhere until
        /// SetSpeaker is called. Every other Get helper below uses the same find-or-create rule on
        /// its own list.
        /// </summary>
        private CTIMP017Speaker GetSpeaker( decimal eP_EPN )
        {
            CTIMP017Speaker retVal = null;

            if (E2RCommon._Speakers.ContainsKey("live"))
            {
                foreach (var pSpeaker in E2RCommon._Speakers["live"])
                {
                    if (pSpeaker.ID == eP_EPN)
                    {
                        retVal = pSpeaker;
                        break;
                    }
                }
            }

            if (retVal == null)
                retVal = new CTIMP017Speaker();

            return retVal;
        }

        /// <summary>
        /// Replaces the first live entry with the same ID, or appends the speaker if no ID matches,
        /// and creates the "live" list on first use. Because matching is by ID, callers set the ID
        /// before calling. The other Set helpers below follow the same rule.
        /// </summary>
        private void SetSpeaker(CTIMP017Speaker pSpeaker)
        {
            if (E2RCommon._Speakers.ContainsKey("live"))
            {
                bool found = false;
                for (int i = 0; i < E2RCommon._Speakers["live"].Count; i++)
                {
                    if (E2RCommon._Speakers["live"][i].ID == pSpeaker.ID)
                    {
                        found = true;
                        E2RCommon._Speakers["live"][i] = pSpeaker;
                        break;
                    }
                }
                if (!found)
                {
                    E2RCommon._Speakers["live"].Add(pSpeaker);
                }
            }
            else
            {
                // The key is known to be absent in this branch, so Add cannot throw for a
                // duplicate key.
                E2RCommon._Speakers.Add("live", new List<CTIMP017Speaker>());
                E2RCommon._Speakers["live"].Add(pSpeaker);
            }
        }

        /// <summary>
        /// Find-or-create over the live huddle speaker list; a new item is returned unstored.
        /// </summary>
        private CHUD001HSpeaker GetHSpeaker(decimal eP_EPN)
        {
            CHUD001HSpeaker retVal = null;

            if (E2RCommon._HuddleSpeakers.ContainsKey("live"))
            {
                foreach (var pSpeaker in E2RCommon._HuddleSpeakers["live"])
                {
                    if (pSpeaker.ID == eP_EPN)
                    {
                        retVal = pSpeaker;
                        break;
                    }
                }
            }

            if (retVal == null)
                retVal = new CHUD001HSpeaker();

            return retVal;
        }

        /// <summary>
        /// Replace-by-ID or append for huddle speakers, creating the list if it is missing.
        /// </summary>
        private void SetHSpeaker(CHUD001HSpeaker pHSpeaker)
        {
            if (E2RCommon._HuddleSpeakers.ContainsKey("live"))
            {
                bool found = false;
                for (int i = 0; i < E2RCommon._HuddleSpeakers["live"].Count; i++)
                {
                    if (E2RCommon._HuddleSpeakers["live"][i].ID == pHSpeaker.ID)
                    {
                        found = true;
                        E2RCommon._HuddleSpeakers["live"][i] = pHSpeaker;
                        break;
                    }
                }
                if (!found)
                {
                    E2RCommon._HuddleSpeakers["live"].Add(pHSpeaker);
                }
            }
            else
            {
                E2RCommon._HuddleSpeakers.Add("live", new List<CHUD001HSpeaker>());
                E2RCommon._HuddleSpeakers["live"].Add(pHSpeaker);
            }
        }

        /// <summary>
        /// Find-or-create over the live beamforming microphone list, keyed by ID.
        /// </summary>
        private CTIMP013Beamforming_Mic GetBFMicrophone(decimal eP_EPN)
        {
            CTIMP013Beamforming_Mic retVal = null;

            if (E2RCommon._BeamFormingMicrophones.ContainsKey("live"))
            {
                foreach (var pMicrophone in E2RCommon._BeamFormingMicrophones["live"])
                {
                    if (pMicrophone.ID == eP_EPN)
                    {
                        retVal = pMicrophone;
                        break;
                    }
                }
            }

            if (retVal == null)
                retVal = new CTIMP013Beamforming_Mic();

            return retVal;
        }

        /// <summary>
        /// Stores a beamforming microphone by replacing the first entry with the same ID, or
        /// appending it.
        /// </summary>
        private void SetBFMicrophone(CTIMP013Beamforming_Mic pMicrophone)
        {
            if (E2RCommon._BeamFormingMicrophones.ContainsKey("live"))
            {
                bool found = false;
                for (int i = 0; i < E2RCommon._BeamFormingMicrophones["live"].Count; i++)
                {
                    if (E2RCommon._BeamFormingMicrophones["live"][i].ID == pMicrophone.ID)
                    {
                        found = true;
                        E2RCommon._BeamFormingMicrophones["live"][i] = pMicrophone;
                        break;
                    }
                }
                if (!found)
                {
                    E2RCommon._BeamFormingMicrophones["live"].Add(pMicrophone);
                }
            }
            else
            {
                E2RCommon._BeamFormingMicrophones.Add("live", new List<CTIMP013Beamforming_Mic>());
                E2RCommon._BeamFormingMicrophones["live"].Add(pMicrophone);
            }
        }

        /// <summary>
        /// Find-or-create over the live microphone list; a fresh microphone is not added here.
        /// </summary>
        private CTIMP013Microphone GetMicrophone(decimal eP_EPN)
        {
            CTIMP013Microphone retVal = null;

            if (E2RCommon._Microphones.ContainsKey("live"))
            {
                foreach (var pMicrophone in E2RCommon._Microphones["live"])
                {
                    if (pMicrophone.ID == eP_EPN)
                    {
                        retVal = pMicrophone;
                        break;
                    }
                }
            }

            if (retVal == null)
                retVal = new CTIMP013Microphone();

            return retVal;
        }

        /// <summary>
        /// Replace-by-ID or append for microphones; the ID set by ConvertEPLine decides which
        /// happens.
        /// </summary>
        private void SetMicrophone(CTIMP013Microphone pMicrophone)
        {
            if (E2RCommon._Microphones.ContainsKey("live"))
            {
                bool found = false;
                for (int i = 0; i < E2RCommon._Microphones["live"].Count; i++)
                {
                    if (E2RCommon._Microphones["live"][i].ID == pMicrophone.ID)
                    {
                        found = true;
                        E2RCommon._Microphones["live"][i] = pMicrophone;
                        break;
                    }
                }
                if (!found)
                {
                    E2RCommon._Microphones["live"].Add(pMicrophone);
                }
            }
            else
            {
                E2RCommon._Microphones.Add("live", new List<CTIMP013Microphone>());
                E2RCommon._Microphones["live"].Add(pMicrophone);
            }
        }

        /// <summary>
        /// Find-or-create over the live huddle microphone list.
        /// </summary>
        private CHUD001HMicrophone GetHMicrophone(decimal eP_EPN)
        {
            CHUD001HMicrophone retVal = null;

            if (E2RCommon._HuddleMics.ContainsKey("live"))
            {
                foreach (var pMicrophone in E2RCommon._HuddleMics["live"])
                {
                    if (pMicrophone.ID == eP_EPN)
                    {
                        retVal = pMicrophone;
                        break;
                    }
                }
            }

            if (retVal == null)
                retVal = new CHUD001HMicrophone();

            return retVal;
        }

        /// <summary>
        /// Replace-by-ID or append for huddle microphones, creating the list if it is missing.
        /// </summary>
        private void SetHMicrophone(CHUD001HMicrophone pMicrophone)
        {
            if (E2RCommon._HuddleMics.ContainsKey("live"))
            {
                bool found = false;
                for (int i = 0; i < E2RCommon._HuddleMics["live"].Count; i++)
                {
                    if (E2RCommon._HuddleMics["live"][i].ID == pMicrophone.ID)
                    {
                        found = true;
                        E2RCommon._HuddleMics["live"][i] = pMicrophone;
                        break;
                    }
                }
                if (!found)
                {
                    E2RCommon._HuddleMics["live"].Add(pMicrophone);
                }
            }
            else
            {
                E2RCommon._HuddleMics.Add("live", new List<CHUD001HMicrophone>());
                E2RCommon._HuddleMics["live"].Add(pMicrophone);
            }
        }

        /// <summary>
        /// Find-or-create over the live SR microphone list.
        /// </summary>
        private CTIMP018SRMicrophone GetSRMicrophone(decimal eP_EPN)
        {
            CTIMP018SRMicrophone retVal = null;

            if (E2RCommon._SRMicrophones.ContainsKey("live"))
            {
                foreach (var pMicrophone in E2RCommon._SRMicrophones["live"])
                {
                    if (pMicrophone.ID == eP_EPN)
                    {
                        retVal = pMicrophone;
                        break;
                    }
                }
            }

            if (retVal == null)
                retVal = new CTIMP018SRMicrophone();

            return retVal;
        }

        /// <summary>
        /// Replace-by-ID or append for SR microphones.
        /// </summary>
        private void SetSRMicrophone(CTIMP018SRMicrophone pMicrophone)
        {
            if (E2RCommon._SRMicrophones.ContainsKey("live"))
            {
                bool found = false;
                for (int i = 0; i < E2RCommon._SRMicrophones["live"].Count; i++)
                {
                    if (E2RCommon._SRMicrophones["live"][i].ID == pMicrophone.ID)
                    {
                        found = true;
                        E2RCommon._SRMicrophones["live"][i] = pMicrophone;
                        break;
                    }
                }
                if (!found)
                {
                    E2RCommon._SRMicrophones["live"].Add(pMicrophone);
                }
            }
            else
            {
                E2RCommon._SRMicrophones.Add("live", new List<CTIMP018SRMicrophone>());
                E2RCommon._SRMicrophones["live"].Add(pMicrophone);
            }
        }

        /// <summary>
        /// Find-or-create over the live output list.
        /// </summary>
        private CTIMP013Output_Line GetOutput(decimal eP_EPN)
        {
            CTIMP013Output_Line retVal = null;

            if (E2RCommon._Outputs.ContainsKey("live"))
            {
                foreach (var pOutput in E2RCommon._Outputs["live"])
                {
                    if (pOutput.ID == eP_EPN)
                    {
                        retVal = pOutput;
                        break;
                    }
                }
            }

            if (retVal == null)
                retVal = new CTIMP013Output_Line();

            return retVal;
        }

        /// <summary>
        /// Replace-by-ID or append for outputs, creating the list if it is missing.
        /// </summary>
        private void SetOutput(CTIMP013Output_Line pOutput)
        {
            if (E2RCommon._Outputs.ContainsKey("live"))
            {
                bool found = false;
                for (int i = 0; i < E2RCommon._Outputs["live"].Count; i++)
                {
                    if (E2RCommon._Outputs["live"][i].ID == pOutput.ID)
                    {
                        found = true;
                        E2RCommon._Outputs["live"][i] = pOutput;
                        break;
                    }
                }
                if (!found)
                {
                    E2RCommon._Outputs["live"].Add(pOutput);
                }
            }
            else
            {
                E2RCommon._Outputs.Add("live", new List<CTIMP013Output_Line>());
                E2RCommon._Outputs["live"].Add(pOutput);
            }
        }

        /// <summary>
        /// Find-or-create over the live huddle output list.
        /// </summary>
        private CHUD001HOutput_Line GetHOutput(decimal eP_EPN)
        {
            CHUD001HOutput_Line retVal = null;

            if (E2RCommon._HuddleOuts.ContainsKey("live"))
            {
                foreach (var pOutput in E2RCommon._HuddleOuts["live"])
                {
                    if (pOutput.ID == eP_EPN)
                    {
                        retVal = pOutput;
                        break;
                    }
                }
            }

            if (retVal == null)
                retVal = new CHUD001HOutput_Line();

            return retVal;
        }

        /// <summary>
        /// Replace-by-ID or append for huddle outputs.
        /// </summary>
        private void SetHOutput(CHUD001HOutput_Line pOutput)
        {
            if (E2RCommon._HuddleOuts.ContainsKey("live"))
            {
                bool found = false;
                for (int i = 0; i < E2RCommon._HuddleOuts["live"].Count; i++)
                {
                    if (E2RCommon._HuddleOuts["live"][i].ID == pOutput.ID)
                    {
                        found = true;
                        E2RCommon._HuddleOuts["live"][i] = pOutput;
                        break;
                    }
                }
                if (!found)
                {
                    E2RCommon._HuddleOuts["live"].Add(pOutput);
                }
            }
            else
            {
                E2RCommon._HuddleOuts.Add("live", new List<CHUD001HOutput_Line>());
                E2RCommon._HuddleOuts["live"].Add(pOutput);
            }
        }

        /// <summary>
        /// Find-or-create over the live virtual reference list. A reference created here reaches
        /// the list only through SetVirtualReference.
        /// </summary>
        private CTIMP013Virtual_Reference GetVirtualReference( decimal eP_EPN)
        {
            CTIMP013Virtual_Reference retVal = null;

            if (E2RCommon._VirtualRefs.ContainsKey("live"))
            {
                foreach (var pVirtualRef in E2RCommon._VirtualRefs["live"])
                {
                    if (pVirtualRef.ID == eP_EPN)
                    {
                        retVal = pVirtualRef;
                        break;
                    }
                }
            }

            if (retVal == null)
                retVal = new CTIMP013Virtual_Reference();

            return retVal;
        }

        /// <summary>
        /// Replace-by-ID or append for virtual references. ConvertEPLine calls it for every EP_EPT
        /// 16 row, even when no field was changed.
        /// </summary>
        private void SetVirtualReference( CTIMP013Virtual_Reference pVRef )
        {
            if (E2RCommon._VirtualRefs.ContainsKey("live"))
            {
                bool found = false;
                for (int i = 0; i < E2RCommon._VirtualRefs["live"].Count; i++)
                {
                    if (E2RCommon._VirtualRefs["live"][i].ID == pVRef.ID)
                    {
                        found = true;
                        E2RCommon._VirtualRefs["live"][i] = pVRef;
                        break;
                    }
                }
                if (!found)
                {
                    E2RCommon._VirtualRefs["live"].Add(pVRef);
                }
            }
            else
            {
                E2RCommon._VirtualRefs.Add("live", new List<CTIMP013Virtual_Reference>());
                E2RCommon._VirtualRefs["live"].Add(pVRef);
            }
        }

        /// <summary>
        /// Parses seven fields: the first four go into MTX_EPTI, MTX_EPNI, MTX_EPTO and MTX_EPNO as
        /// numbers, and the last three into MTX_CPE, MTX_CPAT and MTX_CPAV as text. Each text field
        /// gets a length derived as in ConvertEPLine. Rows with MTX_EPTO 16 are kept in the live
        /// crosspoint list; all others become an IRCommand. Every path that returns gives true.
        /// </summary>
        private bool ConvertMtxLine(string row, ref List<IRCommand> commands )
        {
            var retVal = true;

            var line = row.Split(',');

            CMTXCmd mcmd = new CMTXCmd();
            mcmd.MTX.MTX_EPTI = MyConvert.ToDecimal(line[0]);
            mcmd.MTX.MTX_EPNI = MyConvert.ToDecimal(line[1]);
            mcmd.MTX.MTX_EPTO = MyConvert.ToDecimal(line[2]);
            mcmd.MTX.MTX_EPNO = MyConvert.ToDecimal(line[3]);
            mcmd.MTX.MTX_CPE = line[4];
            // Each length follows its own text; for example, an MTX_CPAT of "abc" gives a length
            // input of 3.
            mcmd.MTX.MTX_CPEL = E2RCommon.AdjustStringLength((decimal)mcmd.MTX.MTX_CPE.Length);
            mcmd.MTX.MTX_CPAT = line[5];
            mcmd.MTX.MTX_CPATL = E2RCommon.AdjustStringLength((decimal)mcmd.MTX.MTX_CPAT.Length);
            mcmd.MTX.MTX_CPAV = line[6];
            mcmd.MTX.MTX_CPAVL = E2RCommon.AdjustStringLength((decimal)mcmd.MTX.MTX_CPAV.Length);

            // 16 is the same EP_EPT value that ConvertEPLine handles locally, so these rows are
            // stored rather than converted.
            if (mcmd.MTX.MTX_EPTO == 16)
            {
                // Created on first use.
                if (!E2RCommon._Crosspoints.ContainsKey("live"))
                {
                    E2RCommon._Crosspoints.Add("live", new List<ZenteZo.CrosspointEntry>());
                }
                // Appended without any check for an existing entry, so the same row given twice is
                // stored twice.
                E2RCommon._Crosspoints["live"].Add(mcmd.MTX);
            }
            else
            {
                string payload = string.Empty;
                // The payload is built from all seven parsed fields.
                mcmd.GetEPACommandPayload(ref payload);

                var comPacket = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 6u,
                    PacketType = 4u,
                    Status = 1u,
                    PayloadData = payload
                };

                var dataStream = comPacket.GetDataStream();
                IRCommand command;
                bool retry;
                // As in ConvertEPLine, a failed conversion is turned back into true and retry is
                // ignored.
                if (retVal = CommandConverter.ConvertFromEpa( VTable, dataStream, out command, out retry))
                {
                    commands.Add(command);
                }
                else
                {
                    retVal = true;
                }

                // Disposed once the stream has been converted.
                comPacket.Dispose();
            }

            return retVal;
        }

        /// <summary>
        /// Parses three fields into STACK_BN, STACK_PN and STACK_PV, and always goes through
        /// CommandConverter with CommandType 24. Unlike the other converters, it checks retry. A
        /// failure with retry set returns true. A failure without it is reported at Error level via
        /// ThrowNotImplementedException and gives false if that call returns.
        /// </summary>
        private bool ConvertStackLine(string row, ref List<IRCommand> commands)
        {
            var retVal = true;

            var line = row.Split(',');

            CSTACKCmd mcmd = new CSTACKCmd();
            mcmd.STACK.STACK_BN = MyConvert.ToDecimal(line[0]);
            mcmd.STACK.STACK_PN = MyConvert.ToDecimal(line[1]);
            mcmd.STACK.STACK_PV = line[2];
            // The length is taken from the value text, the same way as for the EP and MTX values.
            mcmd.STACK.STACK_PVL = E2RCommon.AdjustStringLength((decimal)mcmd.STACK.STACK_PV.Length);

            string payload = string.Empty;
            mcmd.GetEPACommandPayload(ref payload);

            var comPacket = new CommPacketStructure(E2RCommon, Kernel)
            {
                CommandType = 24u,
                PacketType = 4u,
                Status = 1u,
                PayloadData = payload
            };

            var dataStream = comPacket.GetDataStream();
            IRCommand command;
            bool retry;
            // A successful conversion sets retVal to true and adds the command.
            if (retVal = CommandConverter.ConvertFromEpa(VTable, dataStream, out command, out retry))
            {
                commands.Add(command);
            }
            else if (retry)
            {
                // The failed result is overridden, so a retryable failure does not fail the
                // caller.
                retVal = true;
            }
            else
            {
                // The whole raw row is included in the message to identify the failing line;
                // retVal stays false.
                E2RCommon.ThrowNotImplementedException("ConvertStackLine", string.Format("Converting stack line {0} failed." , row), Slf.LogLevel.Error );
            }

            // Disposed on every outcome that returns, after conversion is finished.
            comPacket.Dispose();

            return retVal;
        }
    }
}

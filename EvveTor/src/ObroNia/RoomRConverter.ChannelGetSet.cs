/*
 * Applies comma-separated configuration rows to the converter's device state. ConvertNetworkLine
 * finds a device in VTable by name and copies the address columns of the row into one of four
 * ethernet value sets, picked by the row's first cell. ConvertEPLine reads a five-field endpoint
 * row: listed type, block and parameter combinations are written straight into channel lists kept
 * in E2RCommon under "live", and any other row becomes an IRCommand added to the caller's list.
 * Each channel kind has a Get/Set pair: the caller fetches an entry, edits it, sets its ID and
 * writes it back by ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Slf;
using Common;
using EvveTor;
using RmrProtocol_V10;

namespace ObroNia
{
    public partial class RoomRConverter
    {
        /// <summary>
        /// Returns false only when VTable is null; every other path returns true, including rows
        /// that are skipped, so the result only signals whether VTable was available. The header
        /// and the row are split on commas in the same way, so the value at index i belongs to the
        /// column named at headerSplit[i].
        /// </summary>
        private bool ConvertNetworkLine(string devName, string header, string row)
        {
            bool retVal = true;
            if (VTable == null)
            {
                return false;
            }

            string[] headerSplit = header.Split(',');
            // Empty cells are kept in this split so that each value stays at the same index as its
            // header column.
            string[] dataSplit = row.Split(',');

            // Rows with fewer than six non-empty cells are ignored and still return true. For
            // example "VLAN,1,,,," has six slots but only two non-empty ones, so nothing is
            // changed.
            if(row.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Length < 6)
            {
                return retVal;
            }

            // The device is matched on its exact, case-sensitive name. If several devices share a
            // name, only the first is updated, and an unknown name leaves everything unchanged.
            CVTableDevice o = VTable.VTableDevice.Where(x => x.Name == devName).FirstOrDefault();
            if (o == null)
            {
                return retVal;
            }
            // The first cell picks which of the device's value sets receives the data. Any other
            // first cell leaves v null, and the row then has no effect.
            CEthernetValues v = null;
            switch (dataSplit[0])
            {
                case "ETHERNET":
                    v = o.LanEthernetValues;
                    break;
                case "USB":
                    v = o.UsbEthernetValues;
                    break;
                case "VLAN":
                    v = o.VLanEthernetValues;
                    break;
                case "VOIP":
                    v = o.VoipEthernetValues;
                    break;
            }

            if (v != null)
            {
                // Index 0 holds the interface kind, so the columns start at 1.
                for (int i = 1; i < dataSplit.Length; i++)
                {
                    // Empty cells are skipped, so a blank column keeps the value the set already
                    // holds instead of clearing it.
                    if (dataSplit[i].Length > 0)
                    {
                        switch (headerSplit[i])
                        {
                            // LINK_STATUS is the only column parsed as a number, through
                            // MyConvert.ToUInt16. The address columns are stored as the raw text.
                            case "LINK_STATUS":
                                v.LinkStatus = MyConvert.ToUInt16(dataSplit[i]);
                                break;
                            case "MAC":
                                v.MacAddress = dataSplit[i];
                                break;
                            case "IP":
                                v.IPAddress = dataSplit[i];
                                break;
                            case "SUBNET_MASK":
                                v.SubnetMask = dataSplit[i];
                                break;
                            case "GATEWAY_IP":
                                v.Gateway = dataSplit[i];
                                break;
                            case "DNS_IP":
                                // DNS_IP fills the first DNS slot and ALT_DNS_IP fills the second.
                                v.DNSAddress1 = dataSplit[i];
                                break;
                            case "ALT_DNS_IP":
                                v.DNSAddress2 = dataSplit[i];
                                break;
                            // Unrecognised column names are ignored, so extra header columns do
                            // not affect the known ones.
                            default:
                                continue;
                        }
                    }
                }
            }

            return retVal;
        }


        /// <summary>
        /// Handles one endpoint row whose fields are type, number, block, parameter and value. The
        /// listed combinations update channel entries in E2RCommon directly and add no command.
        /// Every other row is converted into an IRCommand that is appended to commands. The method
        /// returns true on every path that reaches its end, including when that conversion fails.
        /// </summary>
        private bool ConvertEPLine(string row, ref List<IRCommand> commands)
        {
            bool retVal = true;
            // Tokens 0 to 4 are read by position, and any field after the fifth is not used.
            string[] tokens = row.Split(',');

            CEPCmd cmd = new CEPCmd();

            // Type, number, block and parameter are parsed with MyConvert.ToDecimal. Later
            // comparisons and the ID assignments convert them to integer types where needed.
            cmd.EP.EP_EPT = MyConvert.ToDecimal(tokens[0]);
            cmd.EP.EP_EPN = MyConvert.ToDecimal(tokens[1]);
            cmd.EP.EP_BN = MyConvert.ToDecimal(tokens[2]);
            cmd.EP.EP_PN = MyConvert.ToDecimal(tokens[3]);
            // Only the value is trimmed, and EP_PVL is derived from its length after trimming: "
            // 12 " becomes "12", so a length of 2 is passed to AdjustStringLength.
            cmd.EP.EP_PV = tokens[4].Trim();
            cmd.EP.EP_PVL = E2RCommon.AdjustStringLength(cmd.EP.EP_PV.Length);

            // Type 16 is matched on its type alone, and block and parameter are checked inside.
            // Block 2 with parameter 1 or 2 sets one of the two mirror fields. Block 3 with
            // parameter 2 sets the EBUSS reference channel. Any other pair only records the ID.
            if (cmd.EP.EP_EPT == 16)
            {
                CTIMP013Virtual_Reference o = GetVirtualReference(cmd.EP.EP_EPN);
                o.ID = MyConvert.ToUInt32(cmd.EP.EP_EPN);
                switch (MyConvert.ToUInt32(cmd.EP.EP_BN))
                {
                    case 2:
                        switch (MyConvert.ToUInt16(cmd.EP.EP_PN))
                        {
                            case 1:
                                o.TIMP013Virtual_ReferenceMIRROR.MIRROR_OUTPUT = MyConvert.ToUInt16(cmd.EP.EP_PV);
                                break;
                            case 2:
                                o.TIMP013Virtual_ReferenceMIRROR.MIRROR_SPEAKER = MyConvert.ToUInt16(cmd.EP.EP_PV);
                                break;
                        }
                        break;
                    case 3:
                        if (MyConvert.ToUInt16(cmd.EP.EP_PN) == 2)
                        {
                            o.TIMP013Virtual_ReferenceEBUSS.TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(cmd.EP.EP_PV);
                        }
                        break;
                }

                // The entry is passed to SetVirtualReference even when no block or parameter
                // matched, so in that case only its ID has changed.
                SetVirtualReference(o);
            }
            else if (cmd.EP.EP_EPT == 1 && cmd.EP.EP_BN == 11 && cmd.EP.EP_PN == 1)
            {
                // For a plain microphone (type 1, block 11, parameter 1), a value other than "0"
                // is reported through ThrowNotImplementedException at Info level. The test
                // compares the trimmed text, so "00" counts as non-zero.
                if (cmd.EP.EP_PV != "0")
                {
                    E2RCommon.ThrowNotImplementedException("ConvertEPLine", string.Format("reference on mic {0} is {1}", cmd.EP.EP_EPN, cmd.EP.EP_PV), LogLevel.Info);
                }

                // GetMicrophone returns the live entry with this number or a new one. The ID is
                // assigned before SetMicrophone because that method matches entries by ID.
                // Example: the row "1,3,11,1,0" sets EBUSS_CHAN of microphone 3 to 0 and stores
                // it.
                CTIMP013Microphone o = GetMicrophone(cmd.EP.EP_EPN);
                o.ID = MyConvert.ToUInt32(cmd.EP.EP_EPN);
                o.TIMP013MicrophoneEBUSS.EBUSS_CHAN = MyConvert.ToUInt16(cmd.EP.EP_PV);
                SetMicrophone(o);
            }
            else if (cmd.EP.EP_EPT == 24 && cmd.EP.EP_BN == 11 && cmd.EP.EP_PN == 1)
            {
                // SR microphones use the same block 11, parameter 1 pair as plain microphones and
                // differ only by type 24. The value goes into the EBUSS channel of the SR entry.
                if (cmd.EP.EP_PV != "0")
                {
                    E2RCommon.ThrowNotImplementedException("ConvertEPLine", string.Format("reference on sr mic {0} is {1}", cmd.EP.EP_EPN, cmd.EP.EP_PV), LogLevel.Info);
                }

                CTIMP018SRMicrophone o = GetSRMicrophone(cmd.EP.EP_EPN);
                o.ID = MyConvert.ToUInt32(cmd.EP.EP_EPN);
                o.TIMP018SRMicrophoneEBUSS.TIMP018SRMicrophoneEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(cmd.EP.EP_PV);
                SetSRMicrophone(o);
            }
            else if (cmd.EP.EP_EPT == 13 && cmd.EP.EP_BN == 15 && cmd.EP.EP_PN == 1)
            {
                // Beamforming microphones of type 13 carry the channel in block 15, parameter 1,
                // not block 11.
                if (cmd.EP.EP_PV != "0")
                {
                    E2RCommon.ThrowNotImplementedException("ConvertEPLine", string.Format("reference on bf mic {0} is {1}", cmd.EP.EP_EPN, cmd.EP.EP_PV), LogLevel.Info);
                }

                CTIMP013Beamforming_Mic o = GetBFMicrophone(cmd.EP.EP_EPN);
                o.ID = MyConvert.ToUInt32(cmd.EP.EP_EPN);
                o.TIMP013Beamforming_MicEBUSS.TIMP013Beamforming_MicEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(cmd.EP.EP_PV);
                SetBFMicrophone(o);
            }
            else if (cmd.EP.EP_EPT == 45 && cmd.EP.EP_BN == 16 && cmd.EP.EP_PN == 1)
            {
                // Types 45 and 50 share block 16, parameter 1, and each is stored in its own
                // beamforming microphone list.
                if (cmd.EP.EP_PV != "0")
                {
                    E2RCommon.ThrowNotImplementedException("ConvertEPLine", string.Format("reference on ct bf mic {0} is {1}", cmd.EP.EP_EPN, cmd.EP.EP_PV), LogLevel.Info);
                }

                CTIMP013CT_Beamforming_Mic o = GetCTBFMicrophone(cmd.EP.EP_EPN);
                o.ID = MyConvert.ToUInt32(cmd.EP.EP_EPN);
                o.TIMP013CT_Beamforming_MicEBUSS.TIMP013CT_Beamforming_MicEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(cmd.EP.EP_PV);
                SetCTBFMicrophone(o);
            }
            else if (cmd.EP.EP_EPT == 50 && cmd.EP.EP_BN == 16 && cmd.EP.EP_PN == 1)
            {
                // This case has the same layout as type 45, but the entry is read and stored
                // through the CTH getter and setter.
                if (cmd.EP.EP_PV != "0")
                {
                    E2RCommon.ThrowNotImplementedException("ConvertEPLine", string.Format("reference on CTH bf mic {0} is {1}", cmd.EP.EP_EPN, cmd.EP.EP_PV), LogLevel.Info);
                }

                CHUD001CTH_Beamforming_Mic o = GetCTHBFMicrophone(cmd.EP.EP_EPN);
                o.ID = MyConvert.ToUInt32(cmd.EP.EP_EPN);
                o.HUD001CTH_Beamforming_MicEBUSS.HUD001CTH_Beamforming_MicEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(cmd.EP.EP_PV);
                SetCTHBFMicrophone(o);
            }
            else if (cmd.EP.EP_EPT == 7 && cmd.EP.EP_BN == 10 && cmd.EP.EP_PN == 2)
            {
                // Outputs and speakers use block 10, parameter 2, and the value becomes an EBUSS
                // reference channel rather than a channel. Example: "7,2,10,2,5" reports the
                // non-zero value and, once that call returns, sets the reference channel of output
                // 2 to 5.
                if (cmd.EP.EP_PV != "0")
                {
                    E2RCommon.ThrowNotImplementedException("ConvertEPLine", string.Format("reference on output {0} is {1}", cmd.EP.EP_EPN, cmd.EP.EP_PV), LogLevel.Info);
                }

                CTIMP013Output_Line o = GetOutput(cmd.EP.EP_EPN);
                o.ID = MyConvert.ToUInt32(cmd.EP.EP_EPN);
                o.TIMP013Output_LineEBUSS.EBUSS_REF_CHAN = MyConvert.ToUInt16(cmd.EP.EP_PV);
                SetOutput(o);
            }
            else if (cmd.EP.EP_EPT == 8 && cmd.EP.EP_BN == 10 && cmd.EP.EP_PN == 2)
            {
                // Speakers of type 8 follow the output layout exactly.
                if (cmd.EP.EP_PV != "0")
                {
                    E2RCommon.ThrowNotImplementedException("ConvertEPLine", string.Format("reference on speaker {0} is {1}", cmd.EP.EP_EPN, cmd.EP.EP_PV), LogLevel.Info);
                }

                CTIMP017Speaker o = GetSpeaker(cmd.EP.EP_EPN);
                o.ID = MyConvert.ToUInt32(cmd.EP.EP_EPN);
                o.TIMP017SpeakerEBUSS.TIMP017SpeakerEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(cmd.EP.EP_PV);
                SetSpeaker(o);
            }
            else if (cmd.EP.EP_EPT == 47 && cmd.EP.EP_BN == 8 && cmd.EP.EP_PN == 2)
            {
                // Types 47 and 51 carry the reference channel in block 8, parameter 2, unlike the
                // block 10 used by plain outputs and speakers.
                if (cmd.EP.EP_PV != "0")
                {
                    E2RCommon.ThrowNotImplementedException("ConvertEPLine", string.Format("reference on ct bf speaker {0} is {1}", cmd.EP.EP_EPN, cmd.EP.EP_PV), LogLevel.Info);
                }

                CTIMP013CT_Beamforming_Speaker o = GetCTSpeaker(cmd.EP.EP_EPN);
                o.ID = MyConvert.ToUInt32(cmd.EP.EP_EPN);
                o.TIMP013CT_Beamforming_SpeakerEBUSS.TIMP013CT_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(cmd.EP.EP_PV);
                SetCTSpeaker(o);
            }
            else if (cmd.EP.EP_EPT == 51 && cmd.EP.EP_BN == 8 && cmd.EP.EP_PN == 2)
            {
                if (cmd.EP.EP_PV != "0")
                {
                    E2RCommon.ThrowNotImplementedException("ConvertEPLine", string.Format("reference on CTH bf speaker {0} is {1}", cmd.EP.EP_EPN, cmd.EP.EP_PV), LogLevel.Info);
                }

                CHUD001CTH_Beamforming_Speaker o = GetCTHSpeaker(cmd.EP.EP_EPN);
                o.ID = MyConvert.ToUInt32(cmd.EP.EP_EPN);
                o.HUD001CTH_Beamforming_SpeakerEBUSS.HUD001CTH_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(cmd.EP.EP_PV);
                SetCTHSpeaker(o);
            }
            else if (cmd.EP.EP_EPT == 38 && cmd.EP.EP_BN == 11 && cmd.EP.EP_PN == 1)
            {
                // Huddle microphones (type 38) follow the plain microphone case, with block 11,
                // parameter 1.
                if (cmd.EP.EP_PV != "0")
                {
                    E2RCommon.ThrowNotImplementedException("ConvertEPLine", string.Format("reference on huddle mic {0} is {1}", cmd.EP.EP_EPN, cmd.EP.EP_PV), LogLevel.Info);
                }

                CHUD001HMicrophone o = GetHMicrophone(cmd.EP.EP_EPN);
                o.ID = MyConvert.ToUInt32(cmd.EP.EP_EPN);
                o.HUD001HMicrophoneEBUSS.HUD001HMicrophoneEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(cmd.EP.EP_PV);
                SetHMicrophone(o);
            }
            else if (cmd.EP.EP_EPT == 40 && cmd.EP.EP_BN == 10 && cmd.EP.EP_PN == 2)
            {
                // Huddle outputs (type 40) and huddle speakers (type 41) use block 10, parameter
                // 2, like the plain output and speaker.
                if (cmd.EP.EP_PV != "0")
                {
                    E2RCommon.ThrowNotImplementedException("ConvertEPLine", string.Format("reference on huddle output {0} is {1}", cmd.EP.EP_EPN, cmd.EP.EP_PV), LogLevel.Info);
                }

                CHUD001HOutput_Line o = GetHOutput(cmd.EP.EP_EPN);
                o.ID = MyConvert.ToUInt32(cmd.EP.EP_EPN);
                o.HUD001HOutput_LineEBUSS.HUD001HOutput_LineEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(cmd.EP.EP_PV);
                SetHOutput(o);
            }
            else if (cmd.EP.EP_EPT == 41 && cmd.EP.EP_BN == 10 && cmd.EP.EP_PN == 2)
            {
                if (cmd.EP.EP_PV != "0")
                {
                    E2RCommon.ThrowNotImplementedException("ConvertEPLine", string.Format("reference on huddle speaker {0} is {1}", cmd.EP.EP_EPN, cmd.EP.EP_PV), LogLevel.Info);
                }

                CHUD001HSpeaker o = GetHSpeaker(cmd.EP.EP_EPN);
                o.ID = MyConvert.ToUInt32(cmd.EP.EP_EPN);
                o.HUD001HSpeakerEBUSS.HUD001HSpeakerEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(cmd.EP.EP_PV);
                SetHSpeaker(o);
            }
            else
            {
                // Any other combination is serialised back into an EPA payload string. The string
                // is wrapped in a packet with command type 1, packet type 4 and status 1, and
                // turned into a byte stream. CommandConverter.ConvertFromEpa then interprets that
                // stream against VTable.
                string s = string.Empty;
                cmd.GetEPACommandPayload(ref s);
                CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel) { CommandType = 0x00000001, PacketType = 0x00000004, Status = 0x00000001, PayloadData = s };
                byte[] data = cps.GetDataStream();
                bool swapNotRequired;

                IRCommand cmdRet;
                retVal = CommandConverter.ConvertFromEpa(VTable, data, out cmdRet, out swapNotRequired);

                // Only a successful conversion adds a command. A failed one is dropped and retVal
                // is reset to true, so one row that cannot be converted does not make the method
                // report failure.
                if (retVal)
                {
                    commands.Add(cmdRet);
                }
                else
                {
                    retVal = true;
                }
                // The packet is disposed after its byte stream has been converted, on both the
                // success and the failure path.
                cps.Dispose();
            }

            return retVal;
        }
        /// <summary>
        /// Finds a speaker by endpoint number in the "live" list with a linear scan and returns the
        /// stored instance itself. Edits made by the caller therefore act on the list entry even
        /// before SetSpeaker runs. With no "live" list or no match, a new speaker is returned, and
        /// it is not stored until SetSpeaker is called.
        /// </summary>
        private CTIMP017Speaker GetSpeaker(decimal eP_EPN)
        {
            CTIMP017Speaker retVal = null;
            if (E2RCommon._Speakers.ContainsKey("live"))
            {
                foreach (var item in E2RCommon._Speakers["live"])
                {
                    // ID is compared with the decimal endpoint number, while IDs are assigned
                    // through MyConvert.ToUInt32. A fractional number such as 3.5 therefore
                    // matches no entry and yields a new speaker.
                    if (item.ID == eP_EPN)
                    {
                        retVal = item;
                        break;
                    }
                }
            }

            if (retVal == null)
            {
                retVal = new CTIMP017Speaker();
            }

            return retVal;
        }
        /// <summary>
        /// Stores a speaker by ID. The first entry in "live" with the same ID is replaced;
        /// otherwise the speaker is appended. When the key is missing, a new list holding only this
        /// speaker is created. Example: with a list holding IDs 1 and 4, storing ID 4 replaces slot
        /// 1, and storing ID 7 appends it at slot 2.
        /// </summary>
        private void SetSpeaker(CTIMP017Speaker item)
        {
            if (E2RCommon._Speakers.ContainsKey("live"))
            {
                bool found = false;
                for (int i = 0; i < E2RCommon._Speakers["live"].Count; i++)
                {
                    if (E2RCommon._Speakers["live"][i].ID == item.ID)
                    {
                        found = true;
                        // When the item came from GetSpeaker, this assigns the same instance back
                        // to its own slot. If IDs are duplicated in the list, only the first one
                        // is replaced.
                        E2RCommon._Speakers["live"][i] = item;
                        break;
                    }
                }
                if (!found)
                {
                    E2RCommon._Speakers["live"].Add(item);
                }
            }
            else
            {
                E2RCommon._Speakers.Add("live", new List<CTIMP017Speaker>());
                E2RCommon._Speakers["live"].Add(item);
            }
        }
        /// <summary>
        /// Does the same lookup as GetSpeaker over the _CTSpeakers "live" list. It returns the
        /// first entry whose ID equals the endpoint number, or else a new instance that is not yet
        /// stored.
        /// </summary>
        private CTIMP013CT_Beamforming_Speaker GetCTSpeaker(decimal eP_EPN)
        {
            CTIMP013CT_Beamforming_Speaker retVal = null;
            if (E2RCommon._CTSpeakers.ContainsKey("live"))
            {
                foreach (var item in E2RCommon._CTSpeakers["live"])
                {
                    if (item.ID == eP_EPN)
                    {
                        retVal = item;
                        break;
                    }
                }
            }

            if (retVal == null)
            {
                retVal = new CTIMP013CT_Beamforming_Speaker();
            }

            return retVal;
        }
        /// <summary>
        /// Replaces the first _CTSpeakers entry with the same ID, or appends the item. The "live"
        /// key is added on first use so that later lookups find it.
        /// </summary>
        private void SetCTSpeaker(CTIMP013CT_Beamforming_Speaker item)
        {
            if (E2RCommon._CTSpeakers.ContainsKey("live"))
            {
                bool found = false;
                for (int i = 0; i < E2RCommon._CTSpeakers["live"].Count; i++)
                {
                    if (E2RCommon._CTSpeakers["live"][i].ID == item.ID)
                    {
                        found = true;
                        E2RCommon._CTSpeakers["live"][i] = item;
                        break;
                    }
                }
                if (!found)
                {
                    E2RCommon._CTSpeakers["live"].Add(item);
                }
            }
            else
            {
                E2RCommon._CTSpeakers.Add("live", new List<CTIMP013CT_Beamforming_Speaker>());
                E2RCommon._CTSpeakers["live"].Add(item);
            }
        }
        /// <summary>
        /// Returns the live _CTHSpeakers entry for this number, or a new unstored one when the list
        /// or the entry does not exist. The caller sets ID before SetCTHSpeaker so that the
        /// write-back can match it.
        /// </summary>
        private CHUD001CTH_Beamforming_Speaker GetCTHSpeaker(decimal eP_EPN)
        {
            CHUD001CTH_Beamforming_Speaker retVal = null;
            if (E2RCommon._CTHSpeakers.ContainsKey("live"))
            {
                foreach (var item in E2RCommon._CTHSpeakers["live"])
                {
                    if (item.ID == eP_EPN)
                    {
                        retVal = item;
                        break;
                    }
                }
            }

            if (retVal == null)
            {
                retVal = new CHUD001CTH_Beamforming_Speaker();
            }

            return retVal;
        }
        /// <summary>
        /// Writes a CTH speaker back by ID with the same rule: replace the first match, otherwise
        /// append. Calling it twice with one ID keeps a single entry.
        /// </summary>
        private void SetCTHSpeaker(CHUD001CTH_Beamforming_Speaker item)
        {
            if (E2RCommon._CTHSpeakers.ContainsKey("live"))
            {
                bool found = false;
                for (int i = 0; i < E2RCommon._CTHSpeakers["live"].Count; i++)
                {
                    if (E2RCommon._CTHSpeakers["live"][i].ID == item.ID)
                    {
                        found = true;
                        E2RCommon._CTHSpeakers["live"][i] = item;
                        break;
                    }
                }
                if (!found)
                {
                    E2RCommon._CTHSpeakers["live"].Add(item);
                }
            }
            else
            {
                E2RCommon._CTHSpeakers.Add("live", new List<CHUD001CTH_Beamforming_Speaker>());
                E2RCommon._CTHSpeakers["live"].Add(item);
            }
        }
        /// <summary>
        /// Searches _HuddleSpeakers["live"] in order and stops at the first matching ID. When an
        /// entry is found, the returned instance is the one held in the list.
        /// </summary>
        private CHUD001HSpeaker GetHSpeaker(decimal eP_EPN)
        {
            CHUD001HSpeaker retVal = null;
            if (E2RCommon._HuddleSpeakers.ContainsKey("live"))
            {
                foreach (var item in E2RCommon._HuddleSpeakers["live"])
                {
                    if (item.ID == eP_EPN)
                    {
                        retVal = item;
                        break;
                    }
                }
            }

            if (retVal == null)
            {
                retVal = new CHUD001HSpeaker();
            }

            return retVal;
        }
        /// <summary>
        /// Inserts or replaces a huddle speaker by ID in _HuddleSpeakers, creating the "live" list
        /// if this is the first one stored.
        /// </summary>
        private void SetHSpeaker(CHUD001HSpeaker item)
        {
            if (E2RCommon._HuddleSpeakers.ContainsKey("live"))
            {
                bool found = false;
                for (int i = 0; i < E2RCommon._HuddleSpeakers["live"].Count; i++)
                {
                    if (E2RCommon._HuddleSpeakers["live"][i].ID == item.ID)
                    {
                        found = true;
                        E2RCommon._HuddleSpeakers["live"][i] = item;
                        break;
                    }
                }
                if (!found)
                {
                    E2RCommon._HuddleSpeakers["live"].Add(item);
                }
            }
            else
            {
                E2RCommon._HuddleSpeakers.Add("live", new List<CHUD001HSpeaker>());
                E2RCommon._HuddleSpeakers["live"].Add(item);
            }
        }
        /// <summary>
        /// Looks up a beamforming microphone by ID in _BeamFormingMicrophones["live"]. A missing
        /// list or an unmatched number yields a new instance, which is stored only through
        /// SetBFMicrophone.
        /// </summary>
        private CTIMP013Beamforming_Mic GetBFMicrophone(decimal eP_EPN)
        {
            CTIMP013Beamforming_Mic retVal = null;
            if (E2RCommon._BeamFormingMicrophones.ContainsKey("live"))
            {
                foreach (var item in E2RCommon._BeamFormingMicrophones["live"])
                {
                    if (item.ID == eP_EPN)
                    {
                        retVal = item;
                        break;
                    }
                }
            }

            if (retVal == null)
            {
                retVal = new CTIMP013Beamforming_Mic();
            }

            return retVal;
        }
        /// <summary>
        /// Stores a beamforming microphone. It replaces the first entry with an equal ID, appends
        /// the item when there is none, or creates the "live" list holding just this item.
        /// </summary>
        private void SetBFMicrophone(CTIMP013Beamforming_Mic item)
        {
            if (E2RCommon._BeamFormingMicrophones.ContainsKey("live"))
            {
                bool found = false;
                for (int i = 0; i < E2RCommon._BeamFormingMicrophones["live"].Count; i++)
                {
                    if (E2RCommon._BeamFormingMicrophones["live"][i].ID == item.ID)
                    {
                        found = true;
                        E2RCommon._BeamFormingMicrophones["live"][i] = item;
                        break;
                    }
                }
                if (!found)
                {
                    E2RCommon._BeamFormingMicrophones["live"].Add(item);
                }
            }
            else
            {
                E2RCommon._BeamFormingMicrophones.Add("live", new List<CTIMP013Beamforming_Mic>());
                E2RCommon._BeamFormingMicrophones["live"].Add(item);
            }
        }
        /// <summary>
        /// Returns the first _CTBeamFormingMicrophones "live" entry with this number, or a new
        /// unstored instance. ConvertEPLine gives the instance an ID before writing it back.
        /// </summary>
        private CTIMP013CT_Beamforming_Mic GetCTBFMicrophone(decimal eP_EPN)
        {
            CTIMP013CT_Beamforming_Mic retVal = null;
            if (E2RCommon._CTBeamFormingMicrophones.ContainsKey("live"))
            {
                foreach (var item in E2RCommon._CTBeamFormingMicrophones["live"])
                {
                    if (item.ID == eP_EPN)
                    {
                        retVal = item;
                        break;
                    }
                }
            }

            if (retVal == null)
            {
                retVal = new CTIMP013CT_Beamforming_Mic();
            }

            return retVal;
        }
        /// <summary>
        /// Writes a CT beamforming microphone back by ID. An existing slot is overwritten in place,
        /// so the list keeps its order, and new IDs go to the end.
        /// </summary>
        private void SetCTBFMicrophone(CTIMP013CT_Beamforming_Mic item)
        {
            if (E2RCommon._CTBeamFormingMicrophones.ContainsKey("live"))
            {
                bool found = false;
                for (int i = 0; i < E2RCommon._CTBeamFormingMicrophones["live"].Count; i++)
                {
                    if (E2RCommon._CTBeamFormingMicrophones["live"][i].ID == item.ID)
                    {
                        found = true;
                        E2RCommon._CTBeamFormingMicrophones["live"][i] = item;
                        break;
                    }
                }
                if (!found)
                {
                    E2RCommon._CTBeamFormingMicrophones["live"].Add(item);
                }
            }
            else
            {
                E2RCommon._CTBeamFormingMicrophones.Add("live", new List<CTIMP013CT_Beamforming_Mic>());
                E2RCommon._CTBeamFormingMicrophones["live"].Add(item);
            }
        }
        /// <summary>
        /// Looks up a CTH beamforming microphone by ID in the "live" list and falls back to a new
        /// instance when the list or the entry is missing.
        /// </summary>
        private CHUD001CTH_Beamforming_Mic GetCTHBFMicrophone(decimal eP_EPN)
        {
            CHUD001CTH_Beamforming_Mic retVal = null;
            if (E2RCommon._CTHBeamFormingMicrophones.ContainsKey("live"))
            {
                foreach (var item in E2RCommon._CTHBeamFormingMicrophones["live"])
                {
                    if (item.ID == eP_EPN)
                    {
                        retVal = item;
                        break;
                    }
                }
            }

            if (retVal == null)
            {
                retVal = new CHUD001CTH_Beamforming_Mic();
            }

            return retVal;
        }
        /// <summary>
        /// Stores a CTH beamforming microphone by ID with the same replace-or-append rule, creating
        /// the "live" list on first use.
        /// </summary>
        private void SetCTHBFMicrophone(CHUD001CTH_Beamforming_Mic item)
        {
            if (E2RCommon._CTHBeamFormingMicrophones.ContainsKey("live"))
            {
                bool found = false;
                for (int i = 0; i < E2RCommon._CTHBeamFormingMicrophones["live"].Count; i++)
                {
                    if (E2RCommon._CTHBeamFormingMicrophones["live"][i].ID == item.ID)
                    {
                        found = true;
                        E2RCommon._CTHBeamFormingMicrophones["live"][i] = item;
                        break;
                    }
                }
                if (!found)
                {
                    E2RCommon._CTHBeamFormingMicrophones["live"].Add(item);
                }
            }
            else
            {
                E2RCommon._CTHBeamFormingMicrophones.Add("live", new List<CHUD001CTH_Beamforming_Mic>());
                E2RCommon._CTHBeamFormingMicrophones["live"].Add(item);
            }
        }
        /// <summary>
        /// Returns the plain microphone held under "live" with this number, sharing the instance
        /// with the list, or a new microphone when there is none.
        /// </summary>
        private CTIMP013Microphone GetMicrophone(decimal eP_EPN)
        {
            CTIMP013Microphone retVal = null;
            if (E2RCommon._Microphones.ContainsKey("live"))
            {
                foreach (var item in E2RCommon._Microphones["live"])
                {
                    if (item.ID == eP_EPN)
                    {
                        retVal = item;
                        break;
                    }
                }
            }

            if (retVal == null)
            {
                retVal = new CTIMP013Microphone();
            }

            return retVal;
        }
        /// <summary>
        /// Writes a microphone back by ID. For example, if the list is empty but the key exists,
        /// the microphone is appended as its only entry.
        /// </summary>
        private void SetMicrophone(CTIMP013Microphone item)
        {
            if (E2RCommon._Microphones.ContainsKey("live"))
            {
                bool found = false;
                for (int i = 0; i < E2RCommon._Microphones["live"].Count; i++)
                {
                    if (E2RCommon._Microphones["live"][i].ID == item.ID)
                    {
                        found = true;
                        E2RCommon._Microphones["live"][i] = item;
                        break;
                    }
                }
                if (!found)
                {
                    E2RCommon._Microphones["live"].Add(item);
                }
            }
            else
            {
                E2RCommon._Microphones.Add("live", new List<CTIMP013Microphone>());
                E2RCommon._Microphones["live"].Add(item);
            }
        }
        /// <summary>
        /// Looks up a huddle microphone by ID in _HuddleMics["live"] and returns a new instance
        /// when the list or the entry is missing.
        /// </summary>
        private CHUD001HMicrophone GetHMicrophone(decimal eP_EPN)
        {
            CHUD001HMicrophone retVal = null;
            if (E2RCommon._HuddleMics.ContainsKey("live"))
            {
                foreach (var item in E2RCommon._HuddleMics["live"])
                {
                    if (item.ID == eP_EPN)
                    {
                        retVal = item;
                        break;
                    }
                }
            }

            if (retVal == null)
            {
                retVal = new CHUD001HMicrophone();
            }

            return retVal;
        }
        /// <summary>
        /// Stores a huddle microphone by ID, replacing the first match, appending otherwise, or
        /// creating the "live" list when the key is absent.
        /// </summary>
        private void SetHMicrophone(CHUD001HMicrophone item)
        {
            if (E2RCommon._HuddleMics.ContainsKey("live"))
            {
                bool found = false;
                for (int i = 0; i < E2RCommon._HuddleMics["live"].Count; i++)
                {
                    if (E2RCommon._HuddleMics["live"][i].ID == item.ID)
                    {
                        found = true;
                        E2RCommon._HuddleMics["live"][i] = item;
                        break;
                    }
                }
                if (!found)
                {
                    E2RCommon._HuddleMics["live"].Add(item);
                }
            }
            else
            {
                E2RCommon._HuddleMics.Add("live", new List<CHUD001HMicrophone>());
                E2RCommon._HuddleMics["live"].Add(item);
            }
        }
        /// <summary>
        /// Returns the SR microphone with this number from the "live" list, or a new one. The new
        /// instance stays outside the list until SetSRMicrophone runs.
        /// </summary>
        private CTIMP018SRMicrophone GetSRMicrophone(decimal eP_EPN)
        {
            CTIMP018SRMicrophone retVal = null;
            if (E2RCommon._SRMicrophones.ContainsKey("live"))
            {
                foreach (var item in E2RCommon._SRMicrophones["live"])
                {
                    if (item.ID == eP_EPN)
                    {
                        retVal = item;
                        break;
                    }
                }
            }

            if (retVal == null)
            {
                retVal = new CTIMP018SRMicrophone();
            }

            return retVal;
        }
        /// <summary>
        /// Writes an SR microphone back by ID. Only the first entry with a matching ID is replaced,
        /// and other entries are left untouched.
        /// </summary>
        private void SetSRMicrophone(CTIMP018SRMicrophone item)
        {
            if (E2RCommon._SRMicrophones.ContainsKey("live"))
            {
                bool found = false;
                for (int i = 0; i < E2RCommon._SRMicrophones["live"].Count; i++)
                {
                    if (E2RCommon._SRMicrophones["live"][i].ID == item.ID)
                    {
                        found = true;
                        E2RCommon._SRMicrophones["live"][i] = item;
                        break;
                    }
                }
                if (!found)
                {
                    E2RCommon._SRMicrophones["live"].Add(item);
                }
            }
            else
            {
                E2RCommon._SRMicrophones.Add("live", new List<CTIMP018SRMicrophone>());
                E2RCommon._SRMicrophones["live"].Add(item);
            }
        }
        /// <summary>
        /// Looks up an output line by endpoint number in _Outputs["live"] and returns the stored
        /// instance, or a new one when nothing matches.
        /// </summary>
        private CTIMP013Output_Line GetOutput(decimal eP_EPN)
        {
            CTIMP013Output_Line retVal = null;
            if (E2RCommon._Outputs.ContainsKey("live"))
            {
                foreach (var item in E2RCommon._Outputs["live"])
                {
                    if (item.ID == eP_EPN)
                    {
                        retVal = item;
                        break;
                    }
                }
            }

            if (retVal == null)
            {
                retVal = new CTIMP013Output_Line();
            }

            return retVal;
        }
        /// <summary>
        /// Stores an output line by ID, replacing the first entry with that ID or appending it.
        /// When no "live" list exists yet, one is created with this output as its only entry.
        /// </summary>
        private void SetOutput(CTIMP013Output_Line item)
        {
            if (E2RCommon._Outputs.ContainsKey("live"))
            {
                bool found = false;
                for (int i = 0; i < E2RCommon._Outputs["live"].Count; i++)
                {
                    if (E2RCommon._Outputs["live"][i].ID == item.ID)
                    {
                        found = true;
                        E2RCommon._Outputs["live"][i] = item;
                        break;
                    }
                }
                if (!found)
                {
                    E2RCommon._Outputs["live"].Add(item);
                }
            }
            else
            {
                E2RCommon._Outputs.Add("live", new List<CTIMP013Output_Line>());
                E2RCommon._Outputs["live"].Add(item);
            }
        }
    }
}

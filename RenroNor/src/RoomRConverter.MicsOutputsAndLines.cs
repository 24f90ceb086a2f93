/*
 * Keeps the "live" lists of microphones, huddle microphones, SR microphones, outputs, huddle
 * outputs and virtual references in E2RCommon. Get methods look an entry up by number, and Set
 * methods replace or append it. Comma-separated matrix, stack and VoIP rows become EPA command
 * objects. Each is wrapped in a CommPacketStructure and handed to CommandConverter.ConvertFromEpa
 * with VTable, and successful results are appended to the caller's command list. Box and P-Link
 * rows are matched column by column against a header row to fill a device record.
 * ParseAudioConfigurations runs a fixed sequence of per-section parsers over each audio
 * configuration of a subroom.
 */
using RmrProtocol_V10;
using Slf;
using System;
using System.Collections.Generic;
using System.Reflection;
using DaldaVan;

namespace RenroNor
{
    public partial class RoomRConverter
    {
        /// <summary>
        /// Returns a microphone by EPN number.
        /// </summary>
        /// <returns>
        /// CTIMP013Microphone
        /// </returns>
        CTIMP013Microphone GetMicrophone(decimal eP_EPN)
        {
            // Stays null unless an entry in the "live" list carries the requested number. Only the
            // first match is taken.
            CTIMP013Microphone mic = null;
            // When there is no "live" list yet, the search is skipped and a fresh microphone is
            // returned.
            if (E2RCommon._Microphones.ContainsKey("live"))
            {
                foreach (var item in E2RCommon._Microphones["live"])
                {
                    // The ID is converted to decimal so it can be compared with the EPN argument.
                    // Decimal equality ignores scale, so an ID of 7 matches an argument of 7.0m.
                    if ((decimal)item.ID == eP_EPN)
                    {
                        mic = item;
                        break;
                    }
                }
            }
            // The new object is not placed in any list. It is stored only if the caller later
            // passes it to SetMicrophone, whose ID search will then append it.
            if (mic == null)
            {
                // Make a new one.
                mic = new CTIMP013Microphone();
            }
            // When found, the stored instance itself is returned, so changes the caller makes to
            // it act on the list entry even before SetMicrophone is called.
            return mic;
        }

        /// <summary>
        /// Updates or sets a microphone.
        /// </summary>
        void SetMicrophone(CTIMP013Microphone o)
        {
            // Works as an upsert keyed by ID. The first entry with the same ID is overwritten in
            // place; otherwise the microphone is appended. The "live" list is created on first
            // use.
            if (E2RCommon._Microphones.ContainsKey("live"))
            {
                bool foundMic = false;
                // An indexed loop is used because the match is replaced by assignment at its
                // position, which a foreach over the same list could not do.
                for (int index = 0; index < E2RCommon._Microphones["live"].Count; index++)
                {
                    // IDs are compared directly here, not through decimal as in GetMicrophone. If
                    // the list holds two entries with one ID, only the first is replaced.
                    if (E2RCommon._Microphones["live"][index].ID == o.ID)
                    {
                        foundMic = true;
                        E2RCommon._Microphones["live"][index] = o;
                        break;
                    }
                }
                // Example: a list holding IDs 1 and 2, given a microphone with ID 3, ends up as 1,
                // 2, 3. A second call with ID 2 then overwrites the middle entry and keeps the
                // order.
                if (!foundMic)
                {
                    E2RCommon._Microphones["live"].Add(o);
                }
            }
            else
            {
                // The key was absent, so the new list starts with this single microphone.
                E2RCommon._Microphones.Add("live", new List<CTIMP013Microphone>());
                E2RCommon._Microphones["live"].Add(o);
            }
        }

        /// <summary>
        /// Returns a haudle microphone by EPN number.
        /// </summary>
        /// <returns>
        /// CHUD001HMicrophone
        /// </returns>
        CHUD001HMicrophone GetHMicrophone(decimal eP_EPN)
        {
            // Same lookup as GetMicrophone, run against E2RCommon._HuddleMics. The result is
            // either the stored reference or a new, unsaved huddle microphone.
            CHUD001HMicrophone mic = null;
            if (E2RCommon._HuddleMics.ContainsKey("live"))
            {
                foreach (var item in E2RCommon._HuddleMics["live"])
                {
                    // The first entry whose ID, taken as a decimal, equals the requested number
                    // wins.
                    if ((decimal)item.ID == eP_EPN)
                    {
                        mic = item;
                        break;
                    }
                }
            }
            // A fresh instance is handed back without being stored; SetHMicrophone is what stores
            // it.
            if (mic == null)
            {
                // Make a new one.
                mic = new CHUD001HMicrophone();
            }
            return mic;
        }

        /// <summary>
        /// Updates or sets a huddle microphone.
        /// </summary>
        void SetHMicrophone(CHUD001HMicrophone o)
        {
            // Replaces the first huddle microphone with a matching ID or appends this one. The
            // "live" list is created when it is missing.
            if (E2RCommon._HuddleMics.ContainsKey("live"))
            {
                bool foundMic = false;
                for (int index = 0; index < E2RCommon._HuddleMics["live"].Count; index++)
                {
                    if (E2RCommon._HuddleMics["live"][index].ID == o.ID)
                    {
                        foundMic = true;
                        E2RCommon._HuddleMics["live"][index] = o;
                        break;
                    }
                }
                // foundMic is still false here only when the loop ran to the end without a match,
                // which includes an empty list.
                if (!foundMic)
                {
                    E2RCommon._HuddleMics["live"].Add(o);
                }
            }
            else
            {
                // First huddle microphone ever stored: the list is created and seeded with it.
                E2RCommon._HuddleMics.Add("live", new List<CHUD001HMicrophone>());
                E2RCommon._HuddleMics["live"].Add(o);
            }
        }

        /// <summary>
        /// Returns an SR microphone by EPN number.
        /// </summary>
        /// <returns>
        /// CTIMP018SRMicrophone
        /// </returns>
        CTIMP018SRMicrophone GetSRMicrophone(decimal eP_EPN)
        {
            // SR microphones are looked up in E2RCommon._SRMicrophones under the "live" key, the
            // same way as in the other Get methods.
            CTIMP018SRMicrophone mic = null;
            if (E2RCommon._SRMicrophones.ContainsKey("live"))
            {
                foreach (var item in E2RCommon._SRMicrophones["live"])
                {
                    if ((decimal)item.ID == eP_EPN)
                    {
                        mic = item;
                        break;
                    }
                }
            }
            // When nothing is found, or there is no "live" list, a new SR microphone is returned
            // and nothing is added to the collection.
            if (mic == null)
            {
                // Make a new one.
                mic = new CTIMP018SRMicrophone();
            }
            return mic;
        }

        /// <summary>
        /// Updates or sets an SR microphone.
        /// </summary>
        void SetSRMicrophone(CTIMP018SRMicrophone o)
        {
            // Upsert into E2RCommon._SRMicrophones keyed by ID. List order is kept, and a
            // replacement takes the old entry's position.
            if (E2RCommon._SRMicrophones.ContainsKey("live"))
            {
                bool foundMic = false;
                for (int index = 0; index < E2RCommon._SRMicrophones["live"].Count; index++)
                {
                    if (E2RCommon._SRMicrophones["live"][index].ID == o.ID)
                    {
                        foundMic = true;
                        E2RCommon._SRMicrophones["live"][index] = o;
                        break;
                    }
                }
                if (!foundMic)
                {
                    E2RCommon._SRMicrophones["live"].Add(o);
                }
            }
            else
            {
                // The key is added together with its first element, so the "live" list is never
                // left empty by this method.
                E2RCommon._SRMicrophones.Add("live", new List<CTIMP018SRMicrophone>());
                E2RCommon._SRMicrophones["live"].Add(o);
            }
        }

        /// <summary>
        /// Returns an output.
        /// </summary>
        /// <returns>
        /// CTIMP013Output_Line
        /// </returns>
        CTIMP013Output_Line GetOutput(decimal eP_EPN)
        {
            // Output lines are searched in E2RCommon._Outputs["live"] by decimal ID, and the first
            // match is returned.
            CTIMP013Output_Line mic = null;
            if (E2RCommon._Outputs.ContainsKey("live"))
            {
                foreach (var item in E2RCommon._Outputs["live"])
                {
                    if ((decimal)item.ID == eP_EPN)
                    {
                        mic = item;
                        break;
                    }
                }
            }
            // A miss returns a new output line that is not stored until SetOutput is called with
            // it.
            if (mic == null)
            {
                // Make a new one.
                mic = new CTIMP013Output_Line();
            }
            return mic;
        }

        /// <summary>
        /// Updates or sets an output.
        /// </summary>
        void SetOutput(CTIMP013Output_Line o)
        {
            // Overwrites the output with the same ID or appends it. A missing "live" entry is
            // added with this output as its only element.
            if (E2RCommon._Outputs.ContainsKey("live"))
            {
                bool foundMic = false;
                for (int index = 0; index < E2RCommon._Outputs["live"].Count; index++)
                {
                    if (E2RCommon._Outputs["live"][index].ID == o.ID)
                    {
                        foundMic = true;
                        E2RCommon._Outputs["live"][index] = o;
                        break;
                    }
                }
                if (!foundMic)
                {
                    E2RCommon._Outputs["live"].Add(o);
                }
            }
            else
            {
                E2RCommon._Outputs.Add("live", new List<CTIMP013Output_Line>());
                E2RCommon._Outputs["live"].Add(o);
            }
        }


        /// <summary>
        /// Returns a haudle output by EPN number.
        /// </summary>
        /// <returns>
        /// CHUD001HOutput_Line
        /// </returns>
        CHUD001HOutput_Line GetHOutput(decimal eP_EPN)
        {
            // Huddle output lookup against E2RCommon._HuddleOuts. As with the other lookups, a
            // miss yields a new instance that is not stored.
            CHUD001HOutput_Line mic = null;
            if (E2RCommon._HuddleOuts.ContainsKey("live"))
            {
                foreach (var item in E2RCommon._HuddleOuts["live"])
                {
                    if ((decimal)item.ID == eP_EPN)
                    {
                        mic = item;
                        break;
                    }
                }
            }
            if (mic == null)
            {
                // Make a new one.
                mic = new CHUD001HOutput_Line();
            }
            return mic;
        }

        /// <summary>
        /// Updates or sets a huddle output.
        /// </summary>
        void SetHOutput(CHUD001HOutput_Line o)
        {
            // Upsert for huddle outputs. The ID match replaces the first equal entry; with no
            // match, including an empty list, the output goes to the end.
            if (E2RCommon._HuddleOuts.ContainsKey("live"))
            {
                bool foundMic = false;
                for (int index = 0; index < E2RCommon._HuddleOuts["live"].Count; index++)
                {
                    if (E2RCommon._HuddleOuts["live"][index].ID == o.ID)
                    {
                        foundMic = true;
                        E2RCommon._HuddleOuts["live"][index] = o;
                        break;
                    }
                }
                if (!foundMic)
                {
                    E2RCommon._HuddleOuts["live"].Add(o);
                }
            }
            else
            {
                E2RCommon._HuddleOuts.Add("live", new List<CHUD001HOutput_Line>());
                E2RCommon._HuddleOuts["live"].Add(o);
            }
        }

        /// <summary>
        /// Returns a virtual reference by EPN number.
        /// </summary>
        /// <returns>
        /// CTIMP013Virtual_Reference
        /// </returns>
        CTIMP013Virtual_Reference GetVirtualReference(decimal eP_EPN)
        {
            // Virtual references are looked up in E2RCommon._VirtualRefs["live"], comparing each
            // ID as a decimal with the requested number.
            CTIMP013Virtual_Reference mic = null;
            if (E2RCommon._VirtualRefs.ContainsKey("live"))
            {
                foreach (var item in E2RCommon._VirtualRefs["live"])
                {
                    if ((decimal)item.ID == eP_EPN)
                    {
                        mic = item;
                        break;
                    }
                }
            }
            // A new reference is returned but not added. Callers that modify it must pass it to
            // SetVirtualReference to keep it.
            if (mic == null)
            {
                // Make a new one.
                mic = new CTIMP013Virtual_Reference();
            }
            return mic;
        }

        /// <summary>
        /// Updates or sets a virtual reference.
        /// </summary>
        void SetVirtualReference(CTIMP013Virtual_Reference o)
        {
            // Replaces the virtual reference with a matching ID or appends it. The list is created
            // under "live" on first use.
            if (E2RCommon._VirtualRefs.ContainsKey("live"))
            {
                bool foundMic = false;
                for (int index = 0; index < E2RCommon._VirtualRefs["live"].Count; index++)
                {
                    if (E2RCommon._VirtualRefs["live"][index].ID == o.ID)
                    {
                        foundMic = true;
                        E2RCommon._VirtualRefs["live"][index] = o;
                        break;
                    }
                }
                if (!foundMic)
                {
                    E2RCommon._VirtualRefs["live"].Add(o);
                }
            }
            else
            {
                E2RCommon._VirtualRefs.Add("live", new List<CTIMP013Virtual_Reference>());
                E2RCommon._VirtualRefs["live"].Add(o);
            }
        }

        /// <summary>
        /// Reads one matrix row of at least seven comma-separated fields: four numbers parsed with
        /// MyConvert.ToDecimal, then three strings. A row with fewer fields indexes past the end of
        /// the split array and throws.
        /// </summary>
        bool ConvertMtxLine(string row, ref List<IRCommand> commands)
        {
            var returnValue = true;
            var clump = row.Split(',');
            var multiCmd = new CMTXCmd();

            multiCmd.MTX.MTX_EPTI = MyConvert.ToDecimal(clump[0]);
            multiCmd.MTX.MTX_EPNI = MyConvert.ToDecimal(clump[1]);
            multiCmd.MTX.MTX_EPTO = MyConvert.ToDecimal(clump[2]);
            multiCmd.MTX.MTX_EPNO = MyConvert.ToDecimal(clump[3]);
            multiCmd.MTX.MTX_CPE = clump[4];
            // Each length field is computed from the string just stored, so the pair always
            // agrees. An empty field gives a length of 0.
            multiCmd.MTX.MTX_CPEL = multiCmd.MTX.MTX_CPE.Length;
            multiCmd.MTX.MTX_CPAT = clump[5];
            multiCmd.MTX.MTX_CPATL = multiCmd.MTX.MTX_CPAT.Length;
            multiCmd.MTX.MTX_CPAV = clump[6];
            multiCmd.MTX.MTX_CPAVL = multiCmd.MTX.MTX_CPAV.Length;
            // Rows whose MTX_EPTO is 16 are not converted into a command. Their MTX record is kept
            // in E2RCommon._Crosspoints["live"] instead. Every such row is appended, so repeated
            // rows produce repeated entries.
            if (multiCmd.MTX.MTX_EPTO == 16)
            {
                // The crosspoint list is created the first time such a row arrives.
                if (!E2RCommon._Crosspoints.ContainsKey("live"))
                {
                    E2RCommon._Crosspoints.Add("live", new List<CMTX>());
                }
                E2RCommon._Crosspoints["live"].Add(multiCmd.MTX);
            }
            else
            {
                string payload = string.Empty;
                // GetEPACommandPayload fills payload through the ref parameter, and the packet
                // below carries it as PayloadData.
                multiCmd.GetEPACommandPayload(ref payload);
                // Each converter in this class builds the same kind of request packet and differs
                // only in CommandType: here it is 6, stack rows use 24 and VoIP rows use 78.
                var pkt = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 6,
                    PacketType = 4,
                    Status = (uint)DaldaVan.Constants.EPAConstants.Request_Response_Status.Request,
                    PayloadData = payload
                };
                // GetDataStream yields the bytes that ConvertFromEpa reads in place of the command
                // object.
                byte[] ds = pkt.GetDataStream();
                // The row text is passed to ThrowNotImplementedException at WARN level for every
                // matrix row that reaches this branch. This happens before the conversion is
                // attempted.
                E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, String.Format("Translating matrix line {0}", row),
                    Slf.LogLevel.WARN);

                // ConvertFromEpa parses the byte stream against VTable and returns the converted
                // command through rmrCmd. convError is not consulted in this method.
                returnValue = CommandConverter.ConvertFromEpa(VTable, ds, out IRCommand rmrCmd, out var convError);
                if (returnValue)
                {
                    commands.Add(rmrCmd);
                }
                else
                {
                    // A failed conversion is treated as success, so the row is left out of
                    // commands without failing the caller. This method returns true on every path
                    // that returns.
                    returnValue = true;
                }
                // The packet is disposed after its data stream has been consumed by the
                // conversion.
                pkt.Dispose();
            }
            return returnValue;
        }

        /// <summary>
        /// Reads a stack row of three fields: two decimals, then a string value whose length is
        /// stored with it. A shorter row throws on the missing index.
        /// </summary>
        bool ConvertStackLine(string row, ref List<IRCommand> commands)
        {
            var clump = row.Split(',');
            var multiCmd = new CSTACKCmd();

            multiCmd.STACK.STACK_BN = MyConvert.ToDecimal(clump[0]);
            multiCmd.STACK.STACK_PN = MyConvert.ToDecimal(clump[1]);
            multiCmd.STACK.STACK_PV = clump[2];
            multiCmd.STACK.STACK_PVL = multiCmd.STACK.STACK_PV.Length;
            string payload = string.Empty;
            multiCmd.GetEPACommandPayload(ref payload);
            // Built like the matrix packet, with command type 24.
            var pkt = new CommPacketStructure(E2RCommon, Kernel)
            {
                CommandType = 24,
                PacketType = 4,
                Status = (uint)DaldaVan.Constants.EPAConstants.Request_Response_Status.Request,
                PayloadData = payload
            };
            byte[] ds = pkt.GetDataStream();
            // Unlike ConvertMtxLine, the outcome here depends on convError as well as on the
            // return value.
            var returnValue = CommandConverter.ConvertFromEpa(VTable, ds, out IRCommand rmrCmd, out var convError);
            if (returnValue)
            {
                commands.Add(rmrCmd);
            }
            else
            {
                // A failure with convError set is passed through as true and adds nothing. A
                // failure without convError keeps returnValue false and reports the row at ERROR
                // level, so only that case can return false.
                if (convError)
                {
                    returnValue = true;
                }
                else
                {
                    E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, String.Format(
                        "Converting stack line {0} failed.", row), Slf.LogLevel.ERROR);
                }
            }
            // Disposed on both the success and failure branches, after the conversion result has
            // been used.
            pkt.Dispose();

            return returnValue;
        }

        /// <summary>
        /// Fills a box device from a data row by matching each header column with the cell at the
        /// same index. The header decides which fields are read, so a row shorter than the header
        /// throws on the missing cell. The PLINK LD MODE column is the exception, with its own
        /// bounds check. Unknown headers and models are reported at ERROR level; the result stays
        /// true.
        /// </summary>
        bool ConvertVBoxLine(string header, string row, ref CVTableDevice device)
        {
            var returnValue = true;
            var clump = row.Split(',');
            var teader = header.Split(',');
            for (int i = 0; i < teader.Length; i++)
            {
                var t = teader[i];
                // Header names are matched exactly and case-sensitively. Pairs such as BOX MODEL
                // and MODEL are aliases that set the same fields.
                switch (t)
                {
                    case "BOX MODEL":
                    case "MODEL":
                        // Maps the model code to a device type. DeviceType, IDNode.Type and
                        // OriginalType are set together, and for most models all three hold the
                        // same value.
                        switch (clump[i])
                        {
                            // Several codes share one type. TIMP-001 and TIMP-005 both give
                            // MPS_RACK, TIMP-002 and TIMP-006 give MPT_RACK, and TIMP-003,
                            // TIMP-004 and TIMP-012 give SP_RACK.
                            case "TIMP-001":
                                // The enum value is narrowed to ushort for DeviceType. IDNode.Type
                                // and OriginalType are then copied from that narrowed field, not
                                // from the enum directly.
                                device.DeviceType = (ushort)DaldaVan.Constants.EPAConstants.MtrxIdEnumerations.MPS_RACK;
                                device.IDNode.Type = (uint)device.DeviceType;
                                device.OriginalType = (uint)device.DeviceType;
                                break;
                            case "TIMP-002":
                                device.DeviceType = (ushort)DaldaVan.Constants.EPAConstants.MtrxIdEnumerations.MPT_RACK;
                                device.IDNode.Type = (uint)device.DeviceType;
                                device.OriginalType = (uint)device.DeviceType;
                                break;
                            case "TIMP-003":
                                device.DeviceType = (ushort)DaldaVan.Constants.EPAConstants.MtrxIdEnumerations.SP_RACK;
                                device.IDNode.Type = (uint)device.DeviceType;
                                device.OriginalType = (uint)device.DeviceType;
                                break;
                            case "TIMP-004":
                                device.DeviceType = (ushort)DaldaVan.Constants.EPAConstants.MtrxIdEnumerations.SP_RACK;
                                device.IDNode.Type = (uint)device.DeviceType;
                                device.OriginalType = (uint)device.DeviceType;
                                break;
                            case "TIMP-005":
                                device.DeviceType = (ushort)DaldaVan.Constants.EPAConstants.MtrxIdEnumerations.MPS_RACK;
                                device.IDNode.Type = (uint)device.DeviceType;
                                device.OriginalType = (uint)device.DeviceType;
                                break;
                            case "TIMP-006":
                                device.DeviceType = (ushort)DaldaVan.Constants.EPAConstants.MtrxIdEnumerations.MPT_RACK;
                                device.IDNode.Type = (uint)device.DeviceType;
                                device.OriginalType = (uint)device.DeviceType;
                                break;
                            case "TIMP-010":
                                device.DeviceType = (ushort)DaldaVan.Constants.EPAConstants.MtrxIdEnumerations.AA_TASHA;
                                device.IDNode.Type = (uint)device.DeviceType;
                                device.OriginalType = (uint)device.DeviceType;
                               break;
                            case "TIMP-011":
                                device.DeviceType = (ushort)DaldaVan.Constants.EPAConstants.MtrxIdEnumerations.AA_KIAN;
                                device.IDNode.Type = (uint)device.DeviceType;
                                device.OriginalType = (uint)device.DeviceType;
                                break;
                            case "TIMP-012":
                                device.DeviceType = (ushort)DaldaVan.Constants.EPAConstants.MtrxIdEnumerations.SP_RACK;
                                device.IDNode.Type = (uint)device.DeviceType;
                                device.OriginalType = (uint)device.DeviceType;
                                break;
                            case "TIMP-013":
                                device.DeviceType = (ushort)DaldaVan.Constants.EPAConstants.MtrxIdEnumerations.AA_SAIRA;
                                device.IDNode.Type = (uint)device.DeviceType;
                                device.OriginalType = (uint)device.DeviceType;
                               break;
                            case "TIMP-014":
                                // The bundle models TIMP-014 and TIMP-015 are the cases where
                                // OriginalType differs from DeviceType. It is set to MPS_RACK and
                                // MPT_RACK respectively, while DeviceType and IDNode.Type hold the
                                // bundle type.
                                device.DeviceType = (ushort)DaldaVan.Constants.EPAConstants.MtrxIdEnumerations.EX_SAIRA_BUNDLE;
                                device.IDNode.Type = (uint)device.DeviceType;
                                device.OriginalType = (uint)DaldaVan.Constants.EPAConstants.MtrxIdEnumerations.MPS_RACK;
                                break;
                            case "TIMP-015":
                                device.DeviceType = (ushort)DaldaVan.Constants.EPAConstants.MtrxIdEnumerations.EX_TASHA_BUNDLE;
                                device.IDNode.Type = (uint)device.DeviceType;
                                device.OriginalType = (uint)DaldaVan.Constants.EPAConstants.MtrxIdEnumerations.MPT_RACK;
                                break;
                        case "TIMP-016":
                                device.DeviceType = (ushort)DaldaVan.Constants.EPAConstants.MtrxIdEnumerations.MPT_TELCO;
                                device.IDNode.Type = (uint)device.DeviceType;
                                device.OriginalType = (uint)device.DeviceType;
                            break;
                            case "TIMP-017":
                                device.DeviceType = (ushort)DaldaVan.Constants.EPAConstants.MtrxIdEnumerations.AA_HARIDRA;
                                device.IDNode.Type = (uint)device.DeviceType;
                                device.OriginalType = (uint)device.DeviceType;
                                break;
                            case "TIMP-018":
                                device.DeviceType = (ushort)DaldaVan.Constants.EPAConstants.MtrxIdEnumerations.AA_SAMIRA;
                                device.IDNode.Type = (uint)device.DeviceType;
                                device.OriginalType = (uint)device.DeviceType;
                                break;
                            case "TIMP-019":
                                device.DeviceType = (ushort)DaldaVan.Constants.EPAConstants.MtrxIdEnumerations.AA_SARIRA;
                                device.IDNode.Type = (uint)device.DeviceType;
                                device.OriginalType = (uint)device.DeviceType;
                                break;
                            case "TIMP-020":
                                device.DeviceType = (ushort)DaldaVan.Constants.EPAConstants.MtrxIdEnumerations.AA_TASHIRA;
                                device.IDNode.Type = (uint)device.DeviceType;
                                device.OriginalType = (uint)device.DeviceType;
                                break;
                            case "TIMP-021":
                                device.DeviceType = (ushort)DaldaVan.Constants.EPAConstants.MtrxIdEnumerations.AA_KIANIRA;
                                device.IDNode.Type = (uint)device.DeviceType;
                                device.OriginalType = (uint)device.DeviceType;
                                break;
                            case "TIMP-022":
                                // The bundle codes TIMP-022, TIMP-023 and TIMP-027 keep
                                // OriginalType equal to DeviceType, unlike TIMP-014 and TIMP-015.
                                device.DeviceType = (ushort)DaldaVan.Constants.EPAConstants.MtrxIdEnumerations.EX_TASHIRA_BUNDLE;
                                device.IDNode.Type = (uint)device.DeviceType;
                                device.OriginalType = (uint)device.DeviceType;
                                break;
                            case "TIMP-023":
                                device.DeviceType = (ushort)DaldaVan.Constants.EPAConstants.MtrxIdEnumerations.EX_KIANIRA_BUNDLE;
                                device.IDNode.Type = (uint)device.DeviceType;
                                device.OriginalType = (uint)device.DeviceType;
                                break;
                            case "TIMP-024":
                                device.DeviceType = (ushort)DaldaVan.Constants.EPAConstants.MtrxIdEnumerations.AA_HARIDRANT;
                                device.IDNode.Type = (uint)device.DeviceType;
                                device.OriginalType = (uint)device.DeviceType;
                                break;
                            case "TIMP-025":
                                device.DeviceType = (ushort)DaldaVan.Constants.EPAConstants.MtrxIdEnumerations.AA_SAMIRANRA;
                                device.IDNode.Type = (uint)device.DeviceType;
                                device.OriginalType = (uint)device.DeviceType;
                                break;
                            case "TIMP-026":
                                device.DeviceType = (ushort)DaldaVan.Constants.EPAConstants.MtrxIdEnumerations.AA_SARIDRA;
                                device.IDNode.Type = (uint)device.DeviceType;
                                device.OriginalType = (uint)device.DeviceType;
                                break;
                        case "TIMP-027":
                                device.DeviceType = (ushort)DaldaVan.Constants.EPAConstants.MtrxIdEnumerations.EX_KIANIRA_BUNDLE_WB;
                                device.IDNode.Type = (uint)device.DeviceType;
                                device.OriginalType = (uint)device.DeviceType;
                            break;
                            // Codes with the HUD prefix are handled in the same switch as the TIMP
                            // codes.
                            case "HUD-001":
                                device.DeviceType = (ushort)DaldaVan.Constants.EPAConstants.MtrxIdEnumerations.AA_HIMIRA;
                                device.IDNode.Type = (uint)device.DeviceType;
                                device.OriginalType = (uint)device.DeviceType;
                                break;
                            case "HUD-002":
                                device.DeviceType = (ushort)DaldaVan.Constants.EPAConstants.MtrxIdEnumerations.AA_NIMITA;
                                device.IDNode.Type = (uint)device.DeviceType;
                                device.OriginalType = (uint)device.DeviceType;
                                break;

                            // An unlisted model leaves the device's three type fields as they were
                            // and is reported together with the model text.
                            default:
                                E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name,
                                    EPPT2RoomRCommon.MyFormat("Box model {0} not implemented", clump[i]), Slf.LogLevel.ERROR);
                                break;
                        }
                        // Ends the outer case. C# does not allow a non-empty case section to fall
                        // through into the serial-number case.
                        break;
                    case "SERIAL No":
                    case "BOX SERIAL No":
                        device.SerialNumber = clump[i];
                        break;
                    case "GLINK ORDER":
                        // An unparseable or out-of-range order becomes 0xFF. For example, "7"
                        // gives 7, while "300" or an empty cell gives 0xFF.
                        device.GLinkOrder = byte.TryParse(clump[i], out byte glNum) ? glNum : (byte)0xFF;
                        break;
                    case "BOX DID":
                    case "DID":
                        string DIDstring = clump[i];
                        // A leading 5 is dropped when more characters follow, so "51003" becomes
                        // "1003" while a lone "5" stays as it is. The cell must not be empty,
                        // since its first character is read before the length test.
                        if (DIDstring[0] == '5' && DIDstring.Length > 1)
                        {
                            DIDstring = DIDstring.Substring(1);
                        }
                        uint DIDuint = MyConvert.ToUInt32(DIDstring);
                        // Values of 1000 and above lose 1000 once. "51003" ends as 3, "1003" also
                        // gives 3, and "2500" gives 1500.
                        if (DIDuint >= 1000)
                            DIDuint -= 1000;
                        // The adjusted number becomes the device's object ID.
                        device.IDNode.ObjectID = DIDuint;
                        break;
                    case "BOX LABEL":
                    case "LABEL":
                        device.Name = clump[i];
                        break;
                    case "BOX VERSION":
                        device.Version = clump[i];
                        break;
                    case "PLINK LD MODE":
                        // This is the only column that checks the row length, so rows written
                        // without it still parse. A missing cell leaves LongDistancePlink
                        // unchanged.
                        if (clump.Length - 1 < i)
                            break;
                        // The cell is converted to a byte first, and that byte to a boolean, both
                        // through MyConvert.
                        device.LongDistancePlink = MyConvert.ToBoolean(MyConvert.ToByte(clump[i]));
                        break;
                    default:
                        // An unrecognised header name does not stop the loop over the remaining
                        // columns' switch; the returned value is unaffected.
                        E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name,
                            EPPT2RoomRCommon.MyFormat("header {0} not implemented", teader[i]), Slf.LogLevel.ERROR);
                        break;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Fills a P-Link record from a header row and a data row, column by column as in
        /// ConvertVBoxLine. Returns false only when the PlinkOrder cell is not a byte. Other
        /// columns that fail to parse leave their fields untouched and do not change the result.
        /// </summary>
        bool ConvertPlinkLine(string header, string row, ref CVTablePlink device)
        {
            var returnValue = true;
            var clump = row.Split(',');
            var teader = header.Split(',');
            // The Type column is held here rather than written to the device and is applied after
            // the loop. It therefore takes effect whether it comes before or after the EPT column.
            int plinkType = 0;
            for (int i = 0; i < teader.Length; i++)
            {
                var t = teader[i];
                switch (t)
                {
                    // Channel columns are accepted but not read.
                    case "IChan":
                    case "OChan":
                        break;
                    case "Type":
                        plinkType = MyConvert.ToInt32(clump[i]); // 2 = Nov DSPLink (P20) ; 17 = XLink (PRP)
                        break;
                    case "SerialNo":
                        device.SerialNumber = clump[i];
                        break;
                    case "PlinkOrder":
                        // A failed parse sets returnValue to false, but the loop continues, so the
                        // remaining columns are still applied.
                        if (byte.TryParse(clump[i], out byte ordernum))
                        {
                            device.PLinkOrder = ordernum;
                        }
                        else
                        {
                            returnValue = false;
                        }
                        break;
                    case "EPT":
                        // The EPT number is resolved through GetObjectFromEPA with 0 as its second
                        // argument. The first item of the result becomes the device type after
                        // narrowing to ushort.
                        if (decimal.TryParse(clump[i], out decimal eptout))
                        {
                            var asd = E2RCommon.GetObjectFromEPA(eptout, 0);
                            device.Type = (uint)(ushort)asd.Item1;
                        }
                        break;
                    case "EPN":
                        // A non-numeric or negative EPN leaves device.ID as it was, without
                        // affecting the result.
                        if (uint.TryParse(clump[i], out uint epnout))
                        {
                            device.ID = epnout;
                        }
                        break;
                    case "BoxName":
                        device.Name = clump[i];
                        break;
                    case "MdoVersion":
                        device.Version = clump[i];
                        break;
                    default:
                        E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name,
                            EPPT2RoomRCommon.MyFormat("header {0} not implemented", teader[i]), Slf.LogLevel.ERROR);
                        break;

                }
            }
            // Since they have the same EP_DT, we have to do this to set the proper type.
            if (device.Type == (uint)RmrProtocol_V10.Constants.EDataType.Plinkb_Gen20)
            {
                // Only the Type values 2 and 17 set D20Type. Any other value, or any device type
                // other than Plinkb_Gen20, leaves D20Type as it was.
                if (plinkType == 2)
                    device.D20Type = (uint)DaldaVan.Enumerations.EType.D20;
                else if (plinkType == 17)
                    device.D20Type = (uint)DaldaVan.Enumerations.EType.XLink;
            }
            return returnValue;
        }

        /// <summary>
        /// Turns one VoIP row into one command per VoIP box in VTable. The row must split into
        /// exactly three fields: the second becomes the parameter name and the third the parameter
        /// value, each stored with its length.
        /// </summary>
        bool ConvertVoipLine(string row, ref List<IRCommand> commands)
        {
            var returnValue = true;
            var clump = row.Split(',');
            // A row with any other field count is reported at ERROR level and skipped. It returns
            // true so the caller does not treat it as a failure.
            if (clump.Length != 3)
            {
                E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name,
                    string.Format("VoIP line should have three items. It has {0}. Aborting line: {1}", clump.Length, row), LogLevel.ERROR);
                return true;
            }

            // Every device that passes IsVoipDevice gets its own command carrying the device name
            // as box name. A row with two VoIP boxes in VTable adds two commands; with none, it
            // adds nothing.
            foreach (var devito in VTable.VTableDevice)
            {
                if (E2RCommon.IsVoipDevice((uint)devito.DeviceType))
                {
                    var multiCmd = new CVOIPCFGCmd();

                    multiCmd.VOIPCFG.VOIPCFG_BXN = devito.Name;
                    multiCmd.VOIPCFG.VOIPCFG_BXNL = devito.Name.Length;
                    multiCmd.VOIPCFG.VOIPCFG_PN = clump[1];
                    multiCmd.VOIPCFG.VOIPCFG_PNL = multiCmd.VOIPCFG.VOIPCFG_PN.Length;
                    multiCmd.VOIPCFG.VOIPCFG_PV = clump[2];
                    multiCmd.VOIPCFG.VOIPCFG_PVL = multiCmd.VOIPCFG.VOIPCFG_PV.Length;
                    string payload = string.Empty;
                    multiCmd.GetEPACommandPayload(ref payload);
                    // Command type 78; otherwise this is the same request packet as for matrix and
                    // stack rows.
                    var pkt = new CommPacketStructure(E2RCommon, Kernel)
                    {
                        CommandType = 78,
                        PacketType = 4,
                        Status = (uint)DaldaVan.Constants.EPAConstants.Request_Response_Status.Request,
                        PayloadData = payload
                    };
                    byte[] ds = pkt.GetDataStream();

                    // returnValue is reassigned for each box, but a failed conversion is turned
                    // back into true, so the method ends with true in every case.
                    returnValue = CommandConverter.ConvertFromEpa(VTable, ds, out IRCommand rmrCmd, out var convError);
                    if (returnValue)
                    {
                        commands.Add(rmrCmd);
                    }
                    else
                    {
                        returnValue = true;
                    }

                    // Each box's packet is disposed inside the loop, after its own conversion.
                    pkt.Dispose();
                }
            }
            return returnValue;
        }



#region subroom parsing
        /// <summary>
        /// Runs the section parsers over each audio configuration of a subroom. Before parsing, a
        /// divider state table built from GetDividerStates for the room and subroom is registered
        /// under the configuration name. A name already present keeps the table registered first.
        /// </summary>
        bool ParseAudioConfigurations(CPhysicalRoom room, string subroomName, uint subroomID, bool isAtomicSubroom,
            CAudioConfiguration[] configs, uint roomNumber, ref EPAT2RoomR.EErrorCodes error)
        {
            var ret = true;
            // An empty configs array runs nothing and returns true.
            foreach (var config in configs)
            {
                if (!_RoomDividerState.ContainsKey(config.Name))
                {
                    var drft = new SRoomDivStateTable(roomNumber, subroomName, config.Name);
                    drft.DividerStates = GetDividerStates(room, subroomID, isAtomicSubroom);
                    _RoomDividerState.Add(config.Name, drft);
                }
                // All parsers share the error argument and run in this fixed order whatever each
                // returns. Because every call assigns ret, the method's result is the value from
                // ParseOutputRefCustomProps for the last configuration.
                ret = ParseBeamFormingMicrophones(config.Name, config.BeamFormingMicrophones, ref error);
                ret = ParseCTBeamFormingMicrophones(config.Name, config.CTBeamformingMicrophones, ref error);
                ret = ParseCT2BeamFormingMicrophones(config.Name, config.CT2BeamFormingMicrophone, ref error);
                ret = ParseCTHBeamFormingMicrophones(config.Name, config.CTHBeamformingMicrophones, ref error);
                ret = ParseCTSpeakers(config.Name, config.CTSpeakerOutput, ref error);
                ret = ParseCT2Speakers(config.Name, config.CT2SpeakerOutput, ref error);
                ret = ParseCTHSpeakers(config.Name, config.CTHSpeakerOutput, ref error);
                ret = ParseCrosspoints(room, config.Name, config.Crosspoints, ref error);
                ret = ParseDanteInput(config.Name, config.DanteInput, ref error);
                ret = ParseDanteOutput(config.Name, config.DanteOutput, ref error);
                ret = ParseDialogMicrophones(config.Name, config.DialogMicrophones, ref error);
                ret = ParseFaders(config.Name, config.Faders, ref error);
                ret = ParseHuddleAuxReceives(config.Name, config.HuddleAuxReceives, ref error);
                ret = ParseHuddleAuxTransmits(config.Name, config.HuddleAuxTransmits, ref error);
                ret = ParseBluetoothReceives(config.Name, config.BluetoothReceives, ref error);
                ret = ParseBluetoothTransmits(config.Name, config.BluetoothTransmits, ref error);
                ret = ParseHuddleLineInputs(config.Name, config.HuddleLineInputs, ref error);
                ret = ParseHuddleMicrophones(config.Name, config.HuddleMicrophones, ref error);
                ret = ParseHuddleOutputs(config.Name, config.HuddleOutputs, ref error);
                ret = ParseHuddleProcBlocks(config.Name, config.HuddleProcBlocks, ref error);
                ret = ParseHuddleSpeakerOutputs(config.Name, config.HuddleSpeakerOutputs, ref error);
                ret = ParseOutputs(config.Name, config.Outputs, ref error);
                ret = ParseSpeakerOutputs(config.Name, config.SpeakerOutput, ref error);
                ret = ParseMicrophones(config.Name, config.Microphones, ref error);
                ret = ParseStandardMicrophones(config.Name, config.StandardMicrophone, ref error);
                ret = ParseSoundReinforcements(config.Name, config.VoiceLifts, ref error);
                // The gating group and output reference property parsers take the subroom name as
                // well as the configuration name, and they do not receive the error argument.
                ret = ParseGatingGroupPropsObjs(subroomName, config.Name, config.GatingGroupPropsObjs);
                ret = ParseProcBlocks(config.Name, config.ProcBlocks, ref error);
                ret = ParseTelcoReceives(config.Name, config.TelcoReceives, ref error);
                ret = ParseTelcoTransmits(config.Name, config.TelcoTransmits, ref error);
                ret = ParseUsbReceives(config.Name, config.UsbReceives, ref error);
                ret = ParseUsbTransmits(config.Name, config.UsbTransmits, ref error);
                // ParseVoipReceives and ParseVoipTransmits run twice per configuration: first with
                // the SkypeReceives and SkypeTransmits arrays, later with VoipReceives and
                // VoipTransmits.
                ret = ParseVoipReceives(config.Name, config.SkypeReceives, ref error);
                ret = ParseVoipTransmits(config.Name, config.SkypeTransmits, ref error);
                ret = ParseUsbReceiveExps(config.Name, config.UsbReceiveExps, ref error);
                ret = ParseUsbTransmitExps(config.Name, config.UsbTransmitExps, ref error);
                ret = ParseBasicMicrophones(config.Name, config.BasicMicrophones, ref error);
                ret = ParseDialog360Microphones(config.Name, config.Dialog360Microphone, ref error);
                ret = ParseDialog360Speakers(config.Name, config.Dialog360SpeakerOutput, ref error);
                // ParseCustomEvents receives the event array without the configuration name.
                ret = ParseCustomEvents(config.ConvergeMatrixEvents, ref error);
                ret = ParseEventActions(config.Name, config.EventActions, ref error);
                // ParseInputs and ParseOutputRefs are called without any configuration data.
                ret = ParseInputs();
                ret = ParseOutputGRs(config.Name, config.OutputGRs, ref error);
                ret = ParseOutputRefs();
                ret = ParseVoipReceives(config.Name, config.VoipReceives, ref error);
                ret = ParseVoipTransmits(config.Name, config.VoipTransmits, ref error);
                ret = ParseCameraPreset(config.Name, config.CameraPreset, ref error);
                ret = ParseTruthTable(config.Name, config.TruthConfig, ref error);
                ret = ParseOutputRefProps(subroomName, config.Name, config.OutputRefPropsArray);
                ret = ParseOutputRefCustomProps(subroomName, config.Name, config.OutputRefCustomPropsArray);

            }
            // With at least one configuration, this is the last parser's result rather than a
            // combination of all of them.
            return ret;
        }
#endregion
    }
}

using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.IO.Compression;
using System.Collections.Concurrent;
using System.Timers;

namespace RenroNor
{
    public partial class RoomRConverter
    {
        /// <summary>
        /// This orders the given target strings by the longest common substring with.
        /// </summary>
        /// <param name="source">Source string against which targets are to be compared.</param>
        /// <param name="targets">Array of strings that have to be compared to source.</param>
        private static string[] GetSortedTargets(string source, string[] targets)
        {
            // Maps each target to the length of its longest common substring with source.
            // Dictionary.Add throws ArgumentException if targets holds the same string twice, and
            // a null targets array fails at the foreach.
            Dictionary<string, int> longestSubstringsComparedTuTargets = new Dictionary<string, int>();
            foreach (string target in targets)
            {
                int longestSubstringLength = GetLCSLen(source, target);
                longestSubstringsComparedTuTargets.Add(target, longestSubstringLength);
            }
            // Sorts longest match first. Example: source "mic_left" with targets {"spk", "mic_l"}
            // gives lengths -1 (no shared character) and 5, so the result is {"mic_l", "spk"}.
            // Targets with no shared character sort after every target that shares at least one.
            return longestSubstringsComparedTuTargets.OrderByDescending(x => x.Value).Select(x => x.Key).ToArray();
        }

        /// <summary>
        /// Dynamic-programming longest common substring. LCSuff[i, j] holds the length of the
        /// common run that ends at str1[i] and str2[j]. The best value seen over the whole table is
        /// returned.
        /// </summary>
        private static int GetLCSLen(string str1, string str2)
        {
            // The table is str1.Length by str2.Length. If either string is empty, the table is
            // empty and neither loop runs.
            int[,] LCSuff = new int[str1.Length, str2.Length];

            // Starts at -1, not 0, so strings with no character in common, or an empty string,
            // return -1 rather than 0.
            int result = -1;

            string subs = string.Empty;

            // Index in str1 where the best run ends. It stays -1 when no characters match.
            int minIdx = -1;

            for (int i = 0; i < str1.Length; ++i)
            {
                for (int j = 0; j < str2.Length; ++j)
                {
                    if (str1[i] == str2[j])
                    {
                        // On the first row or column there is no diagonal predecessor, so a match
                        // there starts a run of 1.
                        if (i == 0 || j == 0)
                        {
                            LCSuff[i, j] = 1;
                        }
                        else
                        {
                            // Extends the run from the diagonal cell. Example: str1 "abc" and str2
                            // "xbc" give 1 at (1,1) for 'b', then 2 at (2,2) for 'c', so the
                            // result is 2.
                            LCSuff[i, j] = LCSuff[i - 1, j - 1] + 1;
                        }

                        // The strict > keeps the earliest run (lowest i) when several runs share
                        // the maximal length.
                        if (LCSuff[i, j] > result)
                        {
                            result = LCSuff[i, j];
                            minIdx = i;
                        }
                    }
                    else
                    {
                        // A mismatch breaks the run, so a later diagonal match restarts from 1.
                        LCSuff[i, j] = 0;
                    }
                }
            }

            for (int i = minIdx - result + 1; i <= minIdx; i++)
            {
                subs += str1[i];
            }

            return result;
        }

        /// <summary>
        /// Converts the truth-table rows of one device, sending one or more SET_TT commands per row
        /// into commands. When the file does not belong to devName it returns true at once, so a
        /// skipped file counts as success. Otherwise it returns the last row's result, stopping at
        /// the first false.
        /// </summary>
        private bool GetTruthTableCommands(string devName, string liveValues, string fileName, ref List<IRCommand> commands)
        {
            bool converted = true;
            // Splitting on both '\n' and '\r' with RemoveEmptyEntries treats CRLF, LF and CR
            // endings alike and drops blank lines. Row indices therefore count only non-empty
            // lines.
            string[] lines = liveValues.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            // Only the part of fileName from the first ']' onward is searched for devName, so text
            // before the bracket cannot produce a match. A name without ']' gives IndexOf -1,
            // which Substring rejects with ArgumentOutOfRangeException.
            if (!fileName.Substring(fileName.IndexOf(']')).Contains(devName))
            {
                return converted;
            }
            // Data rows start at index 2. The first two non-empty lines are never converted.
            for (int j = 2; j < lines.Length; j++)
            {
                // This uses Contains, not equality. Any row with END anywhere in it ends the
                // table, and rows after it are ignored.
                if (lines[j].Contains("END"))
                {
                    break;
                }
                converted = ConvertTruthTableLine(devName, fileName, lines[j], ref commands);
                if (!converted)
                {
                    break;
                }
            }
            return converted;
        }

        /// <summary>
        /// Builds one VISCACMD command object from a comma-separated row and sends it, once per
        /// beam when column 4 holds more than one character. Columns 0, 3 and 4 are read, so a row
        /// with fewer than five fields throws IndexOutOfRangeException.
        /// </summary>
        private bool ConvertTruthTableLine(string devName, string fileName, string row, ref List<IRCommand> commands)
        {
            bool converted = true;

            string[] values = row.Split(new char[] { ',' });
            // One command object per row, reused for every beam of that row.
            DaldaVan.CVISCACMDCmd eobj = new DaldaVan.CVISCACMDCmd();
            eobj.VISCACMD.VISCACMD_BXN = devName;
            // Every string field is paired with an L field holding its character count as a
            // decimal. A string assigned here needs its length field updated alongside it.
            eobj.VISCACMD.VISCACMD_BXNL = (decimal)eobj.VISCACMD.VISCACMD_BXN.Length;
            eobj.VISCACMD.VISCACMD_CMD = "SET_TT";
            eobj.VISCACMD.VISCACMD_CMDL = (decimal)eobj.VISCACMD.VISCACMD_CMD.Length;
            eobj.VISCACMD.VISCACMD_V1 = values[0];
            eobj.VISCACMD.VISCACMD_V1L = (decimal)eobj.VISCACMD.VISCACMD_V1.Length;
            eobj.VISCACMD.VISCACMD_V2 = values[3];
            eobj.VISCACMD.VISCACMD_V2L = (decimal)eobj.VISCACMD.VISCACMD_V2.Length;
            // V4 carries the whole fileName, not only the part after ']' that was matched against
            // devName.
            eobj.VISCACMD.VISCACMD_V4 = fileName;
            eobj.VISCACMD.VISCACMD_V4L = (decimal)eobj.VISCACMD.VISCACMD_V4.Length;
            // A single character is sent unchanged. Longer values are split into one-beam masks
            // below.
            if (values[4].Length == 1)
            {
                eobj.VISCACMD.VISCACMD_V3 = values[4];
                eobj.VISCACMD.VISCACMD_V3L = (decimal)eobj.VISCACMD.VISCACMD_V3.Length;
                converted = SendTruthTableCmd(commands, eobj);
            }
            else
            {
                // Sends one command per character, each keeping only that position. Example: "10X"
                // sends "1..", ".0." and "..X". An empty column 4 sends nothing, and the row still
                // returns true.
                for (int i = 0; i < values[4].Length; i++)
                {
                    eobj.VISCACMD.VISCACMD_V3 = GetSingleBeam(values[4], i);
                    eobj.VISCACMD.VISCACMD_V3L = (decimal)eobj.VISCACMD.VISCACMD_V3.Length;
                    // Only the last send's result is kept. SendTruthTableCmd returns true on both
                    // of its branches, so this method returns true whenever it returns at all.
                    converted = SendTruthTableCmd(commands, eobj);
                }
            }
            return converted;
        }

        /// <summary>
        /// Returns a string as long as vals, with vals[index] at position index and '.' everywhere
        /// else. Example: ("abc", 1) gives ".b.". An index outside 0..Length-1 yields all dots.
        /// </summary>
        private string GetSingleBeam(string vals, int index)
        {
            string result = string.Empty;
            for (int i = 0; i < vals.Length; i++)
            {
                if (i == index)
                {
                    result += vals[i].ToString();
                }
                else
                {
                    result += ".";
                }
            }
            return result;
        }

        /// <summary>
        /// Serializes eobj into an EPA payload and wraps it in a CommPacketStructure. It then
        /// converts the packet's data stream with CommandConverter.ConvertFromEpa and appends the
        /// resulting command when conversion succeeds.
        /// </summary>
        private bool SendTruthTableCmd(List<IRCommand> commands, DaldaVan.CVISCACMDCmd eobj)
        {
            bool converted;
            string str = string.Empty;
            // The payload is captured as an immutable string at this point. The caller can
            // therefore change V3 for the next beam without altering a command already converted.
            eobj.GetEPACommandPayload(ref str);
            string cmdToConvert = str;
            CommPacketStructure commPkt = new CommPacketStructure(this.E2RCommon, this.Kernel)
            {
                CommandType = 0x57u,
                PacketType = 4u,
                Status = 1,
                PayloadData = cmdToConvert
            };
            var epaPacket = commPkt.GetDataStream();

            IRCommand irCmd;
            bool sendPass;
            converted = CommandConverter.ConvertFromEpa(VTable, epaPacket, out irCmd, out sendPass);
            if (converted == true)
            {
                commands.Add(irCmd);
            }
            else
            {
                // A failed conversion adds nothing but is reported as true. One unconvertible
                // command therefore neither stops the row loop nor fails the table.
                converted = true;
            }
            // Dispose runs only after ConvertFromEpa has consumed epaPacket, on both outcomes.
            commPkt.Dispose();
            return converted;
        }

        /// <summary>
        /// Converts the Dante rows for devName, stopping at END or at the first row
        /// ConvertDanteLine rejects, and returns that row's result.
        /// </summary>
        private bool GetDanteCommands(string devName, string danteLiveValues, ref List<IRCommand> commands)
        {
            bool converted = true;
            string[] lines = danteLiveValues.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            for (int j = 2; j < lines.Length; j++)
            {
                if (lines[j].Contains("END"))
                {
                    break;
                }
                bool isRxAudioSection = false;
                // The receive-side flag depends only on lines[0] containing RX. It is therefore
                // the same for every row of the section, even though it is recomputed per row.
                if (lines[0].Contains("RX"))
                {
                    isRxAudioSection = true;
                }
                else
                {
                    isRxAudioSection = false;
                }
                converted = ConvertDanteLine(devName, lines[j], ref commands, isRxAudioSection);
                if (!converted)
                {
                    break;
                }
            }
            return converted;
        }

        /// <summary>
        /// Uses the same row walk with no device filter. Each row goes to ConvertGatingGroupLine,
        /// and the first false stops the loop.
        /// </summary>
        private bool GetGatingGroupCommands(string gatingGroupLiveValues, ref List<IRCommand> commands)
        {
            bool converted = true;
            string[] lines = gatingGroupLiveValues.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            for (int j = 2; j < lines.Length; j++)
            {
                if (lines[j].Contains("END"))
                {
                    break;
                }
                converted = ConvertGatingGroupLine(lines[j], ref commands);
                if (!converted)
                {
                    break;
                }
            }
            return converted;
        }

        /// <summary>
        /// Converts network port rows for devName. Nothing is appended to a command list here, and
        /// lines[1] is passed alongside every data row.
        /// </summary>
        private bool GetNetworkPortData(string devName, string networkPortData)
        {
            bool converted = true;
            string[] lines = networkPortData.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            for (int j = 2; j < lines.Length; j++)
            {
                if (lines[j].Contains("END"))
                {
                    break;
                }
                // An exception in one row is reported and recorded as false, but the loop
                // continues. The returned value therefore reflects only the last row processed
                // before END or the end of the text.
                try
                {
                    converted = ConvertNetworkLine(devName, lines[1], lines[j]);
                }
                catch
                {
                    this.E2RCommon.ThrowNotImplementedException(nameof(ConvertNetworkLine), "Catching exception returning FALSE:", Slf.LogLevel.Debug);
                    converted = false;
                }
            }
            return converted;
        }
        /// <summary>
        /// Converts endpoint rows through ConvertEPLine, which appends to commands.
        /// </summary>
        private bool GetEndPointCommands(string endpointLiveValues, ref List<IRCommand> commands)
        {
            bool converted = true;
            string[] lines = endpointLiveValues.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            for (int j = 2; j < lines.Length; j++)
            {
                if (lines[j].Contains("END"))
                {
                    break;
                }
                // Unlike the matrix and gating loops, neither a false result nor an exception
                // stops the walk. Every row up to END is tried, and the return value is that of
                // the last row. The error report includes the row index j and the row text.
                try
                {
                    converted = ConvertEPLine(lines[j], ref commands);
                }
                catch
                {
                    converted = false;
                    this.E2RCommon.ThrowNotImplementedException(nameof(GetEndPointCommands), $"Invalid EP Command - Line({j}): {lines[j]}", Slf.LogLevel.Error);
                }
            }
            return converted;
        }
        /// <summary>
        /// Converts matrix rows, stopping at END or at the first row ConvertMtxLine rejects, and
        /// returns that row's result.
        /// </summary>
        private bool GetMatrixCommands(string matrixLiveValues, ref List<IRCommand> commands)
        {
            bool converted = true;
            string[] lines = matrixLiveValues.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            for (int j = 2; j < lines.Length; j++)
            {
                if (lines[j].Contains("END"))
                {
                    break;
                }
                converted = ConvertMtxLine(lines[j], ref commands);
                if (!converted)
                {
                    break;
                }
            }
            return converted;
        }

        /// <summary>
        /// Finds the object that uses eBUSS_CHAN as its reference channel and returns its EPA data
        /// from GetEPDataFromSystemNumbering. The live collections are searched in a fixed order,
        /// and each search stops at its own first match. Later collections are still searched,
        /// though, so a later match replaces an earlier one.
        /// </summary>
        private Tuple<byte, ushort, ushort> GetOutputRefType(ushort eBUSS_CHAN)
        {
            // This (0, 0, 0) is returned when no collection matches, and the caller then passes it
            // to GetOutputRef.
            var retval = new Tuple<byte, ushort, ushort>(0, 0, 0);
            bool got = false;
            // Each collection is keyed by configuration name, and only the "live" entry is
            // searched. A missing key skips that collection.
            if (this.E2RCommon._Outputs.ContainsKey("live"))
            {
                foreach (DaldaVan.CTIMP013Output_Line optData in this.E2RCommon._Outputs["live"])
                {
                    if (optData.TIMP013Output_LineEBUSS.EBUSS_REF_CHAN == eBUSS_CHAN)
                    {
                        this.E2RCommon.ThrowNotImplementedException(nameof(GetOutputRefType), $"found ref chan {eBUSS_CHAN} on output {optData.ID}");
                        // Each collection passes its own first argument to
                        // GetEPDataFromSystemNumbering, together with the matched entry's ID.
                        retval = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(07, optData.ID);
                        got = true;
                        break;
                    }
                }
            }
            if (this.E2RCommon._Speakers.ContainsKey("live"))
            {
                foreach (DaldaVan.CTIMP017Speaker spkData in this.E2RCommon._Speakers["live"])
                {
                    if (spkData.TIMP017SpeakerEBUSS.TIMP017SpeakerEBUSS_EBUSS_REF_CHAN == eBUSS_CHAN)
                    {
                        this.E2RCommon.ThrowNotImplementedException(nameof(GetOutputRefType), $"found ref chan {eBUSS_CHAN} on speaker {spkData.ID}");
                        retval = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(08, spkData.ID);
                        got = true;
                        break;
                    }
                }
            }
            if (this.E2RCommon._CTSpeakers.ContainsKey("live"))
            {
                foreach (DaldaVan.CTIMP013CT_Beamforming_Speaker ctSpk in this.E2RCommon._CTSpeakers["live"])
                {
                    if (ctSpk.TIMP013CT_Beamforming_SpeakerEBUSS.TIMP013CT_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN == eBUSS_CHAN)
                    {
                        this.E2RCommon.ThrowNotImplementedException(nameof(GetOutputRefType), $"found ref chan {eBUSS_CHAN} on ct speaker {ctSpk.ID}");
                        retval = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(47, ctSpk.ID);
                        got = true;
                        break;
                    }
                }
            }
            if (this.E2RCommon._CT2Speakers.ContainsKey("live"))
            {
                foreach (DaldaVan.CTIMP013Bma360_Speaker ctSpk in this.E2RCommon._CT2Speakers["live"])
                {
                    if (ctSpk.TIMP013Bma360_SpeakerEBUSS.TIMP013Bma360_SpeakerEBUSS_EBUSS_REF_CHAN == eBUSS_CHAN)
                    {
                        this.E2RCommon.ThrowNotImplementedException(nameof(GetOutputRefType), $"found ref chan {eBUSS_CHAN} on ct speaker {ctSpk.ID}");
                        retval = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(49, ctSpk.ID);
                        got = true;
                        break;
                    }
                }
            }
            if (this.E2RCommon._CTHSpeakers.ContainsKey("live"))
            {
                foreach (DaldaVan.CHUD001CTH_Beamforming_Speaker ctHSpk in this.E2RCommon._CTHSpeakers["live"])
                {
                    if (ctHSpk.HUD001CTH_Beamforming_SpeakerEBUSS.HUD001CTH_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN == eBUSS_CHAN)
                    {
                        this.E2RCommon.ThrowNotImplementedException(nameof(GetOutputRefType), $"found ref chan {eBUSS_CHAN} on CTH speaker {ctHSpk.ID}");
                        retval = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(51, ctHSpk.ID);
                        got = true;
                        break;
                    }
                }
            }
            if (this.E2RCommon._HuddleOuts.ContainsKey("live"))
            {
                foreach (DaldaVan.CHUD001HOutput_Line optData in this.E2RCommon._HuddleOuts["live"])
                {
                    if (optData.HUD001HOutput_LineEBUSS.HUD001HOutput_LineEBUSS_EBUSS_REF_CHAN == eBUSS_CHAN)
                    {
                        this.E2RCommon.ThrowNotImplementedException(nameof(GetOutputRefType), $"found ref chan {eBUSS_CHAN} on huddle output {optData.ID}");
                        retval = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(40, optData.ID);
                        got = true;
                        break;
                    }
                }
            }
            if (this.E2RCommon._HuddleSpeakers.ContainsKey("live"))
            {
                foreach (DaldaVan.CHUD001HSpeaker spkData in this.E2RCommon._HuddleSpeakers["live"])
                {
                    if (spkData.HUD001HSpeakerEBUSS.HUD001HSpeakerEBUSS_EBUSS_REF_CHAN == eBUSS_CHAN)
                    {
                        this.E2RCommon.ThrowNotImplementedException(nameof(GetOutputRefType), $"found ref chan {eBUSS_CHAN} on huddle speaker {spkData.ID}");
                        retval = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(41, spkData.ID);
                        got = true;
                        break;
                    }
                }
            }
            // Virtual references are searched only when got is still false. They act as a fallback
            // when no output or speaker matched.
            if ((got == false) && (this.E2RCommon._VirtualRefs.ContainsKey("live")))
            {
                foreach (DaldaVan.CTIMP013Virtual_Reference vtData in this.E2RCommon._VirtualRefs["live"])
                {
                    if (vtData.TIMP013Virtual_ReferenceEBUSS.TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN == eBUSS_CHAN)
                    {
                        this.E2RCommon.ThrowNotImplementedException(nameof(GetOutputRefType), $"found ref chan {eBUSS_CHAN} on vref {vtData.ID}");
                        retval = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(16, vtData.ID);
                        got = true;
                        break;
                    }
                }
            }
            return retval;
        }

        /// <summary>
        /// Builds ReferenceChange matrix commands for each live microphone of every family whose
        /// reference channel is nonzero, then converts each live crosspoint. Each microphone block
        /// resolves the RoomR logical input channel and looks up the object holding the reference
        /// channel. It resolves that object's location and adds a command only if the lookup
        /// reports success.
        /// </summary>
        private bool GetReferenceCommands(ref List<IRCommand> commands, ref EConvertTypes converted)
        {
            // Only the crosspoint loop changes retval, so the reference sections never make this
            // method return false.
            bool retval = true;
            /***
             * live files are way easier to parse...
             */

            if (this.E2RCommon._Microphones.ContainsKey("live"))
            {
                foreach (DaldaVan.CTIMP013Microphone mic in this.E2RCommon._Microphones["live"])
                {
                    // A zero channel skips the microphone without producing a command.
                    if (mic.TIMP013MicrophoneEBUSS.EBUSS_CHAN != 0)
                    {
                        // Each family sets Route, its own input routable type and crosspoint type
                        // 1.
                        var routable = new COutputRefCpt
                        {
                            Route = true,
                            InputRoutableType = (short)ERoutableType.idTypeInputAec, //microphone
                            OutputRefCrosspointType = 1                              //INPUT -> INPUT
                        };

                        // Every block below repeats this pattern, each with its own numbering
                        // argument and input type.
                        var searchid = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(1, mic.ID);
                        var tmp = this.E2RCommon.GetRoomrLogicalChannelFromEPA(searchid.Item1, (uint)routable.InputRoutableType, searchid.Item3, Kernel, VTable);
                        // uint.MaxValue means no logical channel was found, and such a microphone
                        // is skipped without a report.
                        if (tmp != uint.MaxValue)
                        {
                            routable.InputChannelID = tmp;
                            // When no object uses this channel, the reference is (0, 0, 0) and
                            // takes the GetOutputRef path.
                            var reference = GetOutputRefType(mic.TIMP013MicrophoneEBUSS.EBUSS_CHAN);
                            bool found = false;
                            // Item2 == 16 selects the custom-source path. There,
                            // OutputRefPropsLocID is resolved before GetCustomOutputRef is called.
                            // The other path calls GetOutputRef without setting it first.
                            if (reference.Item2 == 16)
                            {
                                //custom sourceID so find and move on...
                                routable.OutputRefPropsLocID = this.E2RCommon.GetRoomrLocationIdFromEPA(VTable, Kernel, false, reference.Item1, reference.Item2, reference.Item3, 0, 0, 0);
                                found = GetCustomOutputRef(routable, reference, found);
                            }
                            else
                            {
                                found = GetOutputRef(routable, reference, found);
                            }

                            if (found)
                            {
                                var cmd = new CMatrixCmd
                                {
                                    MatrixCmdType = (byte)CMatrixCmd.EMatrixCmd.ReferenceChange,
                                    OutputRefCpt = routable
                                };
                                // The log line reads IDNode[0] and IDNode[1]. A found reference
                                // therefore needs a location ID with at least two nodes.
                                this.E2RCommon.ThrowNotImplementedException(nameof(GetReferenceCommands), $"Adding Reference packet: {(ERoutableType)cmd.OutputRefCpt.InputRoutableType} to " +
                                    $"{cmd.OutputRefCpt.OutputRefPropsLocID.IDNode[0].ObjectID} " + $"{cmd.OutputRefCpt.OutputRefPropsLocID.IDNode[1].ObjectID}");
                                commands.Add(cmd);
                            }
                        }
                    }
                }
                // The ReferenceCommands flag is set whenever live microphones exist, even if no
                // command was added. Of the later sections, only the huddle microphones set it
                // too.
                converted |= EConvertTypes.ReferenceCommands;
            }

            /***
             * beamforming
             */

            if (this.E2RCommon._BeamFormingMicrophones.ContainsKey("live"))
            {
                // Beamforming microphones follow the same steps with the beamform input type.
                foreach (DaldaVan.CTIMP013Beamforming_Mic mic in this.E2RCommon._BeamFormingMicrophones["live"])
                {
                    if (mic.TIMP013Beamforming_MicEBUSS.TIMP013Beamforming_MicEBUSS_EBUSS_CHAN != 0)
                    {
                        var routable = new COutputRefCpt
                        {
                            Route = true,
                            InputRoutableType = (short)ERoutableType.idTypeInputBeamform, //microphone
                            OutputRefCrosspointType = 1                              //INPUT -> INPUT
                        };

                        var searchid = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(13, mic.ID);
                        var tmp = this.E2RCommon.GetRoomrLogicalChannelFromEPA(searchid.Item1, (uint)routable.InputRoutableType, searchid.Item3, Kernel, VTable);
                        if (tmp != uint.MaxValue)
                        {
                            routable.InputChannelID = tmp;
                            var reference = GetOutputRefType(mic.TIMP013Beamforming_MicEBUSS.TIMP013Beamforming_MicEBUSS_EBUSS_CHAN);
                            bool found = false;
                            if (reference.Item2 == 16)
                            {
                                //custom sourceID so find and move on...
                                routable.OutputRefPropsLocID = this.E2RCommon.GetRoomrLocationIdFromEPA(VTable, Kernel, false, reference.Item1, reference.Item2, reference.Item3, 0, 0, 0);
                                found = GetCustomOutputRef(routable, reference, found);
                            }
                            else
                            {
                                found = GetOutputRef(routable, reference, found);
                            }

                            if (found)
                            {
                                var cmd = new CMatrixCmd
                                {
                                    MatrixCmdType = (byte)CMatrixCmd.EMatrixCmd.ReferenceChange,
                                    OutputRefCpt = routable
                                };
                                this.E2RCommon.ThrowNotImplementedException(nameof(GetReferenceCommands), $"Adding Reference packet: {(ERoutableType)cmd.OutputRefCpt.InputRoutableType} to " +
                                    $"{cmd.OutputRefCpt.OutputRefPropsLocID.IDNode[0].ObjectID} " + $"{cmd.OutputRefCpt.OutputRefPropsLocID.IDNode[1].ObjectID}");
                                commands.Add(cmd);
                            }
                        }
                    }
                }
            }

            /***
             * CT beamforming
             */
            if (this.E2RCommon._CTBeamFormingMicrophones.ContainsKey("live"))
            {
                // CT beamforming microphones follow the same steps with the centertalk input type.
                foreach (DaldaVan.CTIMP013CT_Beamforming_Mic mic in this.E2RCommon._CTBeamFormingMicrophones["live"])
                {
                    if (mic.TIMP013CT_Beamforming_MicEBUSS.TIMP013CT_Beamforming_MicEBUSS_EBUSS_CHAN != 0)
                    {
                        var routable = new COutputRefCpt
                        {
                            Route = true,
                            InputRoutableType = (short)ERoutableType.idTypeInputCentertalk, //CT beamform
                            OutputRefCrosspointType = 1                              //INPUT -> INPUT
                        };

                        var searchid = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(45, mic.ID);
                        var tmp = this.E2RCommon.GetRoomrLogicalChannelFromEPA(searchid.Item1, (uint)routable.InputRoutableType, searchid.Item3, Kernel, VTable);
                        if (tmp != uint.MaxValue)
                        {
                            routable.InputChannelID = tmp;
                            var reference = GetOutputRefType(mic.TIMP013CT_Beamforming_MicEBUSS.TIMP013CT_Beamforming_MicEBUSS_EBUSS_CHAN);
                            bool found = false;
                            if (reference.Item2 == 16)
                            {
                                //custom sourceID so find and move on...
                                routable.OutputRefPropsLocID = this.E2RCommon.GetRoomrLocationIdFromEPA(VTable, Kernel, false, reference.Item1, reference.Item2, reference.Item3, 0, 0, 0);
                                found = GetCustomOutputRef(routable, reference, found);
                            }
                            else
                            {
                                found = GetOutputRef(routable, reference, found);
                            }

                            if (found)
                            {
                                var cmd = new CMatrixCmd
                                {
                                    MatrixCmdType = (byte)CMatrixCmd.EMatrixCmd.ReferenceChange,
                                    OutputRefCpt = routable
                                };
                                this.E2RCommon.ThrowNotImplementedException(nameof(GetReferenceCommands), $"Adding Reference packet: {(ERoutableType)cmd.OutputRefCpt.InputRoutableType} to " +
                                    $"{cmd.OutputRefCpt.OutputRefPropsLocID.IDNode[0].ObjectID} " + $"{cmd.OutputRefCpt.OutputRefPropsLocID.IDNode[1].ObjectID}");
                                commands.Add(cmd);
                            }
                        }
                    }
                }
            }

            /***
             * CT2 beamforming
             */

            if (this.E2RCommon._CT2BeamFormingMicrophones.ContainsKey("live"))
            {
                // CT2 microphones follow the same steps with their own input type and numbering.
                foreach (DaldaVan.CTIMP013Bma360_Mic mic in this.E2RCommon._CT2BeamFormingMicrophones["live"])
                {
                    if (mic.TIMP013Bma360_MicEBUSS.TIMP013Bma360_MicEBUSS_EBUSS_CHAN != 0)
                    {
                        var routable = new COutputRefCpt
                        {
                            Route = true,
                            InputRoutableType = (short)ERoutableType.idTypeCt2MicBeamform, //CT beamform
                            OutputRefCrosspointType = 1                              //INPUT -> INPUT
                        };

                        var searchid = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(48, mic.ID);
                        var tmp = this.E2RCommon.GetRoomrLogicalChannelFromEPA(searchid.Item1, (uint)routable.InputRoutableType, searchid.Item3, Kernel, VTable);
                        if (tmp != uint.MaxValue)
                        {
                            routable.InputChannelID = tmp;
                            var reference = GetOutputRefType(mic.TIMP013Bma360_MicEBUSS.TIMP013Bma360_MicEBUSS_EBUSS_CHAN);
                            bool found = false;
                            if (reference.Item2 == 16)
                            {
                                routable.OutputRefPropsLocID = this.E2RCommon.GetRoomrLocationIdFromEPA(VTable, Kernel, false, reference.Item1, reference.Item2, reference.Item3, 0, 0, 0);
                                found = GetCustomOutputRef(routable, reference, found);
                            }
                            else
                            {
                                found = GetOutputRef(routable, reference, found);
                            }

                            if (found)
                            {
                                var cmd = new CMatrixCmd
                                {
                                    MatrixCmdType = (byte)CMatrixCmd.EMatrixCmd.ReferenceChange,
                                    OutputRefCpt = routable
                                };
                                this.E2RCommon.ThrowNotImplementedException(nameof(GetReferenceCommands), $"Adding Reference packet: {(ERoutableType)cmd.OutputRefCpt.InputRoutableType} to " +
                                    $"{cmd.OutputRefCpt.OutputRefPropsLocID.IDNode[0].ObjectID} " + $"{cmd.OutputRefCpt.OutputRefPropsLocID.IDNode[1].ObjectID}");
                                commands.Add(cmd);
                            }
                        }
                    }
                }
            }

            /***
             * CTH beamforming
             */

            if (this.E2RCommon._CTHBeamFormingMicrophones.ContainsKey("live"))
            {
                // CTH microphones follow the same steps with their own input type and numbering.
                foreach (DaldaVan.CHUD001CTH_Beamforming_Mic mic in this.E2RCommon._CTHBeamFormingMicrophones["live"])
                {
                    if (mic.HUD001CTH_Beamforming_MicEBUSS.HUD001CTH_Beamforming_MicEBUSS_EBUSS_CHAN != 0)
                    {
                        var routable = new COutputRefCpt
                        {
                            Route = true,
                            InputRoutableType = (short)ERoutableType.idTypeCthMicBeamform, //CTH beamform
                            OutputRefCrosspointType = 1                              //INPUT -> INPUT
                        };

                        var searchid = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(50, mic.ID);
                        var tmp = this.E2RCommon.GetRoomrLogicalChannelFromEPA(searchid.Item1, (uint)routable.InputRoutableType, searchid.Item3, Kernel, VTable);
                        if (tmp != uint.MaxValue)
                        {
                            routable.InputChannelID = tmp;
                            var reference = GetOutputRefType(mic.HUD001CTH_Beamforming_MicEBUSS.HUD001CTH_Beamforming_MicEBUSS_EBUSS_CHAN);
                            bool found = false;
                            if (reference.Item2 == 16)
                            {
                                //custom sourceID so find and move on...
                                routable.OutputRefPropsLocID = this.E2RCommon.GetRoomrLocationIdFromEPA(VTable, Kernel, false, reference.Item1, reference.Item2, reference.Item3, 0, 0, 0);
                                found = GetCustomOutputRef(routable, reference, found);
                            }
                            else
                            {
                                found = GetOutputRef(routable, reference, found);
                            }

                            if (found)
                            {
                                var cmd = new CMatrixCmd
                                {
                                    MatrixCmdType = (byte)CMatrixCmd.EMatrixCmd.ReferenceChange,
                                    OutputRefCpt = routable
                                };
                                this.E2RCommon.ThrowNotImplementedException(nameof(GetReferenceCommands), $"Adding Reference packet: {(ERoutableType)cmd.OutputRefCpt.InputRoutableType} to " +
                                    $"{cmd.OutputRefCpt.OutputRefPropsLocID.IDNode[0].ObjectID} " + $"{cmd.OutputRefCpt.OutputRefPropsLocID.IDNode[1].ObjectID}");
                                commands.Add(cmd);
                            }
                        }
                    }
                }
            }

            // SR microphones add their commands without the log line and call
            // GetRoomrLocationIdFromEPA with six arguments instead of nine.
            if (this.E2RCommon._SRMicrophones.ContainsKey("live"))
            {
                foreach (DaldaVan.CTIMP018SRMicrophone mic in this.E2RCommon._SRMicrophones["live"])
                {
                    if (mic.TIMP018SRMicrophoneEBUSS.TIMP018SRMicrophoneEBUSS_EBUSS_CHAN != 0)
                    {
                        var routable = new COutputRefCpt
                        {
                            Route = true,
                            InputRoutableType = (short)ERoutableType.idTypeSoftRouterMicIn,
                            OutputRefCrosspointType = 1                              
                        };

                        var searchid = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(24, mic.ID);
                        var tmp = this.E2RCommon.GetRoomrLogicalChannelFromEPA(searchid.Item1, (uint)routable.InputRoutableType, searchid.Item3, Kernel, VTable);
                        if (tmp != uint.MaxValue)
                        {
                            routable.InputChannelID = tmp;
                            var reference = GetOutputRefType(mic.TIMP018SRMicrophoneEBUSS.TIMP018SRMicrophoneEBUSS_EBUSS_CHAN);
                            bool found = false;
                            if (reference.Item2 == 16)
                            {
                                routable.OutputRefPropsLocID = this.E2RCommon.GetRoomrLocationIdFromEPA(VTable, Kernel, false, reference.Item1, reference.Item2, reference.Item3);
                                found = GetCustomOutputRef(routable, reference, found);
                            }
                            else
                            {
                                found = GetOutputRef(routable, reference, found);
                            }

                            if (found)
                            {
                                var cmd = new CMatrixCmd
                                {
                                    MatrixCmdType = (byte)CMatrixCmd.EMatrixCmd.ReferenceChange,
                                    OutputRefCpt = routable
                                };
                                commands.Add(cmd);
                            }
                        }
                    }
                }
            }
            // Huddle microphones follow the same steps, with the found flag named retval1. This
            // section also calls the shorter GetRoomrLocationIdFromEPA form.
            if (this.E2RCommon._HuddleMics.ContainsKey("live"))
            {
                foreach (DaldaVan.CHUD001HMicrophone mic in this.E2RCommon._HuddleMics["live"])
                {
                    if (mic.HUD001HMicrophoneEBUSS.HUD001HMicrophoneEBUSS_EBUSS_CHAN != 0)
                    {
                        var routable = new COutputRefCpt
                        {
                            Route = true,
                            InputRoutableType = (short)ERoutableType.idTypeInputHuddleAec, //microphone
                            OutputRefCrosspointType = 1                              //INPUT -> INPUT
                        };

                        var searchid = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(38, mic.ID);
                        var tmp = this.E2RCommon.GetRoomrLogicalChannelFromEPA(searchid.Item1, (uint)routable.InputRoutableType, searchid.Item3, Kernel, VTable);
                        if (tmp != uint.MaxValue)
                        {
                            routable.InputChannelID = tmp;
                            var reference = GetOutputRefType(mic.HUD001HMicrophoneEBUSS.HUD001HMicrophoneEBUSS_EBUSS_CHAN);
                            bool retval1 = false;
                            if (reference.Item2 == 16)
                            {
                                //custom sourceID so find and move on...
                                routable.OutputRefPropsLocID = this.E2RCommon.GetRoomrLocationIdFromEPA(VTable, Kernel, false, reference.Item1, reference.Item2, reference.Item3);
                                retval1 = GetCustomOutputRef(routable, reference, retval1);
                            }
                            else
                            {
                                retval1 = GetOutputRef(routable, reference, retval1);
                            }

                            if (retval1)
                            {
                                var cmd = new CMatrixCmd
                                {
                                    MatrixCmdType = (byte)CMatrixCmd.EMatrixCmd.ReferenceChange,
                                    OutputRefCpt = routable
                                };
                                commands.Add(cmd);
                            }
                        }
                    }
                }
                converted |= EConvertTypes.ReferenceCommands;
            }

            /***
             * now, we have to send the crosspoints...
             */
            if (this.E2RCommon._Crosspoints.ContainsKey("live"))
            {
                // Each crosspoint is serialized and packed with command type 0x06, the same way
                // SendTruthTableCmd packs truth-table commands.
                foreach (DaldaVan.CMTX mtxEntry in this.E2RCommon._Crosspoints["live"])
                {
                    var str = string.Empty;
                    mtxEntry.GetEPACommandPayload(ref str);
                    var cmdToConvert = str;
                    CommPacketStructure commPkt = new CommPacketStructure(this.E2RCommon, this.Kernel)
                    {
                        CommandType = 0x06,
                        PacketType = 4u,
                        Status = 1,
                        PayloadData = cmdToConvert
                    };
                    var epaPacket = commPkt.GetDataStream();

                    IRCommand irCmd;
                    bool sendPass;
                    // retval is overwritten for every entry. The method therefore returns the last
                    // crosspoint's result, or true when there are none. Failed entries add nothing
                    // and do not stop the loop.
                    retval = CommandConverter.ConvertFromEpa(VTable, epaPacket, out irCmd, out sendPass);
                    if (retval == true)
                    {
                        commands.Add(irCmd);
                    }
                    // The packet is disposed after conversion, whether or not a command was added.
                    commPkt.Dispose();
                }
            }
            return retval;
        }
    }
}

/*
 * Turns one comma-separated row of five fields into either an edit of an in-memory device record
 * or a converted protocol command. ConvertEPLine parses the row first. When the first field is 16,
 * or the first, third and fourth fields match one of a fixed set of triples, it fetches a record
 * by the second field, writes the fifth field into one of its fields and stores the record back.
 * Any other row is wrapped in a CommPacketStructure byte stream and passed to
 * CommandConverter.ConvertFromEpa, and the resulting command is appended to the caller's list. The
 * Get/Set pairs share per-type dictionaries on E2RCommon, each holding one list under the key
 * "live". A Get must run before its Set so that the edit lands on the stored object, or on a new
 * one that the Set then adds by ID.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Security.Cryptography;
using ICSharpCode.SharpZipLib.Zip;

using RmrProtocol_V10;
using CDRs = DaldaVan;
using _R = RmrProtocol_V10;

namespace RenroNor
{
    public partial class RoomRConverter
    {
        /// <summary>
        /// Parses one row and routes it to a record update or to command conversion. Every path
        /// that completes returns true, because a failed ConvertFromEpa is turned back into true
        /// below. The return value therefore does not show whether a command was produced; only a
        /// change in commands.Count does.
        /// </summary>
        bool ConvertEPLine(string row, ref List<RmrProtocol_V10.IRCommand> commands)
        {
            // _done is changed only in the final fallback branch; every special branch leaves it
            // true.
            bool _done = true;
            // Split keeps every field, so a row needs at least five comma-separated fields or
            // reading _split[4] throws IndexOutOfRangeException. Fields after the fifth are
            // ignored, and a fifth value that itself contains a comma is cut at that comma.
            var _split = row.Split(',');
            // ep holds the parsed fields; its command payload is built only in the fallback
            // branch, while the special branches read the fields directly.
            var ep = new CDRs.CEPCmd();
            // The first four fields are stored as decimals and compared to integer literals below;
            // the first decides the branch, and the third and fourth narrow it.
            ep.EP.EP_EPT = MyConvert.ToDecimal(_split[0]);
            ep.EP.EP_EPN = MyConvert.ToDecimal(_split[1]);
            ep.EP.EP_BN = MyConvert.ToDecimal(_split[2]);
            ep.EP.EP_PN = MyConvert.ToDecimal(_split[3]);
            // Only the fifth field is trimmed, and it stays text because one case below copies it
            // as a label rather than converting it to a number.
            ep.EP.EP_PV = _split[4].Trim();
            // The length is taken after trimming, so " 12 " becomes "12" with a length of 2.
            ep.EP.EP_PVL = ep.EP.EP_PV.Length;
            // Type 16 is tested before every other branch and ignores the third and fourth fields,
            // so every row starting with 16 is handled here and never reaches the command
            // conversion.
            if (ep.EP.EP_EPT == 16/*.VIRTUAL_REFERENCE*/)
            {
                // A fifth field of "" or "0" passes silently; any other value is reported through
                // E2RCommon.ThrowNotImplementedException at Info level with the method name and
                // the row's numbers.
                switch (ep.EP.EP_PV)
                {
                    case "":
                    case "0":
                        break;
                    default:
                        E2RCommon.ThrowNotImplementedException(
                            MethodBase.GetCurrentMethod().Name,
                            string.Format("reference on vref {0} {1} is {2}",
                                ep.EP.EP_EPN,
                                ep.EP.EP_BN,
                                ep.EP.EP_PV),
                            Slf.LogLevel.Info);
                        break;
                }
                // The record is looked up by the second field and is given that field as its ID.
                // It is stored back even when no inner case matches, so an unknown third or fourth
                // field still leaves an entry with its ID set.
                var vref = GetVirtualReference(ep.EP.EP_EPN);
                vref.ID = MyConvert.ToUInt32(ep.EP.EP_EPN);
                // Example: row "16,3,2,1,5" is reported because "5" is not "0", then reaches case
                // 2 and inner case 1 and sets MIRROR_OUTPUT of reference 3 from "5". Row
                // "16,3,2,9,5" matches no inner case and sets only the ID.
                switch (MyConvert.ToUInt32(ep.EP.EP_BN))
                {
                    case 2://VIRTUAL_REFERENCE_MIRROR
                        switch (MyConvert.ToUInt16(ep.EP.EP_PN))
                        {
                            case 1://MIRROR_OUTPUT
                                vref.TIMP013Virtual_ReferenceMIRROR.MIRROR_OUTPUT = MyConvert.ToUInt16(ep.EP.EP_PV);
                                break;
                            case 2://MIRROR_SPEAKER
                                vref.TIMP013Virtual_ReferenceMIRROR.MIRROR_SPEAKER = MyConvert.ToUInt16(ep.EP.EP_PV);
                                break;
                        }
                        break;
                    case 3://VIRTUAL_REFERENCE_EBUSS
                        switch (MyConvert.ToUInt16(ep.EP.EP_PN))
                        {
                            case 2://EBUSS_REF_CHAN
                                vref.TIMP013Virtual_ReferenceEBUSS.TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(ep.EP.EP_PV);
                                break;
                        }
                        break;
                    // The BMA360 case has three channel targets, selected by the fourth field
                    // being 1, 2 or 3.
                    case 4://VIRTUAL_REFERENCE_BMA360
                        switch (MyConvert.ToUInt16(ep.EP.EP_PN))
                        {
                            case 1://BMA360_INPUT_CHANNEL
                                vref.TIMP013Virtual_ReferenceBMA360.BMA360_INPUT_CHANNEL = MyConvert.ToUInt16(ep.EP.EP_PV);
                                break;
                            case 2://BMA360_OUTPUT_CHANNEL
                                vref.TIMP013Virtual_ReferenceBMA360.BMA360_OUTPUT_CHANNEL = MyConvert.ToUInt16(ep.EP.EP_PV);
                                break;
                            case 3://BMA360_SPEAKER
                                vref.TIMP013Virtual_ReferenceBMA360.BMA360_SPEAKER = MyConvert.ToUInt16(ep.EP.EP_PV);
                                break;
                        }
                        break;
                    // The level case copies the trimmed fifth field as raw text into the label,
                    // with no numeric conversion.
                    case 1://VIRTUAL_REFERENCE_LEVEL
                        switch (MyConvert.ToUInt16(ep.EP.EP_PN)) 
                        {
                            case 7://LEVEL_LABEL
                                vref.TIMP013Virtual_ReferenceLEVEL.TIMP013Virtual_ReferenceLEVEL_LEVEL_LABEL = ep.EP.EP_PV;
                                break;
                        }
                        break;
                }
                // SetVirtualReference is called once per type-16 row, after all switches, whatever
                // the third and fourth fields were.
                SetVirtualReference( vref);
            }
            else if (ep.EP.EP_EPT == 1/*.MIC*/ && ep.EP.EP_BN == 11/*.ROOM_AUDIO*/ && ep.EP.EP_PN == 1/*.MIC_REF_CHAN*/)
            {
                // The same check as for type 16: only a non-empty, non-"0" fifth field is
                // reported.
                switch (ep.EP.EP_PV)
                {
                    case "":
                    case "0":
                        break;
                    default:
                        E2RCommon.ThrowNotImplementedException(
                            MethodBase.GetCurrentMethod().Name,
                            string.Format("reference on mic {0} is {1}",
                                ep.EP.EP_EPN,
                                ep.EP.EP_PV),
                            Slf.LogLevel.Info);
                        break;
                }
                // The microphone is fetched by the second field, its ID is set from that field,
                // and the fifth field becomes its channel before SetMicrophone stores it back.
                var micr = GetMicrophone(ep.EP.EP_EPN);
                micr.ID = MyConvert.ToUInt32(ep.EP.EP_EPN);
                micr.TIMP013MicrophoneEBUSS.EBUSS_CHAN = MyConvert.ToUInt16(ep.EP.EP_PV);
                SetMicrophone(micr);
            }
            else if (ep.EP.EP_EPT == 24/*.SRMIC*/ && ep.EP.EP_BN == 11/*.ROOM_AUDIO*/ && ep.EP.EP_PN == 1/*.SRMIC_REF_CHAN*/)
            {
                switch (ep.EP.EP_PV)
                {
                    case "":
                    case "0":
                        break;
                    default:
                        E2RCommon.ThrowNotImplementedException(
                            MethodBase.GetCurrentMethod().Name,
                            string.Format("reference on sr mic {0} is {1}",
                                ep.EP.EP_EPN,
                                ep.EP.EP_PV),
                            Slf.LogLevel.Info);
                        break;
                }
                // Same steps as the plain microphone branch, but through GetSRMicrophone and
                // SetSRMicrophone and the SR channel field.
                var micr = GetSRMicrophone(ep.EP.EP_EPN);
                micr.ID = MyConvert.ToUInt32(ep.EP.EP_EPN);
                micr.TIMP018SRMicrophoneEBUSS.TIMP018SRMicrophoneEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(ep.EP.EP_PV);
                SetSRMicrophone(micr);
            }
            else if (ep.EP.EP_EPT == 13/*.BF_MIC*/ && ep.EP.EP_BN == 15/*.BF*/ && ep.EP.EP_PN == 1/*.MIC_REF_CHAN*/)
            {
                switch (ep.EP.EP_PV)
                {
                    case "":
                    case "0":
                        break;
                    default:
                        E2RCommon.ThrowNotImplementedException(
                            MethodBase.GetCurrentMethod().Name,
                            string.Format("reference on bf mic {0} is {1}",
                                ep.EP.EP_EPN,
                                ep.EP.EP_PV),
                            Slf.LogLevel.Info);
                        break;
                }
                // GetBFMicrophone returns the stored object itself when the ID matches, so the
                // channel assignment changes the list entry directly. SetBFMicrophone then
                // replaces that entry with the same object, or appends the new one.
                var micr = GetBFMicrophone(ep.EP.EP_EPN);
                micr.ID = MyConvert.ToUInt32(ep.EP.EP_EPN);
                micr.TIMP013Beamforming_MicEBUSS.TIMP013Beamforming_MicEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(ep.EP.EP_PV);
                SetBFMicrophone(micr);
            }
            else if (ep.EP.EP_EPT == 45/*.CT_BF_MIC*/ && ep.EP.EP_BN == 16/*.CT*/ && ep.EP.EP_PN == 1/*.MIC_REF_CHAN*/)
            {
                switch (ep.EP.EP_PV)
                {
                    case "":
                    case "0":
                        break;
                    default:
                        E2RCommon.ThrowNotImplementedException(
                            MethodBase.GetCurrentMethod().Name,
                            string.Format("reference on ct bf mic {0} is {1}",
                                ep.EP.EP_EPN,
                                ep.EP.EP_PV),
                            Slf.LogLevel.Info);
                        break;
                }
                // CT beamforming microphones are kept in E2RCommon._CTBeamFormingMicrophones under
                // "live".
                var micr = GetCTBFMicrophone(ep.EP.EP_EPN);
                micr.ID = MyConvert.ToUInt32(ep.EP.EP_EPN);
                micr.TIMP013CT_Beamforming_MicEBUSS.TIMP013CT_Beamforming_MicEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(ep.EP.EP_PV);
                SetCTBFMicrophone(micr);
            }
            else if (ep.EP.EP_EPT == 48/*.BMA360_MIC*/ && ep.EP.EP_BN == 17/*.BMA360*/ && ep.EP.EP_PN == 1/*.MIC_REF_CHAN*/)
            {
                switch (ep.EP.EP_PV)
                {
                    case "":
                    case "0":
                        break;
                    default:
                        E2RCommon.ThrowNotImplementedException(
                            MethodBase.GetCurrentMethod().Name,
                            string.Format("reference on ct bf mic {0} is {1}",
                                ep.EP.EP_EPN,
                                ep.EP.EP_PV),
                            Slf.LogLevel.Info);
                        break;
                }
                // Type-48 microphones are kept in E2RCommon._CT2BeamFormingMicrophones through the
                // GetCT2BFMicrophone/SetCT2BFMicrophone pair.
                var micr = GetCT2BFMicrophone(ep.EP.EP_EPN);
                micr.ID = MyConvert.ToUInt32(ep.EP.EP_EPN);
                micr.TIMP013Bma360_MicEBUSS.TIMP013Bma360_MicEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(ep.EP.EP_PV);
                SetCT2BFMicrophone(micr);
            }
            else if (ep.EP.EP_EPT == 50/*.CTH_BF_MIC*/ && ep.EP.EP_BN == 16/*.CTH*/ && ep.EP.EP_PN == 1/*.MIC_REF_CHAN*/)
            {
                switch (ep.EP.EP_PV)
                {
                    case "":
                    case "0":
                        break;
                    default:
                        E2RCommon.ThrowNotImplementedException(
                            MethodBase.GetCurrentMethod().Name,
                            string.Format("reference on CTH bf mic {0} is {1}",
                                ep.EP.EP_EPN,
                                ep.EP.EP_PV),
                            Slf.LogLevel.Info);
                        break;
                }
                // CTH microphones go to E2RCommon._CTHBeamFormingMicrophones; the channel field
                // sits in the HUD001 part of the record.
                var micr = GetCTHBFMicrophone(ep.EP.EP_EPN);
                micr.ID = MyConvert.ToUInt32(ep.EP.EP_EPN);
                micr.HUD001CTH_Beamforming_MicEBUSS.HUD001CTH_Beamforming_MicEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(ep.EP.EP_PV);
                SetCTHBFMicrophone(micr);
            }
            else if (ep.EP.EP_EPT == 7/*.OUTPUT*/ && ep.EP.EP_BN == 10/*.AUDIO*/ && ep.EP.EP_PN == 2/*.REF_CHAN*/)
            {
                switch (ep.EP.EP_PV)
                {
                    case "":
                    case "0":
                        break;
                    default:
                        E2RCommon.ThrowNotImplementedException(
                            MethodBase.GetCurrentMethod().Name,
                            string.Format("reference on output {0} is {1}",
                                ep.EP.EP_EPN,
                                ep.EP.EP_PV),
                            Slf.LogLevel.Info);
                        break;
                }
                // The output is fetched, given its ID and channel, and stored back through
                // SetOutput in the same order as the microphone branches.
                var output = GetOutput(ep.EP.EP_EPN);
                output.ID = MyConvert.ToUInt32(ep.EP.EP_EPN);
                output.TIMP013Output_LineEBUSS.EBUSS_REF_CHAN = MyConvert.ToUInt16(ep.EP.EP_PV);
                SetOutput(output);
            }
            else if (ep.EP.EP_EPT == 8/*.SPEAKER*/ && ep.EP.EP_BN == 10/*.AUDIO*/ && ep.EP.EP_PN == 2/*.REF_CHAN*/)
            {
                // Only "0" passes silently here. An empty fifth field also goes to the Info
                // report, unlike every other branch.
                switch (ep.EP.EP_PV)
                {
                    case "0":
                        break;
                    default:
                        E2RCommon.ThrowNotImplementedException(
                            MethodBase.GetCurrentMethod().Name,
                            string.Format("reference on speaker {0} is {1}",
                                ep.EP.EP_EPN,
                                ep.EP.EP_PV),
                            Slf.LogLevel.Info);
                        break;
                }
                // A speaker found by GetSpeaker is edited in place. A new CTIMP017Speaker receives
                // its ID before SetSpeaker, which SetSpeaker needs to match or append it.
                var spkr = GetSpeaker(ep.EP.EP_EPN);
                spkr.ID = MyConvert.ToUInt32(ep.EP.EP_EPN);
                spkr.TIMP017SpeakerEBUSS.TIMP017SpeakerEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(ep.EP.EP_PV);
                SetSpeaker(spkr);
            }
            else if (ep.EP.EP_EPT == 47/*.CT_BF_SPEAKER*/ && ep.EP.EP_BN == 8/*.CT*/ && ep.EP.EP_PN == 2/*.REF_CHAN*/)
            {
                switch (ep.EP.EP_PV)
                {
                    case "":
                    case "0":
                        break;
                    default:
                        E2RCommon.ThrowNotImplementedException(
                            MethodBase.GetCurrentMethod().Name,
                            string.Format("reference on ct bf speaker {0} is {1}",
                                ep.EP.EP_EPN,
                                ep.EP.EP_PV),
                            Slf.LogLevel.Info);
                        break;
                }
                // CT beamforming speakers are kept in E2RCommon._CTSpeakers under "live".
                var spkr = GetCTSpeaker(ep.EP.EP_EPN);
                spkr.ID = MyConvert.ToUInt32(ep.EP.EP_EPN);
                spkr.TIMP013CT_Beamforming_SpeakerEBUSS.TIMP013CT_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(ep.EP.EP_PV);
                SetCTSpeaker(spkr);
            }
            else if (ep.EP.EP_EPT == 49/*.BMA360_SPEAKER*/ && ep.EP.EP_BN == 8/*.CT*/ && ep.EP.EP_PN == 2/*.REF_CHAN*/)
            {
                switch (ep.EP.EP_PV)
                {
                    case "":
                    case "0":
                        break;
                    default:
                        E2RCommon.ThrowNotImplementedException(
                            MethodBase.GetCurrentMethod().Name,
                            string.Format("reference on ct bf speaker {0} is {1}",
                                ep.EP.EP_EPN,
                                ep.EP.EP_PV),
                            Slf.LogLevel.Info);
                        break;
                }
                // Type-49 speakers are kept in E2RCommon._CT2Speakers through GetCT2Speaker and
                // SetCT2Speaker.
                var spkr = GetCT2Speaker(ep.EP.EP_EPN);
                spkr.ID = MyConvert.ToUInt32(ep.EP.EP_EPN);
                spkr.TIMP013Bma360_SpeakerEBUSS.TIMP013Bma360_SpeakerEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(ep.EP.EP_PV);
                SetCT2Speaker(spkr);
            }
            else if (ep.EP.EP_EPT == 51/*.CTH_BF_SPEAKER*/ && ep.EP.EP_BN == 8/*.CT*/ && ep.EP.EP_PN == 2/*.REF_CHAN*/)
            {
                switch (ep.EP.EP_PV)
                {
                    case "":
                    case "0":
                        break;
                    default:
                        E2RCommon.ThrowNotImplementedException(
                            MethodBase.GetCurrentMethod().Name,
                            string.Format("reference on CTH bf speaker {0} is {1}",
                                ep.EP.EP_EPN,
                                ep.EP.EP_PV),
                            Slf.LogLevel.Info);
                        break;
                }
                // Type-51 speakers are kept in E2RCommon._CTHSpeakers; the channel field sits in
                // the HUD001 part of the record.
                var spkr = GetCTHSpeaker(ep.EP.EP_EPN);
                spkr.ID = MyConvert.ToUInt32(ep.EP.EP_EPN);
                spkr.HUD001CTH_Beamforming_SpeakerEBUSS.HUD001CTH_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(ep.EP.EP_PV);
                SetCTHSpeaker(spkr);
            }
            else if (ep.EP.EP_EPT == 38/*.HUD001H_MIC*/ && ep.EP.EP_BN == 11/*.ROOM_AUDIO*/ && ep.EP.EP_PN == 1/*.MIC_REF_CHAN*/)
            {
                switch (ep.EP.EP_PV)
                {
                    case "":
                    case "0":
                        break;
                    default:
                        E2RCommon.ThrowNotImplementedException(
                            MethodBase.GetCurrentMethod().Name,
                            string.Format("reference on huddle mic {0} is {1}",
                                ep.EP.EP_EPN,
                                ep.EP.EP_PV),
                            Slf.LogLevel.Info);
                        break;
                }
                var micr = GetHMicrophone(ep.EP.EP_EPN);
                micr.ID = MyConvert.ToUInt32(ep.EP.EP_EPN);
                micr.HUD001HMicrophoneEBUSS.HUD001HMicrophoneEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(ep.EP.EP_PV);
                SetHMicrophone(micr);
            }
            else if (ep.EP.EP_EPT == 40/*.HUD001H_OUTPUT*/ && ep.EP.EP_BN == 10/*.AUDIO*/ && ep.EP.EP_PN == 2/*.REF_CHAN*/)
            {
                switch (ep.EP.EP_PV)
                {
                    case "":
                    case "0":
                        break;
                    default:
                        E2RCommon.ThrowNotImplementedException(
                            MethodBase.GetCurrentMethod().Name,
                            string.Format("reference on huddle output {0} is {1}",
                                ep.EP.EP_EPN,
                                ep.EP.EP_PV),
                            Slf.LogLevel.Info);
                        break;
                }
                // The huddle output is fetched, given its ID and channel, and stored through
                // SetHOutput.
                var zput = GetHOutput(ep.EP.EP_EPN);
                zput.ID = MyConvert.ToUInt32(ep.EP.EP_EPN);
                zput.HUD001HOutput_LineEBUSS.HUD001HOutput_LineEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(ep.EP.EP_PV);
                SetHOutput(zput);
            }
            else if (ep.EP.EP_EPT == 41/*.HUD001H_SPEAKER*/ && ep.EP.EP_BN == 10/*.AUDIO*/ && ep.EP.EP_PN == 2/*.REF_CHAN*/)
            {
                switch (ep.EP.EP_PV)
                {
                    case "":
                    case "0":
                        break;
                    default:
                        E2RCommon.ThrowNotImplementedException(
                            MethodBase.GetCurrentMethod().Name,
                            string.Format("reference on huddle speaker {0} is {1}",
                                ep.EP.EP_EPN,
                                ep.EP.EP_PV),
                            Slf.LogLevel.Info);
                        break;
                }
                // Huddle speakers are kept in E2RCommon._HuddleSpeakers through GetHSpeaker and
                // SetHSpeaker.
                var spkr = GetHSpeaker(ep.EP.EP_EPN);
                spkr.ID = MyConvert.ToUInt32(ep.EP.EP_EPN);
                spkr.HUD001HSpeakerEBUSS.HUD001HSpeakerEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(ep.EP.EP_PV);
                SetHSpeaker(spkr);
            }
            else
            {
                var _pdat = string.Empty;
                // GetEPACommandPayload fills _pdat through ref from the parsed fields, so the
                // payload exists only for rows that reach this branch.
                ep.GetEPACommandPayload(ref _pdat);
                // The packet is built with E2RCommon and Kernel, and its three header values are
                // fixed for every row; only the payload varies.
                var _packet = new CommPacketStructure(E2RCommon, Kernel);
                _packet.CommandType = 0x01;
                _packet.PacketType = 0x04;
                _packet.Status = 0x01;
                _packet.PayloadData = _pdat;
                // GetDataStream turns the header and payload into the byte stream the converter
                // reads.
                var _bytes = _packet.GetDataStream();
                IRCommand _rmrCmd;
                bool _isStats;
                // The converter receives VTable and the bytes; when it reports success, _rmrCmd
                // holds the command to append.
                _done = CommandConverter.ConvertFromEpa(VTable, _bytes, out _rmrCmd, out _isStats, true);
                if (_done)
                {
                    commands.Add(_rmrCmd);
                    // After a successful conversion, type-48 rows with third field 7 and a fourth
                    // field from 2 to 13 inclusive are also reported at Info with the whole row.
                    // For example, a fourth field of 13 is reported and 14 is not.
                    if (ep.EP.EP_EPT == 48 
                        && ep.EP.EP_BN == 7
                        && ep.EP.EP_PN >= 2 && ep.EP.EP_PN <= 13)
                    {
                        E2RCommon.ThrowNotImplementedException(
                            MethodBase.GetCurrentMethod().Name,
                            string.Format("Live Values Beam Status: {0}", row),
                            Slf.LogLevel.Info);
                    }
                }
                else
                {
                    // A failed conversion adds nothing to commands, and _done goes back to true,
                    // so the caller cannot tell this row apart from a handled one.
                    _done = true;
                }
                // The packet is disposed after its byte stream has been converted, on both the
                // success and the failure path.
                _packet.Dispose();
            }
            return _done;
        }
        /// <summary>
        /// Finds a speaker in the "live" list of E2RCommon._Speakers by comparing each ID with the
        /// decimal number. It returns the first match as the stored object itself. When the key or
        /// the ID is absent, it returns a new CTIMP017Speaker that is in no list until SetSpeaker
        /// adds it.
        /// </summary>
        CDRs.CTIMP017Speaker GetSpeaker(decimal eP_EPN)
        {
            CDRs.CTIMP017Speaker _rtn = null;
            // A missing "live" key is not created here; only SetSpeaker creates the list.
            if (E2RCommon._Speakers.ContainsKey("live"))
            {
                foreach (var _speaker in E2RCommon._Speakers["live"])
                {
                    if (_speaker.ID == eP_EPN)
                    {
                        _rtn = _speaker;
                        break;
                    }
                }
            }
            // A null result means no match, so a fresh object is returned and callers never
            // receive null.
            if (_rtn == null)
            {
                _rtn = new CDRs.CTIMP017Speaker();
            }
            return _rtn;
        }
        /// <summary>
        /// Stores a speaker in the "live" list by ID: it replaces the first entry with an equal ID,
        /// or appends the speaker. When the key is missing, it creates the list with this single
        /// entry. Example: for IDs [2,5], storing ID 5 replaces index 1, and storing ID 7 gives
        /// [2,5,7].
        /// </summary>
        void SetSpeaker(CDRs.CTIMP017Speaker  _speakerRx)
        {
            if (E2RCommon._Speakers.ContainsKey("live"))
            {
                bool _found = false;
                for (int i = 0; i < E2RCommon._Speakers["live"].Count; i++)
                {
                    // Only the first entry with a matching ID is replaced; any later entries with
                    // the same ID stay, and GetSpeaker never returns them.
                    if (E2RCommon._Speakers["live"][i].ID == _speakerRx.ID)
                    {
                        _found = true;
                        E2RCommon._Speakers["live"][i] = _speakerRx;
                        break;
                    }
                }
                if (!_found)
                {
                    E2RCommon._Speakers["live"].Add(_speakerRx);
                }
            }
            else
            {
                // Add throws ArgumentException for an existing key, which the ContainsKey check
                // above rules out.
                E2RCommon._Speakers.Add("live", new List<CDRs.CTIMP017Speaker>());
                E2RCommon._Speakers["live"].Add(_speakerRx);
            }
        }
        /// <summary>
        /// The same lookup as GetSpeaker over E2RCommon._CTSpeakers, returning the first stored
        /// match or a new, unstored CTIMP013CT_Beamforming_Speaker.
        /// </summary>
        CDRs.CTIMP013CT_Beamforming_Speaker GetCTSpeaker(decimal eP_EPN)
        {
            CDRs.CTIMP013CT_Beamforming_Speaker _rtn = null;
            if (E2RCommon._CTSpeakers.ContainsKey("live"))
            {
                foreach (var _speaker in E2RCommon._CTSpeakers["live"])
                {
                    if (_speaker.ID == eP_EPN)
                    {
                        _rtn = _speaker;
                        break;
                    }
                }
            }
            if (_rtn == null)
            {
                _rtn = new CDRs.CTIMP013CT_Beamforming_Speaker();
            }
            return _rtn;
        }
        /// <summary>
        /// The same replace-or-append as SetSpeaker over E2RCommon._CTSpeakers; the list under
        /// "live" is created on the first store.
        /// </summary>
        void SetCTSpeaker(CDRs.CTIMP013CT_Beamforming_Speaker _speakerRx)
        {
            if (E2RCommon._CTSpeakers.ContainsKey("live"))
            {
                bool _found = false;
                for (int i = 0; i < E2RCommon._CTSpeakers["live"].Count; i++)
                {
                    if (E2RCommon._CTSpeakers["live"][i].ID == _speakerRx.ID)
                    {
                        _found = true;
                        E2RCommon._CTSpeakers["live"][i] = _speakerRx;
                        break;
                    }
                }
                if (!_found)
                {
                    E2RCommon._CTSpeakers["live"].Add(_speakerRx);
                }
            }
            else
            {
                E2RCommon._CTSpeakers.Add("live", new List<CDRs.CTIMP013CT_Beamforming_Speaker>());
                E2RCommon._CTSpeakers["live"].Add(_speakerRx);
            }
        }
        /// <summary>
        /// Finds the first type-49 speaker with the given ID in E2RCommon._CT2Speakers, or returns
        /// a new CTIMP013Bma360_Speaker that SetCT2Speaker must add.
        /// </summary>
        CDRs.CTIMP013Bma360_Speaker GetCT2Speaker(decimal eP_EPN)
        {
            CDRs.CTIMP013Bma360_Speaker _rtn = null;
            if (E2RCommon._CT2Speakers.ContainsKey("live"))
            {
                foreach (var _speaker in E2RCommon._CT2Speakers["live"])
                {
                    if (_speaker.ID == eP_EPN)
                    {
                        _rtn = _speaker;
                        break;
                    }
                }
            }
            if (_rtn == null)
            {
                _rtn = new CDRs.CTIMP013Bma360_Speaker();
            }
            return _rtn;
        }
        /// <summary>
        /// Replaces the first entry with an equal ID in E2RCommon._CT2Speakers, or appends the
        /// speaker, creating the "live" list when it is missing.
        /// </summary>
        void SetCT2Speaker(CDRs.CTIMP013Bma360_Speaker _speakerRx)
        {
            if (E2RCommon._CT2Speakers.ContainsKey("live"))
            {
                bool _found = false;
                for (int i = 0; i < E2RCommon._CT2Speakers["live"].Count; i++)
                {
                    if (E2RCommon._CT2Speakers["live"][i].ID == _speakerRx.ID)
                    {
                        _found = true;
                        E2RCommon._CT2Speakers["live"][i] = _speakerRx;
                        break;
                    }
                }
                if (!_found)
                {
                    E2RCommon._CT2Speakers["live"].Add(_speakerRx);
                }
            }
            else
            {
                E2RCommon._CT2Speakers.Add("live", new List<CDRs.CTIMP013Bma360_Speaker>());
                E2RCommon._CT2Speakers["live"].Add(_speakerRx);
            }
        }
        /// <summary>
        /// Finds the first CTH speaker with the given ID in E2RCommon._CTHSpeakers, or returns a
        /// new CHUD001CTH_Beamforming_Speaker that is not yet stored.
        /// </summary>
        CDRs.CHUD001CTH_Beamforming_Speaker GetCTHSpeaker(decimal eP_EPN)
        {
            CDRs.CHUD001CTH_Beamforming_Speaker _rtn = null;
            if (E2RCommon._CTHSpeakers.ContainsKey("live"))
            {
                foreach (var _speaker in E2RCommon._CTHSpeakers["live"])
                {
                    if (_speaker.ID == eP_EPN)
                    {
                        _rtn = _speaker;
                        break;
                    }
                }
            }
            if (_rtn == null)
            {
                _rtn = new CDRs.CHUD001CTH_Beamforming_Speaker();
            }
            return _rtn;
        }
        /// <summary>
        /// Stores a CTH speaker by ID in E2RCommon._CTHSpeakers under "live", replacing the first
        /// match or appending.
        /// </summary>
        void SetCTHSpeaker(CDRs.CHUD001CTH_Beamforming_Speaker _speakerRx)
        {
            if (E2RCommon._CTHSpeakers.ContainsKey("live"))
            {
                bool _found = false;
                for (int i = 0; i < E2RCommon._CTHSpeakers["live"].Count; i++)
                {
                    if (E2RCommon._CTHSpeakers["live"][i].ID == _speakerRx.ID)
                    {
                        _found = true;
                        E2RCommon._CTHSpeakers["live"][i] = _speakerRx;
                        break;
                    }
                }
                if (!_found)
                {
                    E2RCommon._CTHSpeakers["live"].Add(_speakerRx);
                }
            }
            else
            {
                E2RCommon._CTHSpeakers.Add("live", new List<CDRs.CHUD001CTH_Beamforming_Speaker>());
                E2RCommon._CTHSpeakers["live"].Add(_speakerRx);
            }
        }
        /// <summary>
        /// Finds the first huddle speaker with the given ID in E2RCommon._HuddleSpeakers, or
        /// returns a new CHUD001HSpeaker. The returned object must be passed to SetHSpeaker before
        /// it appears in the list.
        /// </summary>
        CDRs.CHUD001HSpeaker GetHSpeaker(decimal eP_EPN)
        {
            CDRs.CHUD001HSpeaker _rtn = null;
            if (E2RCommon._HuddleSpeakers.ContainsKey("live"))
            {
                foreach (var _speaker in E2RCommon._HuddleSpeakers["live"])
                {
                    if (_speaker.ID == eP_EPN)
                    {
                        _rtn = _speaker;
                        break;
                    }
                }
            }
            if (_rtn == null)
            {
                _rtn = new CDRs.CHUD001HSpeaker();
            }
            return _rtn;
        }
        /// <summary>
        /// Replaces the first huddle speaker with an equal ID, or appends it, creating the "live"
        /// list on first use.
        /// </summary>
        void SetHSpeaker(CDRs.CHUD001HSpeaker _speakerRx)
        {
            if (E2RCommon._HuddleSpeakers.ContainsKey("live"))
            {
                bool _found = false;
                for (int i = 0; i < E2RCommon._HuddleSpeakers["live"].Count; i++)
                {
                    if (E2RCommon._HuddleSpeakers["live"][i].ID == _speakerRx.ID)
                    {
                        _found = true;
                        E2RCommon._HuddleSpeakers["live"][i] = _speakerRx;
                        break;
                    }
                }
                if (!_found)
                {
                    E2RCommon._HuddleSpeakers["live"].Add(_speakerRx);
                }
            }
            else
            {
                E2RCommon._HuddleSpeakers.Add("live", new List<CDRs.CHUD001HSpeaker>());
                E2RCommon._HuddleSpeakers["live"].Add(_speakerRx);
            }
        }

        /// <summary>
        /// Finds the first beamforming microphone with the given ID in
        /// E2RCommon._BeamFormingMicrophones. When there is no key or no match, it returns a new
        /// CTIMP013Beamforming_Mic that is in no list.
        /// </summary>
        CDRs.CTIMP013Beamforming_Mic GetBFMicrophone(decimal eP_EPN)
        {
            CDRs.CTIMP013Beamforming_Mic _rtn = null;
            if (E2RCommon._BeamFormingMicrophones.ContainsKey("live"))
            {
                foreach (var _mic in E2RCommon._BeamFormingMicrophones["live"])
                {
                    if (_mic.ID == eP_EPN)
                    {
                        _rtn = _mic;
                        break;
                    }
                }
            }
            if (_rtn == null)
            {
                _rtn = new CDRs.CTIMP013Beamforming_Mic();
            }
            return _rtn;
        }
        /// <summary>
        /// Stores a beamforming microphone by ID under "live": it replaces the first equal ID,
        /// appends otherwise, and creates the list when the key is missing.
        /// </summary>
        void SetBFMicrophone(CDRs.CTIMP013Beamforming_Mic _micRx)
        {
            if (E2RCommon._BeamFormingMicrophones.ContainsKey("live"))
            {
                bool _found = false;
                for (int i = 0; i < E2RCommon._BeamFormingMicrophones["live"].Count; i++)
                {
                    if (E2RCommon._BeamFormingMicrophones["live"][i].ID == _micRx.ID)
                    {
                        _found = true;
                        E2RCommon._BeamFormingMicrophones["live"][i] = _micRx;
                        break;
                    }
                }
                if (!_found)
                {
                    E2RCommon._BeamFormingMicrophones["live"].Add(_micRx);
                }
            }
            else
            {
                E2RCommon._BeamFormingMicrophones.Add("live", new List<CDRs.CTIMP013Beamforming_Mic>());
                E2RCommon._BeamFormingMicrophones["live"].Add(_micRx);
            }
        }
        /// <summary>
        /// Finds the first CT beamforming microphone with the given ID in
        /// E2RCommon._CTBeamFormingMicrophones, or returns a new, unstored
        /// CTIMP013CT_Beamforming_Mic.
        /// </summary>
        CDRs.CTIMP013CT_Beamforming_Mic GetCTBFMicrophone(decimal eP_EPN)
        {
            CDRs.CTIMP013CT_Beamforming_Mic _rtn = null;
            if (E2RCommon._CTBeamFormingMicrophones.ContainsKey("live"))
            {
                foreach (var _mic in E2RCommon._CTBeamFormingMicrophones["live"])
                {
                    if (_mic.ID == eP_EPN)
                    {
                        _rtn = _mic;
                        break;
                    }
                }
            }
            if (_rtn == null)
            {
                _rtn = new CDRs.CTIMP013CT_Beamforming_Mic();
            }
            return _rtn;
        }
        /// <summary>
        /// Replaces the first entry with an equal ID in E2RCommon._CTBeamFormingMicrophones, or
        /// appends the microphone; the "live" list is created on the first store.
        /// </summary>
        void SetCTBFMicrophone(CDRs.CTIMP013CT_Beamforming_Mic _micRx)
        {
            if (E2RCommon._CTBeamFormingMicrophones.ContainsKey("live"))
            {
                bool _found = false;
                for (int i = 0; i < E2RCommon._CTBeamFormingMicrophones["live"].Count; i++)
                {
                    if (E2RCommon._CTBeamFormingMicrophones["live"][i].ID == _micRx.ID)
                    {
                        _found = true;
                        E2RCommon._CTBeamFormingMicrophones["live"][i] = _micRx;
                        break;
                    }
                }
                if (!_found)
                {
                    E2RCommon._CTBeamFormingMicrophones["live"].Add(_micRx);
                }
            }
            else
            {
                E2RCommon._CTBeamFormingMicrophones.Add("live", new List<CDRs.CTIMP013CT_Beamforming_Mic>());
                E2RCommon._CTBeamFormingMicrophones["live"].Add(_micRx);
            }
        }
        /// <summary>
        /// Finds the first type-48 microphone with the given ID in
        /// E2RCommon._CT2BeamFormingMicrophones, or returns a new CTIMP013Bma360_Mic that
        /// SetCT2BFMicrophone must add.
        /// </summary>
        CDRs.CTIMP013Bma360_Mic GetCT2BFMicrophone(decimal eP_EPN)
        {
            CDRs.CTIMP013Bma360_Mic _rtn = null;
            if (E2RCommon._CT2BeamFormingMicrophones.ContainsKey("live"))
            {
                foreach (var _mic in E2RCommon._CT2BeamFormingMicrophones["live"])
                {
                    if (_mic.ID == eP_EPN)
                    {
                        _rtn = _mic;
                        break;
                    }
                }
            }
            if (_rtn == null)
            {
                _rtn = new CDRs.CTIMP013Bma360_Mic();
            }
            return _rtn;
        }
        /// <summary>
        /// Stores a type-48 microphone by ID, replacing the first match or appending, and creates
        /// the "live" list when it is missing.
        /// </summary>
        void SetCT2BFMicrophone(CDRs.CTIMP013Bma360_Mic _micRx)
        {
            if (E2RCommon._CT2BeamFormingMicrophones.ContainsKey("live"))
            {
                bool _found = false;
                for (int i = 0; i < E2RCommon._CT2BeamFormingMicrophones["live"].Count; i++)
                {
                    if (E2RCommon._CT2BeamFormingMicrophones["live"][i].ID == _micRx.ID)
                    {
                        _found = true;
                        E2RCommon._CT2BeamFormingMicrophones["live"][i] = _micRx;
                        break;
                    }
                }
                if (!_found)
                {
                    E2RCommon._CT2BeamFormingMicrophones["live"].Add(_micRx);
                }
            }
            else
            {
                E2RCommon._CT2BeamFormingMicrophones.Add("live", new List<CDRs.CTIMP013Bma360_Mic>());
                E2RCommon._CT2BeamFormingMicrophones["live"].Add(_micRx);
            }
        }
        /// <summary>
        /// Finds the first CTH beamforming microphone with the given ID in
        /// E2RCommon._CTHBeamFormingMicrophones, or returns a new CHUD001CTH_Beamforming_Mic that
        /// is not yet stored.
        /// </summary>
        CDRs.CHUD001CTH_Beamforming_Mic GetCTHBFMicrophone(decimal eP_EPN)
        {
            CDRs.CHUD001CTH_Beamforming_Mic _rtn = null;
            if (E2RCommon._CTHBeamFormingMicrophones.ContainsKey("live"))
            {
                foreach (var _mic in E2RCommon._CTHBeamFormingMicrophones["live"])
                {
                    if (_mic.ID == eP_EPN)
                    {
                        _rtn = _mic;
                        break;
                    }
                }
            }
            if (_rtn == null)
            {
                _rtn = new CDRs.CHUD001CTH_Beamforming_Mic();
            }
            return _rtn;
        }
        /// <summary>
        /// Replaces the first CTH microphone with an equal ID, or appends it; the "live" list is
        /// created with this entry when the key is absent.
        /// </summary>
        void SetCTHBFMicrophone(CDRs.CHUD001CTH_Beamforming_Mic _micRx)
        {
            if (E2RCommon._CTHBeamFormingMicrophones.ContainsKey("live"))
            {
                bool _found = false;
                for (int i = 0; i < E2RCommon._CTHBeamFormingMicrophones["live"].Count; i++)
                {
                    if (E2RCommon._CTHBeamFormingMicrophones["live"][i].ID == _micRx.ID)
                    {
                        _found = true;
                        E2RCommon._CTHBeamFormingMicrophones["live"][i] = _micRx;
                        break;
                    }
                }
                if (!_found)
                {
                    E2RCommon._CTHBeamFormingMicrophones["live"].Add(_micRx);
                }
            }
            else
            {
                E2RCommon._CTHBeamFormingMicrophones.Add("live", new List<CDRs.CHUD001CTH_Beamforming_Mic>());
                E2RCommon._CTHBeamFormingMicrophones["live"].Add(_micRx);
            }
        }
    }
}

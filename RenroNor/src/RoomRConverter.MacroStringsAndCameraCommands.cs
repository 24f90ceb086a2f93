/*
 * Converts RoomR command objects into comma-separated EPA macro lines, and turns polled box and
 * camera live-value text back into RoomR commands. Most macro builders create an empty EPA command
 * object, fill it through E2RCommon.CopyRoomRCmdToEPACmd (often with Kernel or VTable for
 * lookups), then format its fields behind a prefix with EPPT2RoomRCommon.MyFormat, returning
 * success as a bool and the text through a ref string. Run and SetValue commands first go through
 * CommandConverter.ConvertToEPA, and the resulting byte stream is parsed by CommPacketStructure so
 * that its payload type picks the output form. The polling builders split live-value text into
 * lines, skip the first two, stop at a line containing END, and push each row through a converter
 * that appends to a shared command list.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;

using ICSharpCode.SharpZipLib.Zip;

using RmrProtocol_V10;
using DaldaVan;

using System.Linq;

using Constants = DaldaVan.Constants;
#endregion

namespace RenroNor
{
	public partial class RoomRConverter
	{
        #region Private Conversion Methods
        #region Convert Device Commands
        #region Convert Macro
        /// <summary>
        /// Retrieve the EPA file to process the following EPA Macro commands:
        /// 1. CPasswordCmd -- Done
        /// 2. CDelayCmd -- Done
        /// 3. CDelayMSCmd -- there is no equiv. in EPA
        /// 4. CDelaySecCmd -- Done
        /// 5. CMatrixCmd -- Done
        /// 6. CMatrixXYCmd -- there is no equiv. in EPA
        /// 7. CNotchFilterCmd -- Done
        /// 8. CPassFilterCmd -- Done
        /// 9. CPeqFilterCmd -- Done
        /// 10. CRampCmd -- Done
        /// 11. CRunCommand -- Variations (EPCF, MCCF, MTCF, ROOM)
        /// 12. CSetRelativeValue -- Done
        /// 13. CSetValue -- Variations Same as macro
        /// 14. CShelvingFilterCmd -- Done
        /// </summary>
        /// <param name="robj"></param>
        /// <param name="macrostring"></param>
        /// <returns></returns>
        private bool GetDelayMacroString(CMacroDelay robj, ref string macrostring)
        {
            // Always returns true; the delay value comes straight from the copied WAIT command,
            // with no 5-second splitting.
            var result = true;

            var eobj = new CWAITCmd();
            
            // Fills eobj.WAIT.WAIT_DLY from the RoomR delay object; the output is a single line
            // with no trailing newline.
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj);
            //Following the MacroDelaySec algorithm
            macrostring = EPPT2RoomRCommon.MyFormat("{0},{1}",
                                    _WaitPrefix,
                                    eobj.WAIT.WAIT_DLY);
            return result;
        }
        /// <summary>
        /// The Macro Delay is specified only in seconds, as an unsigned short.
        /// In order to create this command in EPA style, we need to break it into 5-second delays, at most.
        /// EPA Delay is specified as a decimal in milliseconds.
        /// </summary>
        /// <param name="robj"></param>
        /// <param name="macrostring"></param>
        /// <returns></returns>
        private bool GetDelaySecMacroString(CMacroDelaySec robj, ref string macrostring)
        {
            var result = true;

            // Cleared first because each chunk is appended below; a Delay of 0 skips the loop and
            // leaves an empty string while still returning true.
            macrostring = string.Empty;

            var cDelay = robj.Delay;

            while (cDelay > 0)
            {
                // Takes at most 5 seconds per chunk, so Delay 12 gives chunks of 5, 5 and 2.
                var cur = cDelay > 5 ? (UInt16)5 : cDelay;

                var eobj = new CWAITCmd();
                // Seconds become milliseconds: a chunk of 5 gives WAIT_DLY 5000, and the final
                // chunk of 2 gives 2000.
                eobj.WAIT.WAIT_DLY = cur * 1000;
                
                // Every chunk, including the last, ends with Environment.NewLine, so Delay 12
                // produces three WAIT lines (5000, 5000, 2000) followed by a trailing newline.
                macrostring = macrostring + string.Format("{0},{1}{2}", _WaitPrefix, eobj.WAIT.WAIT_DLY, Environment.NewLine);
                cDelay -= cur;
            }
            return result;
        }
        private bool GetMatrixMacroString(CMatrixCmd robj, ref string macrostring, ref EPAT2RoomR.EErrorCodes error)
        {
            var result = true;
            var eobj = new CMTXCmd();
            // eobj is passed by ref, so the copy can replace it; the null check below catches the
            // case where no matrix command could be built.
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel, VTable);
            if (eobj == null)
            {
                // Returns false without setting error, unlike the validation failure below.
                return false;
            }
            // Each side must be addressable: the input needs either a group name or a non-zero
            // endpoint type and number, and the output likewise. For example, an empty MTX_IG with
            // MTX_EPTI 3 and MTX_EPNI 0 is rejected as InvalidMacroLine.
            if ((eobj.MTX.MTX_IG == string.Empty && (eobj.MTX.MTX_EPTI == 0 || eobj.MTX.MTX_EPNI == 0)) ||
                (eobj.MTX.MTX_OG == string.Empty && (eobj.MTX.MTX_EPTO == 0 || eobj.MTX.MTX_EPNO == 0)))
            {
                error = EPAT2RoomR.EErrorCodes.InvalidMacroLine;
                return false;
            }
            //InputEndPoint, OutputEndPoint
            macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4},{5},{6},{7}",
                                                    _CrosspointPrefix,
                                                    eobj.MTX.MTX_EPTI, eobj.MTX.MTX_EPNI,
                                                    eobj.MTX.MTX_EPTO, eobj.MTX.MTX_EPNO,
                                                    eobj.MTX.MTX_CPE, eobj.MTX.MTX_CPAV, eobj.MTX.MTX_CPAT);
            //InputGroup, OutputGroup
            if ((eobj.MTX.MTX_IG != string.Empty) && (eobj.MTX.MTX_OG != string.Empty))
            {
                // Both sides are groups, so endpoint numbers are dropped and only 6 fields remain.
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4},{5}",
                                                        _CrosspointPrefix,
                                                        eobj.MTX.MTX_IG, eobj.MTX.MTX_OG,
                                                        eobj.MTX.MTX_CPE, eobj.MTX.MTX_CPAV, eobj.MTX.MTX_CPAT);

            }
            //Input Group, Output End Point
            else if (eobj.MTX.MTX_IG != string.Empty)
            {
                // Group input to endpoint output; for example, IG "G1" with EPTO 3 and EPNO 2
                // gives prefix,G1,3,2,CPE,CPAV,CPAT.
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4},{5},{6}",
                                                        _CrosspointPrefix,
                                                        eobj.MTX.MTX_IG, eobj.MTX.MTX_EPTO, eobj.MTX.MTX_EPNO,
                                                        eobj.MTX.MTX_CPE, eobj.MTX.MTX_CPAV, eobj.MTX.MTX_CPAT);
            }
            //Input End Point, Output Group
            else if (eobj.MTX.MTX_OG != string.Empty)
            {
                // Endpoint input to group output, which mirrors the previous case with 7 fields.
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4},{5},{6}",
                                                        _CrosspointPrefix,
                                                        eobj.MTX.MTX_EPTI, eobj.MTX.MTX_EPNI, eobj.MTX.MTX_OG,
                                                        eobj.MTX.MTX_CPE, eobj.MTX.MTX_CPAV, eobj.MTX.MTX_CPAT);
            }
            return result;
        }
        private bool GetNotchMacroString(CNotchFilterCmd robj, ref string macrostring)
        {
            var result = true;
            var eobj = new CFILTERCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel);
            // A notch filter carries the common filter fields plus bandwidth, but no gain.
            var freq = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4}",
                                        eobj.FILTER.FILTER_FN, eobj.FILTER.FILTER_FE,
                                        eobj.FILTER.FILTER_FT, eobj.FILTER.FILTER_FCY,
                                        eobj.FILTER.FILTER_BW);
            // An empty group name selects endpoint addressing (prefix,EPT,EPN,freq); otherwise the
            // group name replaces both endpoint fields (prefix,GN,freq).
            macrostring = eobj.FILTER.FILTER_GN == string.Empty ?
                                        EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3}", _FilterPrefix, eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN, freq) :
                                        EPPT2RoomRCommon.MyFormat("{0},{1},{2}", _FilterPrefix, eobj.FILTER.FILTER_GN, freq);
            return result;
        }
        private bool GetPassMacroString(CPassFilterCmd robj, ref string macrostring)
        {
            var result = true;
            var eobj = new CFILTERCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel);
            // A pass filter carries only the four common filter fields, with no gain or bandwidth.
            var freq = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3}",
                                        eobj.FILTER.FILTER_FN, eobj.FILTER.FILTER_FE,
                                        eobj.FILTER.FILTER_FT, eobj.FILTER.FILTER_FCY);
            // Uses the same group-or-endpoint addressing rule as the notch filter.
            macrostring = eobj.FILTER.FILTER_GN == string.Empty ?
                                        EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3}", _FilterPrefix, eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN, freq) :
                                        EPPT2RoomRCommon.MyFormat("{0},{1},{2}", _FilterPrefix, eobj.FILTER.FILTER_GN, freq);
            return result;
        }
        private bool GetPeqMacroString(CPeqFilterCmd robj, ref string macrostring)
        {
            var result = true;
            var eobj = new CFILTERCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel);
            // A PEQ filter carries both gain and bandwidth, in that order after the common fields.
            var freq = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4},{5}",
                                        eobj.FILTER.FILTER_FN, eobj.FILTER.FILTER_FE,
                                        eobj.FILTER.FILTER_FT, eobj.FILTER.FILTER_FCY, 
                                        eobj.FILTER.FILTER_GAIN, eobj.FILTER.FILTER_BW);
            // Uses the same group-or-endpoint addressing rule as the other filters.
            macrostring = eobj.FILTER.FILTER_GN == string.Empty ?
                                        EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3}", _FilterPrefix, eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN, freq) :
                                        EPPT2RoomRCommon.MyFormat("{0},{1},{2}", _FilterPrefix, eobj.FILTER.FILTER_GN, freq);
            return result;
        }
        private bool GetRampMacroString(CRamp robj, ref string macrostring)
        {
            var result = true;

            var eobj = new CRAMPCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel);
            // Uses a literal RAMP prefix instead of a prefix field; a non-empty group name gives
            // RAMP,GN,PVG,PVR, and otherwise endpoint type and number take its place.
            macrostring = eobj.RAMP.RAMP_GN != string.Empty ?
                                        EPPT2RoomRCommon.MyFormat("RAMP,{0},{1},{2}", eobj.RAMP.RAMP_GN, eobj.RAMP.RAMP_PVG, eobj.RAMP.RAMP_PVR) :
                                        EPPT2RoomRCommon.MyFormat("RAMP,{0},{1},{2},{3}", eobj.RAMP.RAMP_EPT, eobj.RAMP.RAMP_EPN,
                                                                                          eobj.RAMP.RAMP_PVG, eobj.RAMP.RAMP_PVR);
            return result;
        }
        /// <summary>
        /// Handle the following one-line translations
        /// 1. EPCFCmd
        /// 2. MCCFCmd
        /// 3. MTCFCmd
        /// 4. ROOMCmd
        /// </summary>
        /// <param name="robj"></param>
        /// <param name="macrostring"></param>
        /// <returns></returns>
        private bool GetRunMacroString(CRunCommand robj, ref string macrostring, ref EPAT2RoomR.EErrorCodes error)
        {
            // Each byte stream from the conversion adds one line, so macrostring is appended to
            // rather than replaced, and whatever the caller passed in is kept at the front.
            var result = true;
            List<byte[]> cmdstream;

            // The RoomR command may expand into several EPA packets, and cmdstream holds one byte
            // array per packet.
            result = CommandConverter.ConvertToEPA(robj, out cmdstream, VTable);
            if (result)
            {
                foreach ( byte[] commandStream in cmdstream )
                {
                    var cm = new CommPacketStructure(E2RCommon, Kernel);
            // Parses the raw packet so that CommandType can select the EPA payload kind below.
            cm.SetDataFromStream(commandStream);
            switch ((Constants.EPayloadType)cm.CommandType)
            {
                case Constants.EPayloadType.EPCFCmd:
                    var eEpcf = new CEPCFCmd();
                    // Fields are copied from the original robj rather than from the parsed packet.
                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eEpcf);
                    //StartDir
                    macrostring = macrostring + EPPT2RoomRCommon.MyFormat("{0},{1}_{0}", _EndPointFilePrefix, eEpcf.EPCF.EPCF_PV);
                    break;
                case Constants.EPayloadType.MCCFCmd:
                    var eMccf = new CMCCFCmd();
                    // File Name
                            IRCommand cmd;
                            bool autostart;
                            // Unlike the other cases, the packet is converted back into a RoomR
                            // command first, and that command (not robj) supplies the macro file
                            // name.
                            CommandConverter.ConvertFromEpa(VTable, commandStream, out cmd, out autostart);
                    E2RCommon.CopyRoomRCmdToEPACmd((CRunCommand)cmd, ref eMccf);
                    macrostring = macrostring + EPPT2RoomRCommon.MyFormat("{0},{1}", _MacroFilePrefix, eMccf.MCCF.MCCF_PV);
                    break;
                case Constants.EPayloadType.MTCFCmd:
                    var eMtcf = new CMTCFCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eMtcf);
                    //StartDir
                    macrostring = macrostring + EPPT2RoomRCommon.MyFormat("{0},{1}_{0}", "MTCF", eMtcf.MTCF.MTCF_PV);
                    break;
                case Constants.EPayloadType.ROOMCmd:
                    var eRoom = new CROOMCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eRoom);
                    // Uses only V1 and V2; GetRoomMacroString emits V1 through V4.
                    macrostring = macrostring + EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4}",
                                                _RoomSettingsPrefix,
                                                eRoom.ROOM.ROOM_RN, eRoom.ROOM.ROOM_OPT,
                                                eRoom.ROOM.ROOM_V1, eRoom.ROOM.ROOM_V2);
                    break;
                default:
                    // Once any packet type is unsupported, result stays false for the rest of the
                    // loop, yet later packets are still converted and appended.
                    result = false;
                    error = EPAT2RoomR.EErrorCodes.CommandCannotBeMacro;
                    break;
            }
            // A newline follows every packet, including unsupported ones, so the text ends with a
            // line break.
            macrostring = macrostring + Environment.NewLine;
            // Each parsed packet is disposed before the next one is handled.
            cm.Dispose();
        }
            }
            else
            {
                // Reached only when ConvertToEPA itself fails; macrostring is then left as passed
                // in.
                error = EPAT2RoomR.EErrorCodes.MacroTranslationFailed;
            }
            return result;
        }
        private bool GetSetRelMacroString(CSetRelativeValue robj, ref string macrostring, bool stripPrefix)
        {
            //Endpoint,DeviceType,Device,Property,Value
            var result = true;
            // Always returns true; the trailing "R" field marks the value as relative.
            var eobj = new CEPRCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel);
            // With stripPrefix the leading "EP," token is left out, leaving 6 fields:
            // EPT,EPN,BN,PN,PV,R.
            macrostring = stripPrefix ? EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4},{5}",
                                                        eobj.EPR.EPR_EPT, eobj.EPR.EPR_EPN,
                                                        eobj.EPR.EPR_BN, eobj.EPR.EPR_PN, eobj.EPR.EPR_PV, "R") :
                                        EPPT2RoomRCommon.MyFormat("EP,{0},{1},{2},{3},{4},{5}",
                                                        eobj.EPR.EPR_EPT, eobj.EPR.EPR_EPN,
                                                        eobj.EPR.EPR_BN, eobj.EPR.EPR_PN, eobj.EPR.EPR_PV, "R");
            // A group name overrides the endpoint form and always includes the "EP," prefix,
            // whatever stripPrefix says.
            if (eobj.EPR.EPR_GN != string.Empty)
            {
                //EndPoint Group,Device,Property,Value
                macrostring = EPPT2RoomRCommon.MyFormat("EP,{0},{1},{2},{3},{4}",
                                                        eobj.EPR.EPR_GN, eobj.EPR.EPR_BN, eobj.EPR.EPR_PN, eobj.EPR.EPR_PV, "R") ;
            }
            return result;
        }
        private bool GetSetValueMacroString(CSetValue robj, ref string macrostring, bool stripPrefix, ref EPAT2RoomR.EErrorCodes error)
        {
            var result = true;
            List<byte[]> cmdstream;

            // The extra true argument goes to ConvertToEPA, and only the first produced stream
            // (cmdstream[0]) is used below.
            result = CommandConverter.ConvertToEPA(robj, out cmdstream, VTable, true);
            if (result)
            {
                byte[] commandStream = cmdstream[0];
                var cm = new CommPacketStructure(E2RCommon, Kernel);
                cm.SetDataFromStream(commandStream);

                // The packet's payload type decides how the SetValue is written: box property,
                // wait, endpoint, or gating-group microphone.
                switch ((Constants.EPayloadType)cm.CommandType)
                {
                    case Constants.EPayloadType.BOXCmd:
                        // BOX
                        // 1,6,<box>,<propCount>,<prop1>,<prop1 val>,...,<propN>,<propN val>,END
                        CBOXCmd[] eBox = null;
                        // The device is resolved by walking the command's location ID; see
                        // GetDevPropsFromLocationID.
                        var get = GetDevPropsFromLocationID(robj.LocationID);
                        if (get != null)
                        {
                            // eBox is an array filled by the copy, and only its first element is
                            // used.
                            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eBox, get.Name);
                            // The box macro writer is given a "BOX,<name>" header with the box and
                            // property numbers, and writes its result into macrostring.
                            eBox[0].BOX.GetEPAMacroString("BOX," + eBox[0].BOX.BOX_BXN,
                                                     (uint)eBox[0].BOX.BOX_BN,
                                                     (uint)eBox[0].BOX.BOX_PN,
                                                     ref macrostring);
                            // If the box writer produced nothing, a single prefix,BXN,BN,PN,PV
                            // line is used instead.
                            if (String.IsNullOrEmpty(macrostring))
                            {
                                macrostring = String.Format("{0},{1},{2},{3},{4}",
                                         _DevicePrefix,
                                         eBox[0].BOX.BOX_BXN,
                                         eBox[0].BOX.BOX_BN,
                                         eBox[0].BOX.BOX_PN,
                                         eBox[0].BOX.BOX_PV);
                            }
                        }
                        else
                        {
                            // An unresolved device makes the result false and is reported at Error
                            // level.
                            result = false;
                            E2RCommon.ThrowNotImplementedException("GetMacroString", "device not found", Slf.LogLevel.Error);
                        }
                        break;

                    case Constants.EPayloadType.WAITCmd:
                        // WAIT for delayMS milliseconds
                        CWAITCmd eWait = new CWAITCmd();
                        // The wait is copied from robj directly; it takes no Kernel lookup.
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eWait);
                        macrostring = EPPT2RoomRCommon.MyFormat("{0},{1}",
                                                _WaitPrefix,
                                                eWait.WAIT.WAIT_DLY);
                        break;

                    case Constants.EPayloadType.EPCmd:
                        CEPCmd eEp = new CEPCmd();
                        // The trailing true is a copy option here; eEp is checked for null
                        // afterwards because the ref copy may replace it.
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eEp, Kernel, true);
                        if (eEp != null)
                        {
                            // stripPrefix drops _EndPointPrefix, which leaves EPT,EPN,BN,PN,PV.
                            macrostring = stripPrefix ? EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4}",
                                                           eEp.EP.EP_EPT, eEp.EP.EP_EPN, eEp.EP.EP_BN, eEp.EP.EP_PN, eEp.EP.EP_PV) :
                                                            EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4},{5}",
                                                            _EndPointPrefix, eEp.EP.EP_EPT, eEp.EP.EP_EPN, eEp.EP.EP_BN, eEp.EP.EP_PN, eEp.EP.EP_PV);
                            // A group name replaces both endpoint fields and always keeps the
                            // prefix, whatever stripPrefix says.
                            if (eEp.EP.EP_GN != string.Empty)
                            {
                                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4}",
                                                                         _EndPointPrefix, eEp.EP.EP_GN, eEp.EP.EP_BN, eEp.EP.EP_PN, eEp.EP.EP_PV);

                            }

                        }
                        break;

                    case Constants.EPayloadType.GGMICCmd:
                        CGGMICCmd eGGMic = new CGGMICCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eGGMic, Kernel);
                        // Property number picks the format: 2 is the first-mic sequence, 1 is max
                        // mics, and 4 is the NOM sequence; any other number leaves macrostring
                        // unchanged while result stays true.
                        if (eGGMic.GGMIC.GGMIC_PN == 2)
                        {
                            macrostring = EPPT2RoomRCommon.MyFormat(_GatingGroupFirstMicSequence,
                                                                        eGGMic.GGMIC.GGMIC_GGN, eGGMic.GGMIC.GGMIC_PV);
                        }
                        else if (eGGMic.GGMIC.GGMIC_PN == 1)
                        {
                            macrostring = EPPT2RoomRCommon.MyFormat(_GatingGroupMaxMicsSequence,
                                                                        eGGMic.GGMIC.GGMIC_GGN, eGGMic.GGMIC.GGMIC_PV);
                        }
                        else if (eGGMic.GGMIC.GGMIC_PN == 4)
                        {
                            macrostring = EPPT2RoomRCommon.MyFormat(_GatingGroupNOMSequence,
                                                                        eGGMic.GGMIC.GGMIC_GGN, eGGMic.GGMIC.GGMIC_PV);
                        }

                        break;

                    default:
                        // An unhandled payload type is reported at Error level; result itself is
                        // not set to false here.
                        E2RCommon.ThrowNotImplementedException("GetMacroString",
                                                                EPPT2RoomRCommon.MyFormat("EPayloadType {0} not implemented for SetValue",
                                                                                        (Constants.EPayloadType)cm.CommandType),
                                                                Slf.LogLevel.Error);
                        break;
                        
                }

                // The packet is disposed only on the success path, where it was created.
                cm.Dispose();
            }
            else
            {
                error = EPAT2RoomR.EErrorCodes.MacroTranslationFailed;
            }
            return result;

        }
        private CTimpDeviceProps GetDevPropsFromLocationID(CLocationID locationID)
        {
            // Works on a copy so the caller's location ID is not changed by the insertions and
            // truncations below.
            var cur = new CLocationID(locationID);
            // Requires at least two ID nodes, because IDNode[1] is read without a length check.
            if (cur.IDNode[1].Type != 1104)
            {
                var curNodes = cur.IDNode.ToList();
                // Adds a node of type 1104 at index 1, reusing the first node's ObjectID; for
                // example, [A,C] becomes [A,A',C].
                curNodes.Insert(1, new CIDNode { ObjectID = cur.IDNode[0].ObjectID, Type = 1104 });
                cur.IDNode = curNodes.ToArray();
            }
            CTimpDeviceProps type = null;
            // Asks the kernel for progressively shorter paths until a CTimpDeviceProps is found.
            // For [A,B,C] the queries are [A,B,C], [A,B], [A] and then [], after which null is
            // returned.
            while (type == null)
            {
                type = Kernel.GetLocalObject(cur) as CTimpDeviceProps;
                if (type == null)
                {
                    if (cur.IDNode.Length == 0)
                    {
                        // This is the only way out without a match, taken after an empty path has
                        // also been tried.
                        break;
                    }
                    var curNodes = cur.IDNode;
                    if (curNodes.Length != 0)
                    {
                        // Drops the last node so the next lookup targets the parent object.
                        Array.Resize<CIDNode>(ref curNodes, curNodes.Length - 1);
                    }
                    cur.IDNode = curNodes;
                }
            }
            return type;
        }
        private bool GetShelvingMacroString(CShelvingFilterCmd robj, ref string macrostring)
        {
            var result = true;
            var eobj = new CFILTERCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel);
            // A shelving filter carries gain but no bandwidth, unlike PEQ, which has both.
            var freq = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4}",
                                        eobj.FILTER.FILTER_FN, eobj.FILTER.FILTER_FE, eobj.FILTER.FILTER_FT, eobj.FILTER.FILTER_FCY, eobj.FILTER.FILTER_GAIN);
            // Uses the same group-or-endpoint addressing rule as the other filters.
            macrostring = eobj.FILTER.FILTER_GN == string.Empty ?
                                        EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3}", _FilterPrefix, eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN, freq) :
                                        EPPT2RoomRCommon.MyFormat("{0},{1},{2}", _FilterPrefix, eobj.FILTER.FILTER_GN, freq);
            return result;
        }
        #endregion Convert Macro
        #region Convert Item
        private bool GetDefaultMacroString(CSystemDefault robj, ref string macrostring)
        {
            var result = true;
            var eobj = new CFACTORYDEFAULTCmd();
            // The box name argument is "*" here, as it is for shutdown.
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, "*");
            // The command object writes its own macro line, using zero for both numeric arguments.
            eobj.FACTORYDEFAULT.GetEPAMacroString(_FactoryDefaultPrefix, 0, 0, ref macrostring);
            return result;
        }
        private bool GetResetMacroString(CSystemReset robj, ref string macrostring)
        {
            //Reset,BoxName
            var result = true;
            var eobj = new CRESETCmd();
            // No box name override is passed, so RESET_BXN comes only from the copy.
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj);
            macrostring = EPPT2RoomRCommon.MyFormat("{0},{1}",
                                        _ResetPrefix,
                                        eobj.RESET.RESET_BXN);
            return result;
        }
        private bool GetShutdownMacroString(CSystemShutdown robj, ref string macrostring)
        {
            //Shutdown,BoxName
            var result = true;
            var eobj = new CSHUTDOWNCmd();
            // Passes "*" as the box name, unlike reset and shutdown prep.
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, "*");
            macrostring = EPPT2RoomRCommon.MyFormat("{0},{1}",
                                        _ShutdownPrefix,
                                        eobj.SHUTDOWN.SHUTDOWN_BXN);
            return result;
        }
        private bool GetShutdownPrepMacroString(CSystemShutdownPrep robj, ref string macrostring)
        {
            //ShutdownPrep,BoxName
            var result = true;
            var eobj = new CSHUTDOWNPREPCmd();
            // No box name override is passed, so SHUTDOWNPREP_BXN comes from the copy.
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj);
            macrostring = EPPT2RoomRCommon.MyFormat("{0},{1}",
                                        _ShutdownPrepPrefix,
                                        eobj.SHUTDOWNPREP.SHUTDOWNPREP_BXN);
            return result;
        }
        private bool GetManualCameraMacroString(CManualCameraCmd robj, ref string macrostring)
        {
            var result = true;
            var eobjarray = new List<CVISCACMDCmd>();
            // Decrements Number on the caller's object in place, so each call lowers it again; the
            // copy below sees the decremented value.
            robj.Number--;
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobjarray, Kernel);
            // Only the first VISCA command is used, so an empty list here would throw.
            var eobj = eobjarray[0];
            // Built by plain concatenation: VISCA, box name, command, first value.
            macrostring =
                "VISCA," +
                eobj.VISCACMD.VISCACMD_BXN + "," +
                eobj.VISCACMD.VISCACMD_CMD + "," +
                eobj.VISCACMD.VISCACMD_V1;

            return result;
        }
        private bool GetVersionMacroString(CVersionCmd robj, ref string macrostring)
        {
            var result = true;
            var eobj = new CVERSIONCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj);
            // Follows the same self-formatting pattern as factory default.
            eobj.VERSION.GetEPAMacroString(_VersionPrefix, 0, 0, ref macrostring);
            return result;
        }
        /// <summary>
        /// Handle the ROOM command here -- may be one of several one-liners related to room transitions.
        /// 1. entryroom
        /// 2. exitroom
        /// 3. room
        /// 4. shutdown
        /// 5. shutdownprep
        /// </summary>
        /// <param name="eobj"></param>
        /// <param name="macrostring"></param>
        private bool GetRoomMacroString(CROOMCmd eobj, ref string macrostring)
        {
            // Empty trailing values leave trailing commas in the formatted line.
            macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4},{5},{6}",
                                        _RoomSettingsPrefix,
                                        eobj.ROOM.ROOM_RN, eobj.ROOM.ROOM_OPT, 
                                        eobj.ROOM.ROOM_V1, eobj.ROOM.ROOM_V2,
                                        eobj.ROOM.ROOM_V3, eobj.ROOM.ROOM_V4);
            // Trim removes a whole run of commas from both ends at once. For example,
            // prefix,R1,O,5,,, becomes prefix,R1,O,5, and a string of nothing but commas would end
            // up empty, so indexing it would fail.
            while (macrostring[(macrostring.Length - 1)] == ',')
            {
                macrostring = macrostring.Trim(new char[] { ',' });
            }
            return true;
        }
        #endregion
        #region Convert Polling
        private bool GetBoxCommands(string devName, string boxLiveValues, ref List<IRCommand> commands)
        {
            var result = true;
            // Blank lines are discarded, so CRLF pairs do not create empty entries that would
            // shift the row indexes.
            var items = boxLiveValues.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            // The first two lines are skipped as headers, and parsing stops at the first line
            // containing END.
            for (var i = 2; i < items.Length; i++)
            {
                if (items[i].Contains("END"))
                {
                    break;
                }
                // The first data row (index 2) is swapped for a synthetic "1,6,<devName>" header
                // line, and its own text is not converted. For example, lines h1,h2,x,p1,END lead
                // to ConvertBoxLine calls for "1,6,dev" and "p1".
                result = i==2 ? ConvertBoxLine(devName, "1,6," + devName, ref commands) : ConvertBoxLine(devName, items[i], ref commands);
                if (!result)
                {
                    // The first failing line stops processing, and the failure is returned.
                    break;
                }
            }
            return result;
        }
        private bool GetCameraTruthCommands(string devName, string liveValues, ref List<IRCommand> commands)
        {
            var result = true;
            var items = liveValues.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            // Uses the same header skip and END stop as GetBoxCommands, but every row is converted
            // as given.
            for (var i = 2; i < items.Length; i++)
            {
                if (items[i].Contains("END"))
                {
                    break;
                }
                // Appends to commands; any earlier entries in the list are kept.
                result = ConvertCameraTruthLine(devName, items[i], ref commands);
                if (!result)
                {
                    break;
                }
            }
            return result;
        }
        private bool GetCameraPresetCommands(string devName, string liveValues, string fileName, ref List<IRCommand> commands)
        {
            var result = true;
            var items = liveValues.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            // Uses the same header skip and END stop; every row shares fileName for its config
            // name.
            for (var i = 2; i < items.Length; i++)
            {
                if (items[i].Contains("END"))
                {
                    break;
                }
                result = ConvertCameraPresetLine(devName, fileName, items[i], ref commands);
                if (!result)
                {
                    break;
                }
            }
            return result;
        }
        private bool ConvertCameraPresetLine(string devName, string fileName, string row, ref List<IRCommand> commands)
        {
            var result = true;
            // Each row needs at least four columns, because the builders read cols[0] through
            // cols[3].
            string[] cols = row.Split(',');
            // create command for poll type 1
            CreateCamPresetEnableCommand(devName, commands, cols, fileName);

            // create command for poll type 2
            CreateCamPresetLabelCommand(devName, commands, cols, fileName);

            // create command for poll type 3
            result = CreateCamPresetPosCommand(devName, commands, cols, fileName);

            return result;
        }
        private bool CreateCamPresetEnableCommand(string devName, List<IRCommand> commands, string[] cols, string fileName)
        {
            var result = true;
            var eobj = new CVISCACMDCmd();
            // Each string field is paired with its length field, set right after it.
            eobj.VISCACMD.VISCACMD_BXN = devName; // device name
            eobj.VISCACMD.VISCACMD_BXNL = eobj.VISCACMD.VISCACMD_BXN.Length;
            eobj.VISCACMD.VISCACMD_CMD = "ENABLE";
            eobj.VISCACMD.VISCACMD_CMDL = eobj.VISCACMD.VISCACMD_CMD.Length;
            // Columns 0 and 1 are used here.
            eobj.VISCACMD.VISCACMD_V1 = cols[0]; // preset order
            eobj.VISCACMD.VISCACMD_V1L = eobj.VISCACMD.VISCACMD_V1.Length;
            eobj.VISCACMD.VISCACMD_V2 = cols[1]; // preset label
            eobj.VISCACMD.VISCACMD_V2L = eobj.VISCACMD.VISCACMD_V2.Length;
            var epaPayload = string.Empty;
            // Serializes the VISCA fields into the EPA payload text.
            eobj.GetEPACommandPayload(ref epaPayload);
            var tmp = new CommPacketStructure(E2RCommon, Kernel);
            // Wrapped as an event packet so ConvertFromEpa can parse it like device traffic.
            tmp.CommandType = (byte)Constants.EPayloadType.VISCACmd;
            tmp.PacketType = (byte)Constants.PacketTypes.ePT_EVENT;
            tmp.Status = (byte)Constants.ENodeMsgType.NODE_EventMsg;
            tmp.PayloadData = epaPayload;

            // The serialized packet is converted back into a RoomR command through VTable.
            var cur = tmp.GetDataStream();
            IRCommand ircmd;
            bool autostart;
            result = CommandConverter.ConvertFromEpa(VTable, cur, out ircmd, out autostart);
            if (result)
            {
                (ircmd as CCameraPresetCmd).ConfigName = GetPresetNameFromFileName(fileName);
                commands.Add(ircmd);
            }
            else
            {
                // A packet that will not convert is skipped, and the method still reports success.
                result = true;
            }

            // The temporary packet is disposed on both paths.
            tmp.Dispose();
            return result;
        }
        private bool CreateCamPresetLabelCommand(string devName, List<IRCommand> commands, string[] cols, string fileName)
        {
            var result = true;
            var eobj = new CVISCACMDCmd();
            eobj.VISCACMD.VISCACMD_BXN = devName; // device name
            eobj.VISCACMD.VISCACMD_BXNL = eobj.VISCACMD.VISCACMD_BXN.Length;
            eobj.VISCACMD.VISCACMD_CMD = "LABEL";
            eobj.VISCACMD.VISCACMD_CMDL = eobj.VISCACMD.VISCACMD_CMD.Length;
            // Columns 0 and 2 are used here.
            eobj.VISCACMD.VISCACMD_V1 = cols[0]; // preset order
            eobj.VISCACMD.VISCACMD_V1L = eobj.VISCACMD.VISCACMD_V1.Length;
            eobj.VISCACMD.VISCACMD_V2 = cols[2]; // preset num
            eobj.VISCACMD.VISCACMD_V2L = eobj.VISCACMD.VISCACMD_V2.Length;
            var epaPayload = string.Empty;
            eobj.GetEPACommandPayload(ref epaPayload);
            var tmp = new CommPacketStructure(E2RCommon, Kernel);
            tmp.CommandType = (byte)Constants.EPayloadType.VISCACmd;
            tmp.PacketType = (byte)Constants.PacketTypes.ePT_EVENT;
            tmp.Status = (byte)Constants.ENodeMsgType.NODE_EventMsg;
            tmp.PayloadData = epaPayload;
            var cur = tmp.GetDataStream();
            IRCommand ircmd;
            bool autostart;
            result = CommandConverter.ConvertFromEpa(VTable, cur, out ircmd, out autostart);
            if (result)
            {
                (ircmd as CCameraPresetCmd).ConfigName = GetPresetNameFromFileName(fileName);
                commands.Add(ircmd);
            }
            else
            {
                // A failed conversion is skipped, and success is still returned.
                result = true;
            }

            tmp.Dispose();
            return result;
        }
        private bool CreateCamPresetPosCommand(string devName, List<IRCommand> commands, string[] cols, string fileName)
        {
            var result = true;
            var eobj = new CVISCACMDCmd();
            eobj.VISCACMD.VISCACMD_BXN = devName; // device name
            eobj.VISCACMD.VISCACMD_BXNL = eobj.VISCACMD.VISCACMD_BXN.Length;
            eobj.VISCACMD.VISCACMD_CMD = "POS";
            eobj.VISCACMD.VISCACMD_CMDL = eobj.VISCACMD.VISCACMD_CMD.Length;
            // Columns 0 and 3 are used here.
            eobj.VISCACMD.VISCACMD_V1 = cols[0]; // preset order 
            eobj.VISCACMD.VISCACMD_V1L = eobj.VISCACMD.VISCACMD_V1.Length;
            eobj.VISCACMD.VISCACMD_V2 = cols[3]; // geo coord
            eobj.VISCACMD.VISCACMD_V2L = eobj.VISCACMD.VISCACMD_V2.Length;
            var epaPayload = string.Empty;
            eobj.GetEPACommandPayload(ref epaPayload);

            var tmp = new CommPacketStructure(E2RCommon, Kernel);
            tmp.CommandType = (byte)Constants.EPayloadType.VISCACmd;
            tmp.PacketType = (byte)Constants.PacketTypes.ePT_EVENT;
            tmp.Status = (byte)Constants.ENodeMsgType.NODE_EventMsg;
            tmp.PayloadData = epaPayload;
            var cur = tmp.GetDataStream();
            IRCommand ircmd;
            bool autostart;
            result = CommandConverter.ConvertFromEpa(VTable, cur, out ircmd, out autostart);
            if (result)
            {
                (ircmd as CCameraPresetCmd).ConfigName = GetPresetNameFromFileName(fileName);
                commands.Add(ircmd);
            }
            else
            {
                // A failed conversion is skipped, and success is still returned.
                result = true;
            }

            tmp.Dispose();
            return result;
        }
        private string GetCameraNameFromFileName(string fileName)
        {
            // Returns the first device whose camera name appears anywhere in fileName, so list
            // order decides which name wins when several names match.
            foreach (var item in Kernel.TimpDevicePropObjs)
            {
                if (fileName.Contains(item.CameraProps.Camera.Name))
                {
                    return item.CameraProps.Camera.Name;
                }
            }
            return string.Empty;
        }
        private string GetPresetNameFromFileName(string fileName)
        {
            // Gathers every audio configuration name across all subrooms of the first physical
            // room, ranks them against fileName with GetSortedTargets, and takes the first, or
            // null when there are none. Kernel.PhysicalRooms must not be empty.
            return GetSortedTargets(fileName, Kernel.PhysicalRooms[0].Subrooms.SelectMany(x => x.AudioConfigurations).Select(y => y.Name).ToArray()).FirstOrDefault();
        }
        #endregion Convert Polling
        #endregion Private Conversion Methods
        #endregion
    }
}

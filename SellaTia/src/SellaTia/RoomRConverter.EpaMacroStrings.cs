/*
 * Turns protocol command objects into comma-separated macro text for the EPA side.
 * GetEPAMacroString picks a handler by the command's runtime type name and passes the caller's
 * string and error code through by reference. Most handlers first copy the command into a matching
 * ZalviVio command object through E2RCommon, then join that object's fields after a prefix field
 * of this class. The filter handlers share one layout: the target is either endpoint type plus
 * endpoint number, or a group name when one is set. On success the error argument is left as the
 * caller passed it.
 */
using System.Collections.Generic;

namespace SellaTia
{
    internal partial class RoomRConverter
    {

        #region Private Methods

        private bool GetEPAMacroString(object cmd, ref string macrostring, ref EPAT2RoomR.EErrorCodes error)
        {
            bool functReturnValue;

            // Matches on the short type name only, with no namespace, so each case label has to
            // equal the Name of the type it casts to.
            switch (cmd.GetType().Name)
            {
                // Every RmrProtocol_V10 case goes to a GetMacroString overload with false as the
                // last argument. Only the ROOM command is routed differently, to
                // GetRoomMacroString.
                case nameof(RmrProtocol_V10.CClearFilter):
                    functReturnValue = GetMacroString((RmrProtocol_V10.CClearFilter)cmd, ref macrostring, ref error, false);
                    break;
                case nameof(RmrProtocol_V10.CClearMatrix):
                    functReturnValue = GetMacroString((RmrProtocol_V10.CClearMatrix)cmd, ref macrostring, ref error, false);
                    break;
                case nameof(RmrProtocol_V10.CCrossoverFilterCmd):
                    functReturnValue = GetMacroString((RmrProtocol_V10.CCrossoverFilterCmd)cmd, ref macrostring, ref error, false);
                    break;
                case nameof(RmrProtocol_V10.CGetValue):
                    functReturnValue = GetMacroString((RmrProtocol_V10.CGetValue)cmd, ref macrostring, ref error, false);
                    break;
                case nameof(RmrProtocol_V10.CHornFilterCmd):
                    functReturnValue = GetMacroString((RmrProtocol_V10.CHornFilterCmd)cmd, ref macrostring, ref error, false);
                    break;
                case nameof(RmrProtocol_V10.CMacroDelay):
                    functReturnValue = GetMacroString((RmrProtocol_V10.CMacroDelay)cmd, ref macrostring, ref error, false);
                    break;
                case nameof(RmrProtocol_V10.CMacroDelaySec):
                    functReturnValue = GetMacroString((RmrProtocol_V10.CMacroDelaySec)cmd, ref macrostring, ref error, false);
                    break;
                case nameof(RmrProtocol_V10.CMatrixCmd):
                    functReturnValue = GetMacroString((RmrProtocol_V10.CMatrixCmd)cmd, ref macrostring, ref error, false);
                    break;
                case nameof(RmrProtocol_V10.CNotchFilterCmd):
                    functReturnValue = GetMacroString((RmrProtocol_V10.CNotchFilterCmd)cmd, ref macrostring, ref error, false);
                    break;
                case nameof(RmrProtocol_V10.CPassFilterCmd):
                    functReturnValue = GetMacroString((RmrProtocol_V10.CPassFilterCmd)cmd, ref macrostring, ref error, false);
                    break;
                case nameof(RmrProtocol_V10.CPeqFilterCmd):
                    functReturnValue = GetMacroString((RmrProtocol_V10.CPeqFilterCmd)cmd, ref macrostring, ref error, false);
                    break;
                case nameof(RmrProtocol_V10.CRamp):
                    functReturnValue = GetMacroString((RmrProtocol_V10.CRamp)cmd, ref macrostring, ref error, false);
                    break;
                case nameof(RmrProtocol_V10.CRunCommand):
                    functReturnValue = GetMacroString((RmrProtocol_V10.CRunCommand)cmd, ref macrostring, ref error, false);
                    break;
                case nameof(RmrProtocol_V10.CSetRelativeValue):
                    functReturnValue = GetMacroString((RmrProtocol_V10.CSetRelativeValue)cmd, ref macrostring, ref error, false);
                    break;
                case nameof(RmrProtocol_V10.CSetValue):
                    functReturnValue = GetMacroString((RmrProtocol_V10.CSetValue)cmd, ref macrostring, ref error, false);
                    break;
                case nameof(RmrProtocol_V10.CShelvingFilterCmd):
                    functReturnValue = GetMacroString((RmrProtocol_V10.CShelvingFilterCmd)cmd, ref macrostring, ref error, false);
                    break;
                case nameof(RmrProtocol_V10.CSystemDefault):
                    functReturnValue = GetMacroString((RmrProtocol_V10.CSystemDefault)cmd, ref macrostring, ref error, false);
                    break;
                case nameof(RmrProtocol_V10.CSystemReset):
                    functReturnValue = GetMacroString((RmrProtocol_V10.CSystemReset)cmd, ref macrostring, ref error, false);
                    break;
                case nameof(RmrProtocol_V10.CSystemShutdown):
                    functReturnValue = GetMacroString((RmrProtocol_V10.CSystemShutdown)cmd, ref macrostring, ref error, false);
                    break;
                case nameof(RmrProtocol_V10.CVersionCmd):
                    functReturnValue = GetMacroString((RmrProtocol_V10.CVersionCmd)cmd, ref macrostring, ref error, false);
                    break;
                case nameof(ZalviVio.CROOMCmd):
                    functReturnValue = GetRoomMacroString((ZalviVio.CROOMCmd)cmd, ref macrostring);
                    break;
                default:
                    // The result is set to false and the error code is set before the
                    // not-implemented report. If that call returns normally, the caller still gets
                    // false together with MacroCommandTranslationNotImplemented.
                    functReturnValue = false;
                    error = EPAT2RoomR.EErrorCodes.MacroCommandTranslationNotImplemented;
                    E2RCommon.ThrowNotImplementedException(nameof(GetMacroString), E2RCommon.MyFormat("Command {0} not implemented.", cmd.GetType().Name), Slf.LogLevel.Debug);
                    break;
            }

            return functReturnValue;
        }

        /// <summary>
        /// Builds the filter text from the copied FILTER fields; only filter number and FE are sent
        /// after the target. Always returns true.
        /// </summary>
        private bool GetClearFilterMacroString(RmrProtocol_V10.CClearFilter robj, ref string macrostring)
        {
            bool functReturnValue = true;

            ZalviVio.CFILTERCmd RcmdEpaS = new ZalviVio.CFILTERCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref RcmdEpaS, Kernel);

            var Filts = string.Format("{0},{1}", RcmdEpaS.FILTER.FILTER_FN, RcmdEpaS.FILTER.FILTER_FE);
            // An empty group name means the filter is addressed by endpoint. For example, EPT 2,
            // EPN 5 and Filts "3,1" give "prefix,2,5,3,1". With group name "G1" the same filter
            // becomes "prefix,G1,3,1".
            if (RcmdEpaS.FILTER.FILTER_GN == string.Empty)
            {
                macrostring = E2RCommon.MyFormat("{0},{1},{2},{3}", _FilterPrefix, RcmdEpaS.FILTER.FILTER_EPT, RcmdEpaS.FILTER.FILTER_EPN, Filts);
            }
            else
            {
                macrostring = E2RCommon.MyFormat("{0},{1},{2}", _FilterPrefix, RcmdEpaS.FILTER.FILTER_GN, Filts);
            }

            return functReturnValue;
        }

        /// <summary>
        /// The resulting text is only the clear-matrix prefix, so the copy step does not change the
        /// output. Always returns true.
        /// </summary>
        private bool GetClearMatrixMacroString(RmrProtocol_V10.CClearMatrix robj, ref string macrostring)
        {
            bool functReturnValue = true;

            ZalviVio.CCLRMATRIXCmd RcmdEpaS = new ZalviVio.CCLRMATRIXCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref RcmdEpaS);

            macrostring = E2RCommon.MyFormat("{0}", _ClearMatrixPrefix);

            return functReturnValue;
        }

        /// <summary>
        /// Same two addressing forms as the clear-filter handler. Here seven fields follow the
        /// target, in this fixed order: number, FE, type, frequency, slope, SFT and bandwidth.
        /// </summary>
        private bool GetCrossoverMacroString(RmrProtocol_V10.CCrossoverFilterCmd robj, ref string macrostring)
        {
            bool functReturnValue = true;

            ZalviVio.CFILTERCmd RcmdEpaS = new ZalviVio.CFILTERCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref RcmdEpaS, Kernel);

            var Filts = string.Format("{0},{1},{2},{3},{4},{5},{6}", RcmdEpaS.FILTER.FILTER_FN, RcmdEpaS.FILTER.FILTER_FE, RcmdEpaS.FILTER.FILTER_FT, RcmdEpaS.FILTER.FILTER_FCY, RcmdEpaS.FILTER.FILTER_SLOPE, RcmdEpaS.FILTER.FILTER_SFT, RcmdEpaS.FILTER.FILTER_BW);
            if (RcmdEpaS.FILTER.FILTER_GN == string.Empty)
            {
                macrostring = E2RCommon.MyFormat("{0},{1},{2},{3}", _FilterPrefix, RcmdEpaS.FILTER.FILTER_EPT, RcmdEpaS.FILTER.FILTER_EPN, Filts);
            }
            else
            {
                macrostring = E2RCommon.MyFormat("{0},{1},{2}", _FilterPrefix, RcmdEpaS.FILTER.FILTER_GN, Filts);
            }

            return functReturnValue;
        }

        /// <summary>
        /// This is the only handler here that can fail after dispatch. It first converts the
        /// command into EPA byte buffers, then reads the payload type from the first buffer to
        /// choose how to format the text.
        /// </summary>
        private bool GetGetValueMacroString(RmrProtocol_V10.CGetValue robj, ref string macrostring, ref EPAT2RoomR.EErrorCodes error)
        {
            bool functReturnValue;
            List<byte[]> BufList;

            // On success, BufList must contain at least one buffer, because only BufList[0] is
            // parsed.
            functReturnValue = CommandConverter.ConvertToEPA(robj, out BufList, VTable);

            if (functReturnValue)
            {
                // The packet structure is built only to read CommandType, which decides whether
                // the value lives on a box, an endpoint or a stack.
                CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
                cps.SetDataFromStream(BufList[0]);

                switch ((ZalviVio.Constants.EPayloadType)cps.CommandType)
                {
                    case ZalviVio.Constants.EPayloadType.BOXCmd:
                        ZalviVio.CBOXCmd RcmdEpaB = new ZalviVio.CBOXCmd();
                        // The device name passed to the copy is looked up from
                        // Kernel.TimpDevicePropObjs, indexed by the ObjectID of the first IDNode
                        // in the location path. That ObjectID has to be a valid index into the
                        // list.
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref RcmdEpaB, Kernel.TimpDevicePropObjs[(int)robj.LocationID.IDNode[0].ObjectID].Name);
                        // The BOX object formats its own text. It gets "BOX," followed by its box
                        // name as a prefix, plus the box and parameter numbers.
                        RcmdEpaB.BOX.GetEPAMacroString("BOX," + RcmdEpaB.BOX.BOX_BXN, (uint)RcmdEpaB.BOX.BOX_BN, (uint)RcmdEpaB.BOX.BOX_PN, ref macrostring);

                        break;

                    case ZalviVio.Constants.EPayloadType.EPCmd:
                        ZalviVio.CEPCmd RcmdEpaB2 = new ZalviVio.CEPCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref RcmdEpaB2, Kernel);
                        // Endpoint text is produced only when both GroupID and GroupType are zero.
                        // Any group-addressed request gets an empty string, yet the method still
                        // returns true.
                        if ((robj.GroupID == 0) && (robj.GroupType == 0))
                        {
                            // The endpoint number is written one higher than the copied value. For
                            // example, EP_EPN 0 with EPT 4, BN 7 and PN 2 gives "prefix,4,1,7,2".
                            macrostring = E2RCommon.MyFormat("{0},{1},{2},{3},{4}", _EndPointPrefix, RcmdEpaB2.EP.EP_EPT, RcmdEpaB2.EP.EP_EPN + 1, RcmdEpaB2.EP.EP_BN, RcmdEpaB2.EP.EP_PN);
                        }
                        else
                        {
                            macrostring = string.Empty;
                        }
                        break;

                    case ZalviVio.Constants.EPayloadType.STACKCmd:
                        ZalviVio.CSTACKCmd RcmdEpaS = new ZalviVio.CSTACKCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref RcmdEpaS);
                        // Unlike the BOX case, the prefix is the fixed "STACK," with its trailing
                        // comma. The stack and parameter numbers are converted to unsigned values
                        // before the stack object formats them.
                        RcmdEpaS.STACK.GetEPAMacroString("STACK,", MyConvert.ToUInt32(RcmdEpaS.STACK.STACK_BN), MyConvert.ToUInt32(RcmdEpaS.STACK.STACK_PN), ref macrostring);

                        break;

                    default:
                        {
                            // For an unhandled payload type, macrostring is left unchanged and no
                            // error code is set. If the report call returns, the method returns
                            // the true it got from conversion.
                            E2RCommon.ThrowNotImplementedException(nameof(GetMacroString), E2RCommon.MyFormat("EPayloadType {0} not implemented for GetValue", ((ZalviVio.Constants.EPayloadType)cps.CommandType).ToString()), Slf.LogLevel.Debug);
                            break;
                        }
                }
            }
            else
            {
                // Only a failed conversion sets MacroTranslationFailed. Its false result is passed
                // straight back.
                error = EPAT2RoomR.EErrorCodes.MacroTranslationFailed;
            }

            return functReturnValue;
        }

        /// <summary>
        /// Four fields follow the target (number, FE, type and frequency), using the same
        /// endpoint-or-group addressing as the other filter handlers. Always returns true.
        /// </summary>
        private bool GetHornMacroString(RmrProtocol_V10.CHornFilterCmd robj, ref string macrostring)
        {
            bool functReturnValue = true;

            ZalviVio.CFILTERCmd RcmdEpaS = new ZalviVio.CFILTERCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref RcmdEpaS, Kernel);

            var Filts = string.Format("{0},{1},{2},{3}", RcmdEpaS.FILTER.FILTER_FN, RcmdEpaS.FILTER.FILTER_FE, RcmdEpaS.FILTER.FILTER_FT, RcmdEpaS.FILTER.FILTER_FCY);
            if (RcmdEpaS.FILTER.FILTER_GN == string.Empty)
            {
                macrostring = E2RCommon.MyFormat("{0},{1},{2},{3}", _FilterPrefix, RcmdEpaS.FILTER.FILTER_EPT, RcmdEpaS.FILTER.FILTER_EPN, Filts);
            }
            else
            {
                macrostring = E2RCommon.MyFormat("{0},{1},{2}", _FilterPrefix, RcmdEpaS.FILTER.FILTER_GN, Filts);
            }

            return functReturnValue;
        }

        /// <summary>
        /// Produces the wait prefix followed by the delay value copied into the WAIT command, for
        /// example "prefix,250" for a delay of 250. Always returns true.
        /// </summary>
        private bool GetDelayMacroString(RmrProtocol_V10.CMacroDelay robj, ref string macrostring)
        {
            bool functReturnValue = true;

            ZalviVio.CWAITCmd RcmdEpaS = new ZalviVio.CWAITCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref RcmdEpaS);

            macrostring = E2RCommon.MyFormat("{0},{1}", _WaitPrefix, RcmdEpaS.WAIT.WAIT_DLY);

            return functReturnValue;
        }

        #endregion
    }
}

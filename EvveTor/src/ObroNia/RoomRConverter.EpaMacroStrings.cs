/*
 * Turns RoomR protocol command objects into comma-separated EPA macro strings. GetEPAMacroString
 * picks a converter by the command's runtime type name and passes the caller's macrostring and
 * error by reference. The per-type helpers follow one pattern: copy the RoomR command into a fresh
 * EvveTor command object through E2RCommon.CopyRoomRCmdToEPACmd, then join a prefix field and the
 * copied values with commas. The filter helpers write one of two layouts, addressed by endpoint
 * type and number or by group name. GetValue is the exception: it first runs
 * CommandConverter.ConvertToEPA to learn which payload type the command maps to.
 */
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using RmrProtocol_V10;
using Slf;
using System.Collections.Generic;

namespace ObroNia
{
    public partial class RoomRConverter
    {
        #region Private Methods

        /// <summary>
        /// Returns the bool from the chosen converter and leaves setting error to that converter,
        /// except in the default case. Every RoomR case passes false as the last argument.
        /// </summary>
        private bool GetEPAMacroString(object cmd, ref string macrostring, ref EPAT2RoomR.EErrorCodes error)
        {
            bool RetVal;
            // Switching on Type.Name compares only the simple class name, without its namespace.
            // So any type named CROOMCmd reaches that case, and it is then cast to
            // EvveTor.CROOMCmd.
            switch (cmd.GetType().Name)
            {
                case "CClearFilter":
                    {
                        RetVal = GetMacroString((CClearFilter)cmd, ref macrostring, ref error, false);
                        break;
                    }

                case "CClearMatrix":
                    {
                        RetVal = GetMacroString((CClearMatrix)cmd, ref macrostring, ref error, false);
                        break;
                    }

                case "CCrossoverFilterCmd":
                    {
                        RetVal = GetMacroString((CCrossoverFilterCmd)cmd, ref macrostring, ref error, false);
                        break;
                    }

                case "CGetValue":
                    {
                        RetVal = GetMacroString((CGetValue)cmd, ref macrostring, ref error, false);
                        break;
                    }

                case "CHornFilterCmd":
                    {
                        RetVal = GetMacroString((CHornFilterCmd)cmd, ref macrostring, ref error, false);
                        break;
                    }

                case "CMacroDelay":
                    {
                        RetVal = GetMacroString((CMacroDelay)cmd, ref macrostring, ref error, false);
                        break;
                    }

                case "CMacroDelaySec":
                    {
                        RetVal = GetMacroString((CMacroDelaySec)cmd, ref macrostring, ref error, false);
                        break;
                    }

                case "CMatrixCmd":
                    {
                        RetVal = GetMacroString((CMatrixCmd)cmd, ref macrostring, ref error, false);
                        break;
                    }

                case "CNotchFilterCmd":
                    {
                        RetVal = GetMacroString((CNotchFilterCmd)cmd, ref macrostring, ref error, false);
                        break;
                    }

                case "CPassFilterCmd":
                    {
                        RetVal = GetMacroString((CPassFilterCmd)cmd, ref macrostring, ref error, false);
                        break;
                    }

                case "CPeqFilterCmd":
                    {
                        RetVal = GetMacroString((CPeqFilterCmd)cmd, ref macrostring, ref error, false);
                        break;
                    }

                case "CRamp":
                    {
                        RetVal = GetMacroString((CRamp)cmd, ref macrostring, ref error, false);
                        break;
                    }

                case "CRunCommand":
                    {
                        RetVal = GetMacroString((CRunCommand)cmd, ref macrostring, ref error, false);
                        break;
                    }

                case "CSetRelativeValue":
                    {
                        RetVal = GetMacroString((CSetRelativeValue)cmd, ref macrostring, ref error, false);
                        break;
                    }

                case "CSetValue":
                    {
                        RetVal = GetMacroString((CSetValue)cmd, ref macrostring, ref error, false);
                        break;
                    }

                case "CShelvingFilterCmd":
                    {
                        RetVal = GetMacroString((CShelvingFilterCmd)cmd, ref macrostring, ref error, false);
                        break;
                    }

                case "CSystemDefault":
                    {
                        RetVal = GetMacroString((CSystemDefault)cmd, ref macrostring, ref error, false);
                        break;
                    }

                case "CSystemReset":
                    {
                        RetVal = GetMacroString((CSystemReset)cmd, ref macrostring, ref error, false);
                        break;
                    }

                case "CSystemShutdown":
                    {
                        RetVal = GetMacroString((CSystemShutdown)cmd, ref macrostring, ref error, false);
                        break;
                    }

                case "CVersionCmd":
                    {
                        RetVal = GetMacroString((CVersionCmd)cmd, ref macrostring, ref error, false);
                        break;
                    }

                case "CROOMCmd":
                    {
                        // Unlike the other cases, this one casts to the EvveTor type
                        // and takes no error reference, so error keeps its incoming value here.
                        RetVal = GetRoomMacroString((EvveTor.CROOMCmd)cmd, ref macrostring);
                        break;
                    }

                default:
                    {
                        RetVal = false;
                        error = EPAT2RoomR.EErrorCodes.MacroCommandTranslationNotImplemented;
                        // Error is set before this call. So if ThrowNotImplementedException
                        // returns instead of throwing, the caller gets false along with
                        // MacroCommandTranslationNotImplemented.
                        E2RCommon.ThrowNotImplementedException("GetMacroString", EPPT2RoomRCommon.MyFormat("Command {0} not implemented.", cmd.GetType().Name), LogLevel.Fatal);
                        break;
                    }
            }

            return RetVal;
        }

        /// <summary>
        /// Clear-filter strings carry only the FN,FE range. With FILTER_GN empty, the order is
        /// prefix, endpoint type, endpoint number, FN, FE.
        /// </summary>
        private bool GetClearFilterMacroString(CClearFilter robj, ref string macrostring)
        {
            bool RetVal = true;
            EvveTor.CFILTERCmd FilterCmd = new EvveTor.CFILTERCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref FilterCmd, Kernel);
            // FilterRange is built beforehand and passed as a single format argument, so its inner
            // commas become field separators in the final string.
            var FilterRange = $"{FilterCmd.FILTER.FILTER_FN},{FilterCmd.FILTER.FILTER_FE}";
            // The == test matches only the empty string. A null FILTER_GN is not equal to
            // string.Empty, so it takes the group-name branch.
            if (FilterCmd.FILTER.FILTER_GN == string.Empty)
            {
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3}", _FilterPrefix, FilterCmd.FILTER.FILTER_EPT, FilterCmd.FILTER.FILTER_EPN, FilterRange);
            }
            else
            {
                // In the group form the group name replaces both endpoint fields. The string
                // therefore has one field fewer than the endpoint form.
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2}", _FilterPrefix, FilterCmd.FILTER.FILTER_GN, FilterRange);
            }

            return RetVal;
        }

        /// <summary>
        /// The resulting macro is the clear-matrix prefix alone. Nothing copied from robj appears
        /// in the output, and the method always returns true.
        /// </summary>
        private bool GetClearMatrixMacroString(CClearMatrix robj, ref string macrostring)
        {
            bool RetVal = true;
            EvveTor.CCLRMATRIXCmd ClearMatrixCmd = new EvveTor.CCLRMATRIXCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref ClearMatrixCmd);
            macrostring = EPPT2RoomRCommon.MyFormat("{0}", _ClearMatrixPrefix);
            return RetVal;
        }

        /// <summary>
        /// Crossover uses the same two addressing layouts as clear-filter, but its range has seven
        /// values: FN, FE, FT, FCY, SLOPE, SFT and BW, in that order.
        /// </summary>
        private bool GetCrossoverMacroString(CCrossoverFilterCmd robj, ref string macrostring)
        {
            bool RetVal = true;
            EvveTor.CFILTERCmd FilterCmd = new EvveTor.CFILTERCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref FilterCmd, Kernel);
            var FilterRange = $"{FilterCmd.FILTER.FILTER_FN},{FilterCmd.FILTER.FILTER_FE},{FilterCmd.FILTER.FILTER_FT},{FilterCmd.FILTER.FILTER_FCY},{FilterCmd.FILTER.FILTER_SLOPE},{FilterCmd.FILTER.FILTER_SFT},{FilterCmd.FILTER.FILTER_BW}";
            if (FilterCmd.FILTER.FILTER_GN == string.Empty)
            {
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3}", _FilterPrefix, FilterCmd.FILTER.FILTER_EPT, FilterCmd.FILTER.FILTER_EPN, FilterRange);
            }
            else
            {
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2}", _FilterPrefix, FilterCmd.FILTER.FILTER_GN, FilterRange);
            }

            return RetVal;
        }

        /// <summary>
        /// RetVal is the result of ConvertToEPA. When conversion fails, error becomes
        /// MacroTranslationFailed and macrostring keeps its incoming value. On success the
        /// converter must yield at least one packet, because only Cmds[0] is parsed.
        /// </summary>
        private bool GetGetValueMacroString(CGetValue robj, ref string macrostring, ref EPAT2RoomR.EErrorCodes error)
        {
            bool RetVal = CommandConverter.ConvertToEPA(robj, out List<byte[]> Cmds, VTable, false);
            if (RetVal)
            {
                var Cmd = new CommPacketStructure(E2RCommon, Kernel);
                Cmd.SetDataFromStream(Cmds[0]);
                // The payload type read from the first packet decides which EvveTor command shape
                // the RoomR command is copied into.
                switch ((EvveTor.Constants.EPayloadType)Cmd.CommandType)
                {
                    case EvveTor.Constants.EPayloadType.BOXCmd:
                        var BoxCmd = new EvveTor.CBOXCmd();
                        // The device name comes from Kernel.TimpDevicePropObjs, indexed by the
                        // ObjectID of the first IDNode in robj's location. That node must exist
                        // and its ID must be a valid index.
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref BoxCmd, Kernel.TimpDevicePropObjs[(int)robj.LocationID.IDNode[0].ObjectID].Name);
                        // The box prefix is "BOX," followed by the box name. The box and port
                        // numbers are passed as separate uint arguments for the BOX object to
                        // format.
                        BoxCmd.BOX.GetEPAMacroString("BOX," + BoxCmd.BOX.BOX_BXN, (uint)BoxCmd.BOX.BOX_BN, (uint)BoxCmd.BOX.BOX_PN, ref macrostring);
                        break;

                    case EvveTor.Constants.EPayloadType.EPCmd:
                        EvveTor.CEPCmd EndpointCmd = new EvveTor.CEPCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref EndpointCmd, Kernel);
                        // An endpoint macro is produced only when the command has no group, that
                        // is when both GroupID and GroupType are zero. Otherwise macrostring is
                        // cleared while RetVal stays true, so the caller gets success with an
                        // empty string.
                        if (robj.GroupID == 0 && robj.GroupType == 0)
                        {
                            // One is added to the endpoint number before formatting. For example,
                            // EP_EPN 0 is written as 1, followed by the board number and port
                            // number.
                            macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4}", _EndPointPrefix, EndpointCmd.EP.EP_EPT, EndpointCmd.EP.EP_EPN + 1, EndpointCmd.EP.EP_BN, EndpointCmd.EP.EP_PN);
                        }
                        else
                        {
                            macrostring = string.Empty;
                        }
                        break;

                    case EvveTor.Constants.EPayloadType.STACKCmd:
                        EvveTor.CSTACKCmd StackCmd = new EvveTor.CSTACKCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref StackCmd);
                        // The stack board and port values go through MyConvert.ToUInt32 before
                        // being handed to the STACK object's own formatter.
                        StackCmd.STACK.GetEPAMacroString("STACK,", MyConvert.ToUInt32(StackCmd.STACK.STACK_BN), MyConvert.ToUInt32(StackCmd.STACK.STACK_PN), ref macrostring);
                        break;

                    default:
                        // An unhandled payload type is reported with the numeric CommandType cast
                        // back to the enum name, at Fatal log level.
                        E2RCommon.ThrowNotImplementedException("GetMacroString", EPPT2RoomRCommon.MyFormat("EPayloadType {0} not implemented for GetValue", ((EvveTor.Constants.EPayloadType)Cmd.CommandType).ToString()), LogLevel.Fatal);
                        break;
                }
                // Releases the parsed packet after the switch. Only the first packet was used to
                // pick the branch.
                Cmd.Dispose();
            }
            else
            { error = EPAT2RoomR.EErrorCodes.MacroTranslationFailed; }

            return RetVal;
        }

        /// <summary>
        /// Horn filters use the two addressing layouts shared by the other filter helpers. Their
        /// range has four values: FN, FE, FT and FCY.
        /// </summary>
        private bool GetHornMacroString(CHornFilterCmd robj, ref string macrostring)
        {
            bool RetVal = true;
            EvveTor.CFILTERCmd FilterCmd = new EvveTor.CFILTERCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref FilterCmd, Kernel);
            var FilterRange = $"{FilterCmd.FILTER.FILTER_FN},{FilterCmd.FILTER.FILTER_FE},{FilterCmd.FILTER.FILTER_FT},{FilterCmd.FILTER.FILTER_FCY}";
            // An empty group name selects the endpoint-addressed form, with endpoint type and
            // number in front of the range.
            if (FilterCmd.FILTER.FILTER_GN == string.Empty)
            {
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3}", _FilterPrefix, FilterCmd.FILTER.FILTER_EPT, FilterCmd.FILTER.FILTER_EPN, FilterRange);
            }
            else
            {
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2}", _FilterPrefix, FilterCmd.FILTER.FILTER_GN, FilterRange);
            }
            return RetVal;
        }

        #endregion Private Methods
    }
}

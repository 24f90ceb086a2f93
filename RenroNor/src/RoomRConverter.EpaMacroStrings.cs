/*
 * Converts RoomR command objects into comma-separated EPA macro strings. GetEPAMacroString chooses
 * a handler by the command's runtime type name and reports success through its return value,
 * writing the text into the ref macrostring and failures into the ref error code. Most
 * filter-style helpers first copy the RoomR command into a fresh EPA command with
 * E2RCommon.CopyRoomRCmdToEPACmd, then format that copy's fields after a fixed prefix. The
 * get-value helper first converts the command to EPA packets and reads the payload type to decide
 * which EPA command shape to build.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using static RenroNor.EPAT2RoomR;
using RmrProtocol_V10;
using Slf;
using DaldaVan;
using ICSharpCode.SharpZipLib.Zip;
using EPayloadType = DaldaVan.Constants.EPayloadType;

namespace RenroNor
{
    public partial class RoomRConverter
    {
        /// <summary>
        /// Matches on the simple type name string and then casts the dynamic value, so each case
        /// picks the GetMacroString overload for that concrete type, passing false as the last
        /// argument. Any name not listed takes the default branch.
        /// </summary>
        private bool GetEPAMacroString(dynamic cmd, ref string macrostring, ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal;
            switch (cmd.GetType().Name)
            {
                case "CClearFilter":
                    retVal = GetMacroString((CClearFilter)cmd, ref macrostring, ref error, false);
                    break;
                case "CClearMatrix":
                    retVal = GetMacroString((CClearMatrix)cmd, ref macrostring, ref error, false);
                    break;
                case "CCrossoverFilterCmd":
                    retVal = GetMacroString((CCrossoverFilterCmd) cmd, ref macrostring, ref error, false);
                    break;
                case "CGetValue":
                    retVal = GetMacroString((CGetValue)cmd, ref macrostring, ref error, false);
                    break;
                case "CHornFilterCmd":
                    retVal = GetMacroString((CHornFilterCmd)cmd, ref macrostring, ref error, false);
                    break;
                case "CMacroDelay":
                    retVal = GetMacroString((CMacroDelay)cmd, ref macrostring, ref error, false);
                    break;
                case "CMacroDelaySec":
                    retVal = GetMacroString((CMacroDelaySec)cmd, ref macrostring, ref error, false);
                    break;
                case "CMatrixCmd":
                    retVal = GetMacroString((CMatrixCmd) cmd, ref macrostring, ref error, false);
                    break;
                case "CNotchFilterCmd":
                    retVal = GetMacroString((CNotchFilterCmd) cmd, ref macrostring, ref error, false);
                    break;
                case "CPassFilterCmd":
                    retVal = GetMacroString((CPassFilterCmd) cmd, ref macrostring, ref error, false);
                    break;
                case "CPeqFilterCmd":
                    retVal = GetMacroString((CPeqFilterCmd)cmd, ref macrostring, ref error, false);
                    break;
                case "CRamp":
                    retVal = GetMacroString((CRamp)cmd, ref macrostring, ref error, false);
                    break;
                case "CRunCommand":
                    retVal = GetMacroString((CRunCommand)cmd, ref macrostring, ref error, false);
                    break;
                case "CSetRelativeValue":
                    retVal = GetMacroString((CSetRelativeValue)cmd, ref macrostring, ref error, false);
                    break;
                case "CSetValue":
                    retVal = GetMacroString((CSetValue)cmd, ref macrostring, ref error, false);
                    break;
                case "CShelvingFilterCmd":
                    retVal = GetMacroString((CShelvingFilterCmd) cmd, ref macrostring, ref error, false);
                    break;
                case "CSystemDefault":
                    retVal = GetMacroString((CSystemDefault)cmd, ref macrostring, ref error, false);
                    break;
                case "CSystemReset":
                    retVal = GetMacroString((CSystemReset)cmd, ref macrostring, ref error, false);

                    break;
                case "CSystemShutdown":
                    retVal = GetMacroString((CSystemShutdown)cmd, ref macrostring, ref error, false);
                    break;
                case "CVersionCmd":
                    retVal = GetMacroString((CVersionCmd)cmd, ref macrostring, ref error, false);
                    break;
                // This path takes no error argument, so the caller's error code is left as it was.
                case "CROOMCmd":
                    retVal = GetRoomMacroString((CROOMCmd)cmd, ref macrostring);
                    break;
                default:
                    retVal = false;
                    // The error code is set before the not-implemented call, so it is already in
                    // place if that call throws.
                    error = EPAT2RoomR.EErrorCodes.MacroCommandTranslationNotImplemented;
                    E2RCommon.ThrowNotImplementedException("GetMacroString",
                        EPPT2RoomRCommon.MyFormat("Command {0} not implemented.", cmd.GetType().Name), LogLevel.Error);
                    break;
            }

            // Carries whatever the chosen handler returned; only the default branch forces false
            // here.
            return retVal;
        }

        /// <summary>
        /// Builds a filter macro holding only the filter number and FE fields after the target, and
        /// always returns true.
        /// </summary>
        private bool GetClearFilterMacroString(CClearFilter robj, ref string macrostring)
        {
            var retval = true;
            var cmd = new CFILTERCmd();

            // Fills cmd.FILTER from robj; every field formatted below comes from this copy, not
            // from robj directly.
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref cmd, Kernel);

            var filterData = $"{cmd.FILTER.FILTER_FN},{cmd.FILTER.FILTER_FE}";
            // An empty group number means the filter is addressed by endpoint type and number,
            // otherwise by group alone. For example, with FILTER_GN "G1", FN 2 and FE 1 the result
            // is the prefix followed by ",G1,2,1"; with an empty GN it becomes prefix,EPT,EPN,2,1.
            macrostring = cmd.FILTER.FILTER_GN == string.Empty ? EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3}", _FilterPrefix, cmd.FILTER.FILTER_EPT, cmd.FILTER.FILTER_EPN, filterData) : EPPT2RoomRCommon.MyFormat("{0},{1},{2}", _FilterPrefix, cmd.FILTER.FILTER_GN, filterData);

            return retval;
        }

        /// <summary>
        /// The result is the clear-matrix prefix alone, with no fields from robj, and the method
        /// always returns true.
        /// </summary>
        private bool GetClearMatrixMacroString(CClearMatrix robj, ref string macrostring)
        {
            var retval = true;
            var cmd = new CCLRMATRIXCmd();

            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref cmd);

            macrostring = EPPT2RoomRCommon.MyFormat("{0}", _ClearMatrixPrefix);

            return retval;
        }

        /// <summary>
        /// Same addressing rule as the clear-filter helper, but the crossover carries seven filter
        /// fields in the fixed order FN, FE, FT, FCY, SLOPE, SFT, BW.
        /// </summary>
        private bool GetCrossoverMacroString(CCrossoverFilterCmd robj, ref string macrostring)
        {
            var retval = true;
            var cmd = new CFILTERCmd();

            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref cmd, Kernel);

            var filterData = $"{cmd.FILTER.FILTER_FN},{cmd.FILTER.FILTER_FE},{cmd.FILTER.FILTER_FT},{cmd.FILTER.FILTER_FCY},{cmd.FILTER.FILTER_SLOPE},{cmd.FILTER.FILTER_SFT},{cmd.FILTER.FILTER_BW}";
            macrostring = cmd.FILTER.FILTER_GN == string.Empty ? EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3}", _FilterPrefix, cmd.FILTER.FILTER_EPT, cmd.FILTER.FILTER_EPN, filterData) : EPPT2RoomRCommon.MyFormat("{0},{1},{2}", _FilterPrefix, cmd.FILTER.FILTER_GN, filterData);

            return retval;
        }

        /// <summary>
        /// Returns false and sets MacroTranslationFailed only when the EPA conversion fails,
        /// leaving macrostring untouched. Once conversion succeeds it returns true, even when the
        /// payload type falls to the default branch.
        /// </summary>
        private bool GetGetValueMacroString(CGetValue robj, ref string macrostring, ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal;
            List<byte[]> rmrPackets;

            retVal = CommandConverter.ConvertToEPA(robj, out rmrPackets, VTable, false);

            if (retVal)
            {
                var epaCommPacketData = new CommPacketStructure(E2RCommon, Kernel);
                // Only the first converted packet is parsed; its command type alone decides which
                // EPA command is built below.
                epaCommPacketData.SetDataFromStream(rmrPackets[0]);

                switch ((EPayloadType)epaCommPacketData.CommandType)
                {
                    case EPayloadType.BOXCmd:
                        var boxCmd = new CBOXCmd();
                        // Looks up the device name by the ObjectID of the first IDNode, so
                        // robj.LocationID.IDNode must be non-empty and that ObjectID must be a
                        // valid index into TimpDevicePropObjs.
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref boxCmd, Kernel.TimpDevicePropObjs[(int)robj.LocationID.IDNode[0].ObjectID].Name);
                        boxCmd.BOX.GetEPAMacroString("BOX," + boxCmd.BOX.BOX_BXN, (uint)boxCmd.BOX.BOX_BN, (uint)boxCmd.BOX.BOX_PN, ref macrostring);
                        break;
                    case EPayloadType.EPCmd:
                        var epCmd = new CEPCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epCmd, Kernel);
                        // An endpoint macro is produced only when both GroupID and GroupType are
                        // zero; otherwise macrostring becomes empty. The endpoint number is
                        // written one higher than the copied value, so EP_EPN 0 appears as 1.
                        macrostring = robj.GroupID == 0 && robj.GroupType == 0 ? EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4}", _EndPointPrefix, epCmd.EP.EP_EPT, epCmd.EP.EP_EPN + 1, epCmd.EP.EP_BN, epCmd.EP.EP_PN) : string.Empty;
                        break;
                    case EPayloadType.STACKCmd:
                        var stackCmd = new CSTACKCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref stackCmd);
                        // The prefix passed here already ends in a comma, while the BOX case
                        // appends its BXN field to "BOX,".
                        stackCmd.STACK.GetEPAMacroString("STACK,", MyConvert.ToUInt32(stackCmd.STACK.STACK_BN), MyConvert.ToUInt32(stackCmd.STACK.STACK_PN), ref macrostring);
                        break;
                    default:
                        E2RCommon.ThrowNotImplementedException("GetMacroString",
                            EPPT2RoomRCommon.MyFormat("EPayloadType {0} not implemented for GetValue",
                                ((EPayloadType)epaCommPacketData.CommandType).ToString()), LogLevel.Error);
                        break;
                }

                // Releases the packet structure once its command type has been read and the macro
                // built.
                epaCommPacketData.Dispose();
            }
            else
            {
                error = EPAT2RoomR.EErrorCodes.MacroTranslationFailed;
            }
            return retVal;
        }

        /// <summary>
        /// Same addressing rule as the other filter helpers, with four fields: FN, FE, FT and FCY.
        /// Always returns true.
        /// </summary>
        private bool GetHornMacroString(CHornFilterCmd robj, ref string macrostring)
        {
            var retval = true;
            var cmd = new CFILTERCmd();

            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref cmd, Kernel);

            var filterData = $"{cmd.FILTER.FILTER_FN},{cmd.FILTER.FILTER_FE},{cmd.FILTER.FILTER_FT},{cmd.FILTER.FILTER_FCY}";
            macrostring = cmd.FILTER.FILTER_GN == string.Empty ? EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3}", _FilterPrefix, cmd.FILTER.FILTER_EPT, cmd.FILTER.FILTER_EPN, filterData) : EPPT2RoomRCommon.MyFormat("{0},{1},{2}", _FilterPrefix, cmd.FILTER.FILTER_GN, filterData);

            return retval;
        }
    }
}

/*
 * Builds the text of a macro command from a protocol command object and reports success as a bool,
 * with the text returned through the ref macrostring parameter. GetEPAMacroString accepts an
 * untyped object and picks a branch by the simple name of its runtime class. For every class but
 * CROOMCmd, it casts and forwards to GetMacroString, which then switches on the command's
 * PayloadType and calls one per-command builder. Unhandled classes or payload types set
 * MacroCommandTranslationNotImplemented in the ref error and call
 * E2RCommon.ThrowNotImplementedException.
 */
using System;
using static CyviVia.EPAT2RoomR;
using ZenteZo;
using RmrProtocol_V10;
using Constants = RmrProtocol_V10.Constants;
using Slf;

namespace CyviVia
{
    internal partial class RoomRConverter
    {
        /// <summary>
        /// Dispatches on irobj.PayloadType, not on the runtime class. Each case uses an as cast,
        /// which yields null if the object is not of that class, so the builder only receives a
        /// usable command when PayloadType matches the real type. The bool and macrostring come
        /// straight from the chosen builder. Only the GetValue, MatrixCmd, RunCommand and SetValue
        /// builders and the default branch receive error; in every other case it is left as the
        /// caller passed it.
        /// </summary>
        private bool GetMacroString(IRCommand irobj, ref string macrostring, ref EErrorCodes error, bool stripPrefix = false)
        {
            // Every branch of the switch below assigns retv, which is why it needs no initial
            // value.
            bool retv;

            switch (irobj.PayloadType)
            {
                // The two clear commands take only the command and the output string, with no
                // error or prefix option.
                case Constants.EPayloadType.ClearFilter:
                    retv = GetClearFilterMacroString(irobj as CClearFilter, ref macrostring);
                    break;
                case Constants.EPayloadType.ClearMatrix:
                    retv = GetClearMatrixMacroString(irobj as CClearMatrix, ref macrostring);
                    break;
                case Constants.EPayloadType.CrossoverFilterCmd:
                    retv = GetCrossoverMacroString(irobj as CCrossoverFilterCmd, ref macrostring);
                    break;
                case Constants.EPayloadType.GetValue:
                    // Reading a value can fail in its own way, so this builder may write its own
                    // error code into error.
                    retv = GetGetValueMacroString(irobj as CGetValue, ref macrostring, ref error);
                    break;
                case Constants.EPayloadType.HornFilterCmd:
                    retv = GetHornMacroString(irobj as CHornFilterCmd, ref macrostring);
                    break;
                case Constants.EPayloadType.MacroDelay:
                    retv = GetDelayMacroString(irobj as CMacroDelay, ref macrostring);
                    break;
                case Constants.EPayloadType.MacroDelaySec:
                    retv = GetDelaySecMacroString(irobj as CMacroDelaySec, ref macrostring);
                    break;
                case Constants.EPayloadType.MatrixCmd:
                    retv = GetMatrixMacroString(irobj as CMatrixCmd, ref macrostring, ref error);
                    break;
                case Constants.EPayloadType.NotchFilterCmd:
                    retv = GetNotchMacroString(irobj as CNotchFilterCmd, ref macrostring);
                    break;
                case Constants.EPayloadType.PassFilterCmd:
                    retv = GetPassMacroString(irobj as CPassFilterCmd, ref macrostring);
                    break;
                case Constants.EPayloadType.PeqFilterCmd:
                    retv = GetPeqMacroString(irobj as CPeqFilterCmd, ref macrostring);
                    break;
                // Ramp has its own builder, separate from the set-value commands, and receives no
                // prefix option.
                case Constants.EPayloadType.Ramp:
                    retv = GetRampMacroString(irobj as CRamp, ref macrostring);
                    break;
                case Constants.EPayloadType.RunCommand:
                    retv = GetRunMacroString(irobj as CRunCommand, ref macrostring, ref error);
                    break;
                case Constants.EPayloadType.SetRelativeValue:
                    // stripPrefix is forwarded only to the two set-value builders; every other
                    // case ignores it. When called from GetEPAMacroString it is always false,
                    // because that method never passes it.
                    retv = GetSetRelMacroString(irobj as CSetRelativeValue, ref macrostring, stripPrefix);
                    break;
                case Constants.EPayloadType.SetValue:
                    retv = GetSetValueMacroString(irobj as CSetValue, ref macrostring, stripPrefix, ref error);
                    break;
                case Constants.EPayloadType.ShelvingFilterCmd:
                    retv = GetShelvingMacroString(irobj as CShelvingFilterCmd, ref macrostring);
                    break;
                case Constants.EPayloadType.SystemDefault:
                    retv = GetDefaultMacroString(irobj as CSystemDefault, ref macrostring);
                    break;
                case Constants.EPayloadType.SystemReset:
                    retv = GetResetMacroString(irobj as CSystemReset, ref macrostring);
                    break;
                case Constants.EPayloadType.SystemShutdown:
                    retv = GetShutdownMacroString(irobj as CSystemShutdown, ref macrostring);
                    break;
                case Constants.EPayloadType.VersionCmd:
                    retv = GetVersionMacroString(irobj as CVersionCmd, ref macrostring);
                    break;
                // retv and error are assigned before the exception helper is called, so if that
                // helper returns instead of throwing, the caller still sees false and the
                // not-implemented code.
                default:
                    retv = false;
                    error = EErrorCodes.MacroCommandTranslationNotImplemented;
                    E2RCommon.ThrowNotImplementedException("GetMacroString", EPPT2RoomRCommon.MyFormat("EPayloadType {0} not implemented.", irobj.PayloadType.ToString()), LogLevel.Error);
                    break;
            }

            // The result is whatever the selected builder returned, or false from the default
            // branch.
            return (retv);
        }

        /// <summary>
        /// Entry point for commands whose static type is unknown. Example: a CSetValue object
        /// matches the "CSetValue" case, is cast, and goes to GetMacroString with stripPrefix
        /// defaulted to false. That method then switches on PayloadType SetValue and calls
        /// GetSetValueMacroString(..., false, ref error).
        /// </summary>
        private bool GetEPAMacroString(object cmd, ref string macrostring, ref EErrorCodes error)
        {
            bool retv;

            // GetType().Name is the class name without its namespace, and it is matched exactly. A
            // subclass of one of these commands has a different name, so it falls through to the
            // default branch.
            switch (cmd.GetType().Name as string)
            {
                // Each of these cases casts to the named class and forwards to GetMacroString. A
                // second dispatch on PayloadType happens there, so the name seen here and the
                // PayloadType must agree.
                case "CClearFilter":
                    retv = GetMacroString(cmd as CClearFilter, ref macrostring, ref error);
                    break;

                case "CClearMatrix":
                    retv = GetMacroString(cmd as CClearMatrix, ref macrostring, ref error);
                    break;

                case "CCrossoverFilterCmd":
                    retv = GetMacroString(cmd as CCrossoverFilterCmd, ref macrostring, ref error);
                    break;

                case "CGetValue":
                    retv = GetMacroString(cmd as CGetValue, ref macrostring, ref error);
                    break;

                case "CHornFilterCmd":
                    retv = GetMacroString(cmd as CHornFilterCmd, ref macrostring, ref error);
                    break;

                case "CMacroDelay":
                    retv = GetMacroString(cmd as CMacroDelay, ref macrostring, ref error);
                    break;

                case "CMacroDelaySec":
                    retv = GetMacroString(cmd as CMacroDelaySec, ref macrostring, ref error);
                    break;

                case "CMatrixCmd":
                    retv = GetMacroString(cmd as CMatrixCmd, ref macrostring, ref error);
                    break;

                case "CNotchFilterCmd":
                    retv = GetMacroString(cmd as CNotchFilterCmd, ref macrostring, ref error);
                    break;

                case "CPassFilterCmd":
                    retv = GetMacroString(cmd as CPassFilterCmd, ref macrostring, ref error);
                    break;

                case "CPeqFilterCmd":
                    retv = GetMacroString(cmd as CPeqFilterCmd, ref macrostring, ref error);
                    break;

                case "CRamp":
                    retv = GetMacroString(cmd as CRamp, ref macrostring, ref error);
                    break;

                case "CRunCommand":
                    retv = GetMacroString(cmd as CRunCommand, ref macrostring, ref error);
                    break;

                case "CSetRelativeValue":
                    retv = GetMacroString(cmd as CSetRelativeValue, ref macrostring, ref error);
                    break;

                case "CSetValue":
                    retv = GetMacroString(cmd as CSetValue, ref macrostring, ref error);
                    break;

                case "CShelvingFilterCmd":
                    retv = GetMacroString(cmd as CShelvingFilterCmd, ref macrostring, ref error);
                    break;

                case "CSystemDefault":
                    retv = GetMacroString(cmd as CSystemDefault, ref macrostring, ref error);
                    break;

                case "CSystemReset":
                    retv = GetMacroString(cmd as CSystemReset, ref macrostring, ref error);
                    break;

                case "CSystemShutdown":
                    retv = GetMacroString(cmd as CSystemShutdown, ref macrostring, ref error);
                    break;

                case "CVersionCmd":
                    retv = GetMacroString(cmd as CVersionCmd, ref macrostring, ref error);
                    break;

                // CROOMCmd bypasses GetMacroString and its PayloadType switch. GetRoomMacroString
                // is called directly and receives no error parameter, so error is left unchanged
                // on this path.
                case "CROOMCmd":
                    retv = GetRoomMacroString(cmd as CROOMCmd, ref macrostring);
                    break;

                // Any class name not listed above ends here with the same not-implemented handling
                // as in GetMacroString, but the message names the class instead of a payload type.
                default:
                    retv = false;
                    error = EErrorCodes.MacroCommandTranslationNotImplemented;
                    E2RCommon.ThrowNotImplementedException("GetMacroString", EPPT2RoomRCommon.MyFormat("Command {0} not implemented.", cmd.GetType().Name), LogLevel.Error);
                    break;
            }

            // Passes on the bool from GetMacroString, GetRoomMacroString or the default branch
            // unchanged.
            return (retv);
        }

    }
}

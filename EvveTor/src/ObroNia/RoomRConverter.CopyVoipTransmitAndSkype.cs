/*
 * Copies settings from RmrProtocol_V10 VoIP objects into the matching EvveTor objects, and turns
 * an RmrProtocol_V10 IR command into a macro string. Each CopyRoomRToEPA overload resolves the
 * target ID from the source's LocationID through EPPT2RoomRCommon.GetEpaId with the shared Kernel,
 * then assigns fields one by one, converting some values through MyConvert to byte or UInt16.
 * GetMacroString reads PayloadType, casts the command to the matching concrete type and hands it
 * to a per-type builder that fills the ref string. The builder's bool result comes back to the
 * caller, along with an error code from the few builders that take one. A payload type with no
 * case here sets MacroCommandTranslationNotImplemented.
 */
namespace ObroNia {
    using System;
    using E7 = EvveTor;
    using E7Const = EvveTor.Constants;
    using R9 = RmrProtocol_V10;
    using R9Const = RmrProtocol_V10.Constants;

    public partial class RoomRConverter {

        /// <summary>
        /// ChannelName is written twice, to RmrLabel and to the level block's LABEL field, so both
        /// carry the same text. Gain, Mute, GainMax and GainMin are copied without any range check
        /// or conversion.
        /// </summary>
        void CopyRoomRToEPA(R9.CVoipTransmit robj, ref E7.CTIMP014VoIP_Tx eobj) {
            // All three overloads pass false as the second argument to GetEpaId, so the ID is
            // resolved the same way for each.
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            eobj.RmrLabel = robj.ChannelName;
            // These writes go through eobj.TIMP014VoIP_TxLEVEL, so that member must already be set
            // when this runs; no instance is created here.
            eobj.TIMP014VoIP_TxLEVEL.TIMP014VoIP_TxLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP014VoIP_TxLEVEL.TIMP014VoIP_TxLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP014VoIP_TxLEVEL.TIMP014VoIP_TxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP014VoIP_TxLEVEL.TIMP014VoIP_TxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            eobj.TIMP014VoIP_TxLEVEL.TIMP014VoIP_TxLEVEL_LEVEL_LABEL = robj.ChannelName;

            return;
        }

        /// <summary>
        /// Only the system block and the ID are filled here; unlike the other two overloads, no
        /// RmrLabel or label field is set.
        /// </summary>
        void CopyRoomRToEPA(R9.CVoipSkypeBase robj, ref E7.CSFBSettings eobj) {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            // The narrowing is done by MyConvert, so what happens to out-of-range values is
            // decided there and not in this method.
            eobj.SFBSettingsSYSTEM.SYSTEM_AUTO_DETECT_SERVER = MyConvert.ToByte(robj.AutoDetectServer);
            eobj.SFBSettingsSYSTEM.SYSTEM_INTERNAL_ADDRESS = robj.InternalAddress;
            // A UInt16 port can only hold 0 to 65535, so both ports must fit that range to be
            // copied unchanged.
            eobj.SFBSettingsSYSTEM.SYSTEM_INTERNAL_PORT = MyConvert.ToUInt16(robj.InternalPort);
            eobj.SFBSettingsSYSTEM.SYSTEM_EXTERNAL_ADDRESS = robj.ExternalAddress;
            eobj.SFBSettingsSYSTEM.SYSTEM_EXTERNAL_PORT = MyConvert.ToUInt16(robj.ExternalPort);
            eobj.SFBSettingsSYSTEM.SYSTEM_ENABLE_LOGGING = MyConvert.ToByte(robj.EnableLogging);
            eobj.SFBSettingsSYSTEM.SYSTEM_LOG_LEVEL = MyConvert.ToByte(robj.LogLevel);

            return;
        }

        /// <summary>
        /// Name goes to both RmrLabel and the settings LABEL field, matching how the transmit
        /// overload uses ChannelName.
        /// </summary>
        void CopyRoomRToEPA(R9.CVoipSkypePhone robj, ref E7.CTIMP014SFB_User_Agent eobj) {
            eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);
            eobj.RmrLabel = robj.Name;
            // E-mail, password, user name and domain are copied exactly as given, with no
            // conversion.
            eobj.TIMP014SFB_User_AgentSETTINGS.SETTINGS_EMAIL = robj.Email;
            eobj.TIMP014SFB_User_AgentSETTINGS.TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD = robj.Password;
            eobj.TIMP014SFB_User_AgentSETTINGS.TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME = robj.UserName;
            eobj.TIMP014SFB_User_AgentSETTINGS.SETTINGS_DOMAIN = robj.DomainName;
            eobj.TIMP014SFB_User_AgentSETTINGS.TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL = robj.Name;

            return;
        }

        /// <summary>
        /// The result comes straight from the chosen builder. macrostring is written only by that
        /// builder. Only the GetValue, MatrixCmd, RunCommand and SetValue builders and the default
        /// branch receive error, so for every other payload type error keeps the value the caller
        /// passed in.
        /// </summary>
        bool GetMacroString(R9.IRCommand irobj, ref string macrostring, ref EPAT2RoomR.EErrorCodes error, bool stripPrefix = false) {
            bool ret;
            switch (irobj.PayloadType) {
                case R9Const.EPayloadType.ClearFilter: {
                        // The cast relies on PayloadType matching the object's runtime type. With
                        // as, a mismatch hands null to the builder instead of failing at this
                        // line.
                        var robj = irobj as R9.CClearFilter;
                        ret = GetClearFilterMacroString(robj, ref macrostring);
                        break;
                    }
                case R9Const.EPayloadType.ClearMatrix: {
                        var robj = irobj as R9.CClearMatrix;
                        ret = GetClearMatrixMacroString(robj, ref macrostring);
                        break;
                    }
                case R9Const.EPayloadType.CrossoverFilter: {
                        var robj = irobj as R9.CCrossoverFilterCmd;
                        ret = GetCrossoverMacroString(robj, ref macrostring);
                        break;
                    }
                // Builders that receive error by ref, like this one, can report a specific failure
                // code besides returning false.
                case R9Const.EPayloadType.GetValue: {
                        var robj = irobj as R9.CGetValue;
                        ret = GetGetValueMacroString(robj, ref macrostring, ref error);
                        break;
                    }
                case R9Const.EPayloadType.HornFilter: {
                        var robj = irobj as R9.CHornFilterCmd;
                        ret = GetHornMacroString(robj, ref macrostring);
                        break;
                    }
                case R9Const.EPayloadType.MacroDelay: {
                        var robj = irobj as R9.CMacroDelay;
                        ret = GetDelayMacroString(robj, ref macrostring);
                        break;
                    }
                case R9Const.EPayloadType.MacroDelaySec: {
                        var robj = irobj as R9.CMacroDelaySec;
                        ret = GetDelaySecMacroString(robj, ref macrostring);
                        break;
                    }
                case R9Const.EPayloadType.MatrixCmd: {
                        var robj = irobj as R9.CMatrixCmd;
                        ret = GetMatrixMacroString(robj, ref macrostring, ref error);
                        break;
                    }
                case R9Const.EPayloadType.NotchFilterChannelStatus: {
                        var robj = irobj as R9.CNotchFilterCmd;
                        ret = GetNotchMacroString(robj, ref macrostring);
                        break;
                    }
                case R9Const.EPayloadType.PassFilterChannelStatus: {
                        var robj = irobj as R9.CPassFilterCmd;
                        ret = GetPassMacroString(robj, ref macrostring);
                        break;
                    }
                case R9Const.EPayloadType.PeqFilter: {
                        var robj = irobj as R9.CPeqFilterCmd;
                        ret = GetPeqMacroString(robj, ref macrostring);
                        break;
                    }
                case R9Const.EPayloadType.Ramp: {
                        var robj = irobj as R9.CRamp;
                        ret = GetRampMacroString(robj, ref macrostring);
                        break;
                    }
                case R9Const.EPayloadType.RunCommand: {
                        var robj = irobj as R9.CRunCommand;
                        ret = GetRunMacroString(robj, ref macrostring, ref error);
                        break;
                    }
                // stripPrefix, false unless the caller passes true, is forwarded only here and in
                // the SetValue case; no other builder receives it.
                case R9Const.EPayloadType.SetRelativeValue: {
                        var robj = irobj as R9.CSetRelativeValue;
                        ret = GetSetRelMacroString(robj, ref macrostring, stripPrefix);
                        break;
                    }
                case R9Const.EPayloadType.SetValue: {
                        var robj = irobj as R9.CSetValue;
                        ret = GetSetValueMacroString(robj, ref macrostring, stripPrefix, ref error);
                        break;
                    }
                case R9Const.EPayloadType.ShelvingFilterChannelStatus: {
                        var robj = irobj as R9.CShelvingFilterCmd;
                        ret = GetShelvingMacroString(robj, ref macrostring);
                        break;
                    }
                case R9Const.EPayloadType.SystemDefault: {
                        var robj = irobj as R9.CSystemDefault;
                        ret = GetDefaultMacroString(robj, ref macrostring);
                        break;
                    }
                case R9Const.EPayloadType.SystemReset: {
                        var robj = irobj as R9.CSystemReset;
                        ret = GetResetMacroString(robj, ref macrostring);
                        break;
                    }
                case R9Const.EPayloadType.SystemShutdown: {
                        var robj = irobj as R9.CSystemShutdown;
                        ret = GetShutdownMacroString(robj, ref macrostring);
                        break;
                    }
                case R9Const.EPayloadType.Version: {
                        var robj = irobj as R9.CVersionCmd;
                        ret = GetVersionMacroString(robj, ref macrostring);
                        break;
                    }
                // ret and error are set before ThrowNotImplementedException is called. Because
                // error is a ref parameter, the caller's variable already holds the code even if
                // that call throws.
                default: {
                        ret = false;
                        error = EPAT2RoomR.EErrorCodes.MacroCommandTranslationNotImplemented;
                        // The message names the unhandled payload type through ToString, and the
                        // call is logged at ERROR level.
                        E2RCommon.ThrowNotImplementedException(nameof(GetMacroString), EPPT2RoomRCommon.MyFormat("EPayloadType {0} not implemented.",
                            irobj.PayloadType.ToString()),
                            Slf.LogLevel.ERROR);
                        break;
                    }
            } // switch (irobj.PayloadType

            // False means no usable macro string was produced for this command, either from the
            // builder or from the default branch.
            return ret;
        }

    } // public class RoomRConverter
} // namespace ObroNia

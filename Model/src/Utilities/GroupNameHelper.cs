/*
 * Builds and recognises default group names. IsDefaultGroupName tests a name against a partition
 * resource base name followed by an underscore and three digits. GetPrefixGroupName and
 * GetSuffixGroupName map an ERoutableType to the resource strings that go before and after a
 * generated name. The three methods are static and share no state, so they can be called in any
 * order.
 */
using CommonResources.Properties;
using RmrProtocol_V10;
using System.Text.RegularExpressions;

namespace Model.Utilities
{
    /// <summary>
    /// Used to generate default group names that are dependent on the physical component and logical component types.
    /// </summary>
    public class GroupNameHelper
    {
        /// <summary>
        /// Determines if the input parameter name is a default name.
        /// </summary>
        /// <param name="name">The group name to check.</param>
        /// <returns>If the name is default then true. If not, then false.</returns>
        public static bool IsDefaultGroupName(string name)
        {
            // The third entry of Common.Utahsystem.PartitionResourceDefaultBaseName is used as the
            // base; it goes into the regex unescaped, so any regex metacharacters it holds act as
            // pattern syntax.
            string pattern = Common.Utahsystem.PartitionResourceDefaultBaseName[2];
            // The match is anchored only at the start: the name must begin with the base, an
            // underscore and three digits, and anything may follow. So with base B, both B_007 and
            // B_0071x count as default while B_07 does not. A null name makes Regex.IsMatch throw.
            if (Regex.IsMatch(name, "^" + pattern + @"_\d{3}"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Get the prefix portion of the group name
        /// </summary>
        /// <param name="eRoutableType"></param>
        /// <returns></returns>
        public static string GetPrefixGroupName(ERoutableType eRoutableType)
        {
            string value = string.Empty;

            // The switch value and every case label are both shifted down by one, so a case
            // matches exactly when the input equals the named constant; for example, passing
            // eFader gives eFader - 1, which hits the Fader case. Each label must keep the same
            // shifted form to preserve that pairing.
            switch (eRoutableType-1)
            {
                case (ERoutableType)(ERoutableType.eMicrophone - 1):
                    value = Resources.Prefix_GroupName_Microphone;
                    break;
                case (ERoutableType)(ERoutableType.eBasicMicrophone - 1):
                    value = Resources.Prefix_GroupName_BasicMicrophone;
                    break;
                case (ERoutableType)(ERoutableType.eBeamformingMic2 - 1):
                    value = Resources.Prefix_GroupName_BeamformingMic2;
                    break;
                case (ERoutableType)(ERoutableType.eBluetoothRx-1):
                    value = Resources.Prefix_GroupName_BluetoothRx;
                    break;
                case (ERoutableType)(ERoutableType.eBluetoothTx - 1):
                    value = Resources.Prefix_GroupName_BluetoothTx;
                    break;
                case (ERoutableType)(ERoutableType.eCTBeamFormingMicrophone - 1):
                    value = Resources.Prefix_GroupName_CTBeamFormingMicrophone;
                    break;
                // e360BMAMic has its own prefix resource here, yet GetSuffixGroupName gives it the
                // same suffix as eCTBeamFormingMicrophone.
                case (ERoutableType)(ERoutableType.e360BMAMic - 1):
                    value = Resources.Prefix_GroupName_360BMAMic;
                    break;
                case (ERoutableType)(ERoutableType.e360DialogMicrophone - 1):
                    value = Resources.Prefix_GroupName_Dialog360Microphone;
                    break;
                // eECommReceiveVocalLevelerDeviceR is the type given the 360BMAVL prefix.
                case (ERoutableType)(ERoutableType.eECommReceiveVocalLevelerDeviceR - 1):
                    value = Resources.Prefix_GroupName_360BMAVL;
                    break;
                case (ERoutableType)(ERoutableType.eCTHSpeaker - 1):
                    value = Resources.Prefix_GroupName_CTHSpeaker;
                    break;
                case (ERoutableType)(ERoutableType.eCTSpeaker - 1):
                    value = Resources.Prefix_GroupName_CTSpeaker;
                    break;
                case (ERoutableType)(ERoutableType.e360BMASpeaker - 1):
                    value = Resources.Prefix_GroupName_360BMASpeaker;
                    break;
                case (ERoutableType)(ERoutableType.e360DialogSpeakerOutput - 1):
                    value = Resources.Prefix_GroupName_Dialog360SpeakerOutput;
                    break;
                case (ERoutableType)(ERoutableType.eDanteLineInput - 1):
                    value = Resources.Prefix_GroupName_DanteLineInput;
                    break;
                case (ERoutableType)(ERoutableType.eDanteOutput - 1):
                    value = Resources.Prefix_GroupName_DanteOutput;
                    break;
                case (ERoutableType)(ERoutableType.eDialogMicrophone - 1):
                    value = Resources.Prefix_GroupName_DialogMicrophone;
                    break;
                case (ERoutableType)(ERoutableType.eFader - 1):
                    value = Resources.Prefix_GroupName_Fader;
                    break;
                case (ERoutableType)(ERoutableType.eLineInput - 1):
                    value = Resources.Prefix_GroupName_LineInput;
                    break;
                // eOutput and eRecorder fall through to the same case and share the Output prefix.
                case (ERoutableType)(ERoutableType.eOutput - 1):
                case (ERoutableType)(ERoutableType.eRecorder - 1):
                    value = Resources.Prefix_GroupName_Output;
                    break;
                case (ERoutableType)(ERoutableType.eProcessingBlock - 1):
                    value = Resources.Prefix_GroupName_ProcBlock;
                    break;
                // These three receive-party types get an empty prefix explicitly, the same result
                // the default branch gives.
                case (ERoutableType)((ERoutableType.eRcvCallingParty - 1)):
                case (ERoutableType)(ERoutableType.eRcvInactiveTelco - 1):
                case (ERoutableType)(ERoutableType.eRcvCalledParty - 1):
                    value = string.Empty;
                    break;
                case (ERoutableType)(ERoutableType.eSpeakerOutput - 1):
                    value = Resources.Prefix_GroupName_SpeakerOutput;
                    break;
                case (ERoutableType)(ERoutableType.eStandardMic - 1):
                    value = Resources.Prefix_GroupName_StandardMicrophone;
                    break;
                case (ERoutableType)(ERoutableType.eTelcoRx - 1):
                    value = Resources.Prefix_GroupName_TelcoRx;
                    break;
                case (ERoutableType)(ERoutableType.eTelcoTx - 1):
                    value = Resources.Prefix_GroupName_TelcoTx;
                    break;
                case (ERoutableType)(ERoutableType.eUsbRx - 1):
                    value = Resources.Prefix_GroupName_UsbRx;
                    break;
                case (ERoutableType)(ERoutableType.eUsbTx - 1):
                    value = Resources.Prefix_GroupName_UsbTx;
                    break;
                case (ERoutableType)(ERoutableType.eVoipRx - 1):
                    value = Resources.Prefix_GroupName_VoipRx;
                    break;
                case (ERoutableType)(ERoutableType.eVoipTx - 1):
                    value = Resources.Prefix_GroupName_VoipTx;
                    break;
                case (ERoutableType)(ERoutableType.eXUsbRx - 1):
                    value = Resources.Prefix_GroupName_XUsbRx;
                    break;
                case (ERoutableType)(ERoutableType.eXUsbTx - 1):
                    value = Resources.Prefix_GroupName_XUsbTx;
                    break;
                // Any type not listed also yields an empty string rather than an error, so callers
                // must cope with an empty prefix.
                default:
                    value = string.Empty;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Get the suffix portion of the gain group
        /// </summary>
        /// <param name="eRoutableType"></param>
        /// <returns></returns>
        public static string GetSuffixGroupName(ERoutableType eRoutableType)
        {
            string value = string.Empty;

            // Only the two beamforming microphone types get a suffix, and they share the
            // CTBeamFormingMicrophone one; every other type, including the other microphone types,
            // gets an empty string.
            if ((eRoutableType == ERoutableType.eCTBeamFormingMicrophone) || (eRoutableType == ERoutableType.e360BMAMic))
            {
                value = Resources.Suffix_GroupName_CTBeamFormingMicrophone;
            }
            else
            {
                value = string.Empty;
            }

            return value;
        }
    }
}

using Common;
using PropertyChannels;
using RmrProtocol_V10;
using System.Text.RegularExpressions;

namespace FlowView.Helpers
{
    /// <summary>
    /// Holds no state, so its methods can be called in any order and from any caller.
    /// </summary>
    public class GroupNameHelper
    {
        /// <summary>
        /// Determines whether the specified group name is a default group name based on a predefined pattern.
        /// </summary>
        /// <param name="name">The name to be evaluated.</param>
        /// <returns>Returns true if the group name matches the predefined default group name pattern; otherwise, false.</returns>
        public static bool IsDefaultGroupName(string name)
        {
            // Determines whether a group has a group name (the group name is automatically generated)
            var defaultGroupNameRegex = Utahsystem.PartitionResourceDefaultBaseName[(int)Utahsystem.PartitionResource.GROUP];
            // The pattern is the GROUP base name followed by an underscore and three digits,
            // anchored only at the start. For a base name B, both "B_001" and "B_0012x" match,
            // while "B_01" and "xB_001" do not. The base name is placed into the pattern as is, so
            // any regex characters in it are read as pattern syntax.
            if (Regex.IsMatch(name, $"^{defaultGroupNameRegex}" + @"_\d{3}"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Retrieves the prefix group name based on the specified routable type.
        /// </summary>
        /// <param name="eRoutableType">The routable type to retrieve the prefix group name for.</param>
        /// <returns>The prefix group name associated with the specified routable type.</returns>
        public static string GetPrefixGroupName(ERoutableType eRoutableType)
        {
            // Every branch below, including default, assigns this variable, so this initial value
            // is never the one returned.
            var prefixGroupName = string.Empty;
            switch (eRoutableType)
            {
                // Each prefix is read from a generated resource property when the method runs, so
                // the returned text follows that resource set.
                case ERoutableType.BasicMicrophone:
                    prefixGroupName = CommonResources.Properties.Resources.Prefix_GroupName_BasicMicrophone;
                    break;
                case ERoutableType.BeamformingMic2:
                    prefixGroupName = CommonResources.Properties.Resources.Prefix_GroupName_BeamformingMic2;
                    break;
                case ERoutableType.BluetoothRx:
                    prefixGroupName = CommonResources.Properties.Resources.Prefix_GroupName_BluetoothRx;
                    break;
                case ERoutableType.BluetoothTx:
                    prefixGroupName = CommonResources.Properties.Resources.Prefix_GroupName_BluetoothTx;
                    break;
                case ERoutableType.CTBeamFormingMicrophone:
                    prefixGroupName = CommonResources.Properties.Resources.Prefix_GroupName_CTBeamFormingMicrophone;
                    break;
                // In the Dialog360 cases here and below, the resource name differs from the case
                // name; the pairing is exactly as written, so editing one entry changes the prefix
                // of that one type only.
                case ERoutableType.Dialog360Microphone:
                    prefixGroupName = CommonResources.Properties.Resources.Prefix_GroupName_360BMAMic;
                    break;
                case ERoutableType.Dialog360MicrophoneOutput:
                    prefixGroupName = CommonResources.Properties.Resources.Prefix_GroupName_Dialog360Microphone;
                    break;
                case ERoutableType.Dialog360SpeakerOutput:
                    prefixGroupName = CommonResources.Properties.Resources.Prefix_GroupName_360BMAVL;
                    break;
                case ERoutableType.CTHSpeakerOutput:
                    prefixGroupName = CommonResources.Properties.Resources.Prefix_GroupName_CTHSpeaker;
                    break;
                case ERoutableType.CTSpeakerOutput:
                    prefixGroupName = CommonResources.Properties.Resources.Prefix_GroupName_CTSpeaker;
                    break;
                case ERoutableType.Dialog360SpeakerReference:
                    prefixGroupName = CommonResources.Properties.Resources.Prefix_GroupName_360BMASpeaker;
                    break;
                case ERoutableType.Dialog360MicrophoneReference:
                    prefixGroupName = CommonResources.Properties.Resources.Prefix_GroupName_Dialog360SpeakerOutput;
                    break;
                case ERoutableType.DanteLineInput:
                    prefixGroupName = CommonResources.Properties.Resources.Prefix_GroupName_DanteLineInput;
                    break;
                case ERoutableType.DanteOutput:
                    prefixGroupName = CommonResources.Properties.Resources.Prefix_GroupName_DanteOutput;
                    break;
                case ERoutableType.DialogMicrophone:
                    prefixGroupName = CommonResources.Properties.Resources.Prefix_GroupName_DialogMicrophone;
                    break;
                case ERoutableType.Fader:
                    prefixGroupName = CommonResources.Properties.Resources.Prefix_GroupName_Fader;
                    break;
                case ERoutableType.LineInput:
                    prefixGroupName = CommonResources.Properties.Resources.Prefix_GroupName_LineInput;
                    break;
                case ERoutableType.Microphone:
                    prefixGroupName = CommonResources.Properties.Resources.Prefix_GroupName_Microphone;
                    break;
                // LineOutput and Output share a single prefix, so groups of either type get the
                // same leading text.
                case ERoutableType.LineOutput:
                case ERoutableType.Output:
                    prefixGroupName = CommonResources.Properties.Resources.Prefix_GroupName_Output;
                    break;
                case ERoutableType.ProcBlock:
                    prefixGroupName = CommonResources.Properties.Resources.Prefix_GroupName_ProcBlock;
                    break;
                // These two virtual types are listed explicitly but give the same empty prefix as
                // the default branch.
                case ERoutableType.ReferenceVirtual:
                case ERoutableType.VirtualDialog360SpeakerOutput:
                    prefixGroupName = string.Empty;
                    break;
                case ERoutableType.SpeakerOutput:
                    prefixGroupName = CommonResources.Properties.Resources.Prefix_GroupName_SpeakerOutput;
                    break;
                case ERoutableType.StandardMicrophone:
                    prefixGroupName = CommonResources.Properties.Resources.Prefix_GroupName_StandardMicrophone;
                    break;
                case ERoutableType.TelcoRx:
                    prefixGroupName = CommonResources.Properties.Resources.Prefix_GroupName_TelcoRx;
                    break;
                case ERoutableType.TelcoTx:
                    prefixGroupName = CommonResources.Properties.Resources.Prefix_GroupName_TelcoTx;
                    break;
                case ERoutableType.UsbRx:
                    prefixGroupName = CommonResources.Properties.Resources.Prefix_GroupName_UsbRx;
                    break;
                case ERoutableType.UsbTx:
                    prefixGroupName = CommonResources.Properties.Resources.Prefix_GroupName_UsbTx;
                    break;
                case ERoutableType.VoipRx:
                    prefixGroupName = CommonResources.Properties.Resources.Prefix_GroupName_VoipRx;
                    break;
                case ERoutableType.VoipTx:
                    prefixGroupName = CommonResources.Properties.Resources.Prefix_GroupName_VoipTx;
                    break;
                case ERoutableType.XUsbRx:
                    prefixGroupName = CommonResources.Properties.Resources.Prefix_GroupName_XUsbRx;
                    break;
                case ERoutableType.XUsbTx:
                    prefixGroupName = CommonResources.Properties.Resources.Prefix_GroupName_XUsbTx;
                    break;
                // Any type without a case gives an empty prefix. For example,
                // CTBeamFormingAdaptiveBeamformingMic has no case here, so it gets an empty prefix
                // even though GetSuffixGroupName gives it a suffix.
                default:
                    prefixGroupName = string.Empty;
                    break;
            }

            return prefixGroupName;
        }

        /// <summary>
        /// Returns the suffix group name based on the specified routable type.
        /// </summary>
        /// <param name="eRoutableType">The routable type for which to retrieve the suffix group name.</param>
        /// <returns>The suffix group name corresponding to the specified routable type.</returns>
        public static string GetSuffixGroupName(ERoutableType eRoutableType)
        {
            var suffixGroupName = string.Empty;

            // Only these two types get a suffix, and both get the same resource string.
            // CTBeamFormingMicrophone also has a prefix, so it is the one type shown with both a
            // prefix and a suffix.
            if ((eRoutableType == ERoutableType.CTBeamFormingMicrophone) || (eRoutableType == ERoutableType.CTBeamFormingAdaptiveBeamformingMic))
            {
                suffixGroupName = CommonResources.Properties.Resources.Suffix_GroupName_CTBeamFormingMicrophone;
            }
            else
            {
                // Reassigns the initial empty value, so every type other than the two above
                // returns an empty suffix.
                suffixGroupName = string.Empty;
            }

            return suffixGroupName;
        }
    }
}

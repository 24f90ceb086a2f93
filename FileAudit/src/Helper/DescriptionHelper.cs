/*
 * Turns an audit issue into display text by choosing a localized template from its error code and
 * filling that template's placeholders from the issue's name fields. The two static methods cover
 * the same codes and share no state, so either can be called alone and in any order. For one code,
 * the short text and the full text can use different fields, or none at all. Any code without a
 * case gives an empty string rather than an error.
 */
using Common.Enumerations;
using CommonResources.Properties;
namespace FileAudit.Helper
{
    /// <summary>
    /// Description helper, provide descriptions based on
    /// the generated issue code
    /// </summary>
    public class DescriptionHelper
    {
        /// <summary>
        /// Build short description
        /// </summary>
        /// <param name="issue">Issue base informaion</param>
        /// <returns>Message.</returns>
        public static string GetShortDescriptionBaseOnCode(FileAudit.Model.Issue issue)
        {
            // The issue must not be null, because reading Code from a null reference throws. Each
            // case returns its formatted template directly: string.Format puts the first argument
            // into {0} and the second into {1}, and a null name argument is written as an empty
            // string.
            switch (issue.Code)
            {
                // Device group
                case EFileAuditErrorCode.UnallocatedVoIPChannels:
                    // Only the device name is supplied, so this template can use at most {0}; a
                    // template that refers to {1} would make string.Format throw FormatException.
                    return string.Format(Resources.UnallocatedVoIPChannels_Short, issue.DeviceName);
                case EFileAuditErrorCode.UnconfiguredVoIP:
                    // This short text uses ObjectName, while the neighbouring device cases use
                    // DeviceName; the full text for the same code passes both.
                    return string.Format(Resources.UnconfiguredVoIP_Short, issue.ObjectName);
                case EFileAuditErrorCode.UnallocatedSFB:
                    return string.Format(Resources.UnallocatedSFB_Short, issue.DeviceName);
                case EFileAuditErrorCode.ConfiguredSFB_AutoEnable:
                    return string.Format(Resources.ConfiguredSFB_AutoEnable_Short, issue.DeviceName);
                case EFileAuditErrorCode.ConfiguredSFB_AutoDisable:
                    return string.Format(Resources.ConfiguredSFB_AutoDisable_Short, issue.DeviceName);
                case EFileAuditErrorCode.UnallocatedPLinkDevices1:
                    return string.Format(Resources.UnallocatedPLinkDevices1_Short, issue.ObjectName);
                case EFileAuditErrorCode.UnallocatedPLinkDevices2:
                    // With no arguments the template is still parsed as a format string, so any
                    // placeholder in it throws FormatException, and doubled braces such as {{ come
                    // out as single braces.
                    return string.Format(Resources.UnallocatedPLinkDevices2_Short);
                case EFileAuditErrorCode.UnallocatedPLinkDevices3:
                    return string.Format(Resources.UnallocatedPLinkDevices3_Short);
                case EFileAuditErrorCode.UnallocatedPLinkDevices4:
                    return string.Format(Resources.UnallocatedPLinkDevices4_Short);
                case EFileAuditErrorCode.VoIPAutoConfigEnableWithoutURL:
                    return string.Format(Resources.VoIPAutoConfigEnableWithoutURL_Short, issue.DeviceName);
                // AEC group
                case EFileAuditErrorCode.AECChecks1:
                    return string.Format(Resources.AECChecks1_Short, issue.ObjectName);
                case EFileAuditErrorCode.AECChecks2:
                    return string.Format(Resources.AECChecks2_Short, issue.ObjectName);
                case EFileAuditErrorCode.AECChecks3:
                    return string.Format(Resources.AECChecks3_Short, issue.ObjectName);
                case EFileAuditErrorCode.AECChecks4:
                    return string.Format(Resources.AECChecks4_Short, issue.ObjectName);
                case EFileAuditErrorCode.AECChecks5:
                    return string.Format(Resources.AECChecks5_Short, issue.ObjectName);
                // Parition group
                case EFileAuditErrorCode.PartitionChecks1:
                    return string.Format(Resources.PartitionChecks1_Short);
                case EFileAuditErrorCode.PartitionChecks2:
                    return string.Format(Resources.PartitionChecks2_Short, issue.ObjectName);
                case EFileAuditErrorCode.PartitionChecks3:
                    return string.Format(Resources.PartitionChecks3_Short, issue.ObjectName);
                case EFileAuditErrorCode.PartitionChecks4:
                    return string.Format(Resources.PartitionChecks4_Short, issue.ObjectName);
                case EFileAuditErrorCode.PartitionChecks5:
                    return string.Format(Resources.PartitionChecks5_Short, issue.ObjectName);
                case EFileAuditErrorCode.PartitionChecks6:
                    // PresetName is the first argument here and in the next case, so it fills {0}
                    // and ObjectName fills {1}; PartitionChecks8 below takes them in the opposite
                    // order, so each template must match its own order.
                    return string.Format(Resources.PartitionChecks6_Short, issue.PresetName, issue.ObjectName);
                case EFileAuditErrorCode.PartitionChecks7:
                    return string.Format(Resources.PartitionChecks7_Short, issue.PresetName, issue.ObjectName);
                case EFileAuditErrorCode.PartitionChecks8:
                    return string.Format(Resources.PartitionChecks8_Short, issue.ObjectName, issue.PresetName);
                case EFileAuditErrorCode.PartitionChecks9:
                    // The secondary object comes first in this short text but second in the full
                    // text for the same code, so changing the order in one method does not carry
                    // over to the other.
                    return string.Format(Resources.PartitionChecks9_Short, issue.SecondaryObjectName, issue.ObjectName);
                // preset group
                case EFileAuditErrorCode.PresetChecks1:
                    return string.Format(Resources.PresetChecks1_Short, issue.PresetName);
                case EFileAuditErrorCode.PresetChecks2:
                    return string.Format(Resources.PresetChecks2_Short, issue.ObjectName, issue.PresetName);
                case EFileAuditErrorCode.PresetChecks3:
                    return string.Format(Resources.PresetChecks3_Short, issue.ObjectName);
                case EFileAuditErrorCode.PresetChecks4:
                    return string.Format(Resources.PresetChecks4_Short, issue.PresetName);
                case EFileAuditErrorCode.PresetChecks5:
                    // Two object names are passed here, but the full text for this code takes no
                    // arguments at all.
                    return string.Format(Resources.PresetChecks5_Short, issue.ObjectName, issue.SecondaryObjectName);
                case EFileAuditErrorCode.GatingGroupNotAssigned:
                    // This code reads its template from Common.Properties.Resources, not from the
                    // resources imported at the top, and passes no arguments; the full text for
                    // the same code uses a differently named entry from that class and adds the
                    // object name.
                    return string.Format(Common.Properties.Resources.GatingGroupNotAssigned);
                // others
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Build full description
        /// </summary>
        /// <param name="issue">Issue base informaion</param>
        /// <returns>Message.</returns>
        public static string GetFullDescriptionBaseOnCode(FileAudit.Model.Issue issue)
        {
            // Follows the same code list as the short method, so a new error code needs a case in
            // both switches to get text from each; without one, that method returns string.Empty
            // for the code.
            switch (issue.Code)
            {
                // Device group
                case EFileAuditErrorCode.UnallocatedVoIPChannels:
                    // The full text for unallocated VoIP channels takes no arguments, whereas the
                    // short text names the device.
                    return string.Format(Resources.UnallocatedVoIPChannels_Full);
                case EFileAuditErrorCode.UnconfiguredVoIP:
                    // Two arguments here: ObjectName fills {0} and DeviceName fills {1}.
                    return string.Format(Resources.UnconfiguredVoIP_Full, issue.ObjectName, issue.DeviceName);
                case EFileAuditErrorCode.UnallocatedSFB:
                    return string.Format(Resources.UnallocatedSFB_Full);
                case EFileAuditErrorCode.ConfiguredSFB_AutoEnable:
                    return string.Format(Resources.ConfiguredSFB_AutoEnable_Full);
                case EFileAuditErrorCode.ConfiguredSFB_AutoDisable:
                    return string.Format(Resources.ConfiguredSFB_AutoDisable_Full);
                case EFileAuditErrorCode.UnallocatedPLinkDevices1:
                    return string.Format(Resources.UnallocatedPLinkDevices1_Full, issue.ObjectName);
                case EFileAuditErrorCode.UnallocatedPLinkDevices2:
                    return string.Format(Resources.UnallocatedPLinkDevices2_Full);
                case EFileAuditErrorCode.UnallocatedPLinkDevices3:
                    return string.Format(Resources.UnallocatedPLinkDevices3_Full);
                case EFileAuditErrorCode.UnallocatedPLinkDevices4:
                    return string.Format(Resources.UnallocatedPLinkDevices4_Full);
                case EFileAuditErrorCode.VoIPAutoConfigEnableWithoutURL:
                    return string.Format(Resources.VoIPAutoConfigEnableWithoutURL_Full, issue.DeviceName);
                // AEC group
                case EFileAuditErrorCode.AECChecks1:
                    return string.Format(Resources.AECChecks1_Full, issue.ObjectName);
                case EFileAuditErrorCode.AECChecks2:
                    // AECChecks2, 4 and 5 pass no arguments in the full text, even though their
                    // short texts name the object.
                    return string.Format(Resources.AECChecks2_Full);
                case EFileAuditErrorCode.AECChecks3:
                    return string.Format(Resources.AECChecks3_Full, issue.ObjectName);
                case EFileAuditErrorCode.AECChecks4:
                    return string.Format(Resources.AECChecks4_Full);
                case EFileAuditErrorCode.AECChecks5:
                    return string.Format(Resources.AECChecks5_Full);
                // Parition group
                case EFileAuditErrorCode.PartitionChecks1:
                    // Only this partition case passes arguments where its short text passes none:
                    // ObjectName fills {0} and SecondaryObjectName fills {1}.
                    return string.Format(Resources.PartitionChecks1_Full, issue.ObjectName, issue.SecondaryObjectName);
                case EFileAuditErrorCode.PartitionChecks2:
                    return string.Format(Resources.PartitionChecks2_Full);
                case EFileAuditErrorCode.PartitionChecks3:
                    return string.Format(Resources.PartitionChecks3_Full);
                case EFileAuditErrorCode.PartitionChecks4:
                    return string.Format(Resources.PartitionChecks4_Full);
                case EFileAuditErrorCode.PartitionChecks5:
                    return string.Format(Resources.PartitionChecks5_Full);
                case EFileAuditErrorCode.PartitionChecks6:
                    return string.Format(Resources.PartitionChecks6_Full, issue.ObjectName);
                case EFileAuditErrorCode.PartitionChecks7:
                    return string.Format(Resources.PartitionChecks7_Full, issue.ObjectName);
                case EFileAuditErrorCode.PartitionChecks8:
                    return string.Format(Resources.PartitionChecks8_Full, issue.ObjectName, issue.PresetName);
                case EFileAuditErrorCode.PartitionChecks9:
                    // ObjectName goes into {0} and SecondaryObjectName into {1}, the reverse of
                    // the short text for this code.
                    return string.Format(Resources.PartitionChecks9_Full, issue.ObjectName, issue.SecondaryObjectName);
                // preset group
                case EFileAuditErrorCode.PresetChecks1:
                    return string.Format(Resources.PresetChecks1_Full, issue.PresetName);
                case EFileAuditErrorCode.PresetChecks2:
                    return string.Format(Resources.PresetChecks2_Full, issue.ObjectName, issue.PresetName);
                case EFileAuditErrorCode.PresetChecks3:
                    return string.Format(Resources.PresetChecks3_Full, issue.ObjectName);
                case EFileAuditErrorCode.PresetChecks4:
                    return string.Format(Resources.PresetChecks4_Full, issue.PresetName);
                case EFileAuditErrorCode.PresetChecks5:
                    return string.Format(Resources.PresetChecks5_Full);
                case EFileAuditErrorCode.GatingGroupNotAssigned:
                    // Passes the object name into a template from Common.Properties.Resources, the
                    // same class the short text for this code uses.
                    return string.Format(Common.Properties.Resources.CameraGatingMissingWarning, issue.ObjectName);
                // others
                default: return string.Empty;
            }
        }
    }
}

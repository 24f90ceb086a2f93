/*
 * Translates a device type reported through the RmrProtocol_V10 data-type enum into the
 * console-app category that handles it, via one stateless static method. Each input maps to
 * exactly one category, and any type not listed falls back to undefined.
 */
namespace LocatorUtils
{
    public class DeviceFamilyMap
    {
        #region static
        /// <summary>
        /// Pure lookup with no side effects, so it is safe to call repeatedly from anywhere. For
        /// example, eTesiraForte returns audio_dsp and eTTP_207 returns touchpanel.
        /// </summary>
        public static Common.Utahsystem.EUtahConsoleApp EDataTypeToUtahConsoleApp(RmrProtocol_V10.Constants.EDataType deviceType)
        { 
            Common.Utahsystem.EUtahConsoleApp lappID = Common.Utahsystem.EUtahConsoleApp.undefined;
            switch (deviceType)
            {
                case RmrProtocol_V10.Constants.EDataType.eMX300:
                    lappID = Common.Utahsystem.EUtahConsoleApp.ceiling_mic;
                    break;
                case RmrProtocol_V10.Constants.EDataType.eTesiraForte:
                    lappID = Common.Utahsystem.EUtahConsoleApp.audio_dsp;
                    break;
                // These eighteen stacked labels share one body, so each maps to video_locator; to
                // add a type to this group, add another label here.
                case RmrProtocol_V10.Constants.EDataType.eSDVC_700:
                case RmrProtocol_V10.Constants.EDataType.eCC_910:
                case RmrProtocol_V10.Constants.EDataType.eBlade_Confidence:
                case RmrProtocol_V10.Constants.EDataType.eCC_930E:                
                case RmrProtocol_V10.Constants.EDataType.eCOBRA:
                case RmrProtocol_V10.Constants.EDataType.eSDVC_500:
                case RmrProtocol_V10.Constants.EDataType.eVB_40:
                case RmrProtocol_V10.Constants.EDataType.eVB_41:
                case RmrProtocol_V10.Constants.EDataType.eSpecCam_1080P:
                case RmrProtocol_V10.Constants.EDataType.eSpecCam_SE_1080P:
                case RmrProtocol_V10.Constants.EDataType.eFireLight_SQUAR:
                case RmrProtocol_V10.Constants.EDataType.eFireLight_Stick:
                case RmrProtocol_V10.Constants.EDataType.eEcoDimLight_SQUAR:
                case RmrProtocol_V10.Constants.EDataType.eEcoDimLight_Stick:
                case RmrProtocol_V10.Constants.EDataType.eCntrlLight_SQUAR:
                case RmrProtocol_V10.Constants.EDataType.eCntrlLight_Stick:
                case RmrProtocol_V10.Constants.EDataType.eCC_1070:
                case RmrProtocol_V10.Constants.EDataType.eSDVC_H20_UHD:
                    lappID = Common.Utahsystem.EUtahConsoleApp.video_locator;
                    break;
                case RmrProtocol_V10.Constants.EDataType.eTTP_207:
                    lappID = Common.Utahsystem.EUtahConsoleApp.touchpanel;
                    break;
                // Catches every enum value not named above, including integers cast to EDataType,
                // so the method never throws on an unknown type.
                default:
                    lappID = Common.Utahsystem.EUtahConsoleApp.undefined;
                    break;
            }
            return lappID;
        }
        #endregion
    }
}

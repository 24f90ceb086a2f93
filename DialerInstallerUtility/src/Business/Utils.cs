/*
 * Holds string constants only, mostly as pairs of a short name and a matching reverse-domain
 * identifier. Being const, the values are copied into calling code when it is compiled, so
 * changing one means rebuilding those callers.
 */
namespace DialerInstallerUtility.Business
{
    public static class Utils
    {
        /// <summary>
        /// VERSION_CODE is the only name here with no _ID partner.
        /// </summary>
        public const string VERSION_CODE = "versionCode";

        public const string CP2DIALER = "cp2dialer";

        /// <summary>
        /// Differs from CP2DIALER only in letter case, so a case-sensitive comparison treats the
        /// two as separate keys.
        /// </summary>
        public const string CP2DIALER_D = "cp2Dialer";

        public const string CP2DIALER_ID = "com.lornedex.telvevan.dialer";

        /// <summary>
        /// A second identifier in the cp2 dialer group, with no short name of its own.
        /// </summary>
        public const string CP2DIALERCC_ID = "com.lornedex.telvevan.ccontrollerdialer";

        public const string HEBERDIALER = "heberDialer";

        public const string HEBERDIALER_ID = "com.lornedex.heber_conference_controller";

        public const string SFB2DIALER = "cp2SFBdialer";

        public const string SFB2DIALER_ID = "com.lornedex.convergepro2.sfbdialer";

        public const string GHOSTLAUNCHER = "ghostLauncher";

        public const string GHOSTLAUNCHER_ID = "com.lornedex.cp2.launcher.cp2launcher";

        public const string LORNEDEXAPPLOADER = "lornedexLauncher";

        public const string LORNEDEXAPPLOADER_ID = "com.lornedex.convergepro2.c1launcher";

        public const string LORNEDEXLAUNCHER = "lornedexUnifiedLauncher";

        public const string LORNEDEXLAUNCHER_ID = "com.lornedex.ccontroller.launcher";

        public const string LORNEDEXUNIFIEDDIALER = "lornedexUnifiedDialer";

        public const string LORNEDEXUNIFIEDDIALER_ID = "com.lornedex.ccontroller.unified.dialer";

        public const string LORNEDEXVDXMOBILEAPP = "lornedexVDXMobileApp";

        public const string LORNEDEXVDXMOBILEAPP_ID = "com.lornedex.bma360vdxmobile";

        public const string COLLABORATE_CONTROLLER = "clController";

        public const string COLLABORATE_CONTROLLER_ID = "com.lornedex.collaborate_controller";
    }
}

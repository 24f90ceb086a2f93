namespace DialerInstallerUtility.Helpers
{
    /// <summary>
    /// The touch-panel models the installer tells apart by the model name the panel reports.
    /// </summary>
    public static class DeviceModelsEnum
    {
        public enum DeviceModel
        {
            UNKNOWN,

            CONVERGE_PRO_2_DIALER,

            CONFERENCE_CONTROLLER
        }
    }
}

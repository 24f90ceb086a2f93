namespace Common.Helpers.Device
{
    /// <summary>
    /// A device as a firmware version command names it.
    /// </summary>
    public static class Device
    {
        /// <summary>
        /// What a version command asks about: a stack's device, or a beamformer linked to it.
        /// </summary>
        public enum DEVICE_TYPE : byte
        {
            Device = 1,
            Beamformer = 9
        }
    }
}

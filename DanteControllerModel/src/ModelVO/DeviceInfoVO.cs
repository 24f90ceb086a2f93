using System;

namespace DanteController.Model.ModelVO
{
    /// <summary>
    /// One row of the device information view.
    /// </summary>
    public class DeviceInfoVO
    {
        public String DeviceName { get; set; }

        public String PrimaryAddress { get; set; }

        public String SecondaryAddress { get; set; }

        public String PrimaryLinkSpeed { get; set; }

        public String SecondaryLinkSpeed { get; set; }

        public String ProductVersion { get; set; }

        public String DeviceLock { get; set; }
    }
}

using System;

namespace DanteController.Model.DeviceModel
{
    /// <summary>
    /// A network interface of this computer that Dante can use, filled from the adapter with the
    /// same MAC address.
    /// </summary>
    public class DanteInterface
    {
        /// <summary>
        /// Stored as the address of an interface that has none.
        /// </summary>
        public static readonly string NoAddress = "No Address";

        public String Name { get; set; }

        public String DisplayName { get; set; }

        public String MacAddress { get; set; }

        public String IpAddress { get; set; }

        public String SubnetMask { get; set; }

        public bool IsUp { get; set; }

        /// <summary>
        /// In Mbps, e.g. "1000".
        /// </summary>
        public String LinkSpeed { get; set; }

        public String NetworkType { get; set; }
    }
}

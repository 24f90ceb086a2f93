/*
 * Exposes two logging flags from a device tunnel configuration section, each read and written
 * through the base indexer and false when its attribute is absent.
 */
using System.Configuration;

namespace LocatorUtils.ConfigSections
{
    public class TimpDeviceTunnelSettings : ConfigurationSection
    {
        private TimpDeviceTunnelSettings() {}

        [ConfigurationProperty("LogTCPBuffers", DefaultValue = false)]
        public bool LogTCPBuffers
        {
            get { return (bool)this["LogTCPBuffers"]; }
            set { this["LogTCPBuffers"] = value; }
        }

        [ConfigurationProperty("LogMessageQueues", DefaultValue = false)]
        public bool LogMessageQueues
        {
            get { return (bool)this["LogMessageQueues"]; }
            set { this["LogMessageQueues"] = value; }
        }
    }
}

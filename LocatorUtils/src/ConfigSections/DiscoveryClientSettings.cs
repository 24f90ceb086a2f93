/*
 * Typed view of a discovery client configuration section, with one required flag and two optional
 * flags that fall back to false.
 */
using System.Configuration;

namespace LocatorUtils.ConfigSections
{
    internal class DiscoveryClientSettings : ConfigurationSection 
    {
        private DiscoveryClientSettings() {}

        [ConfigurationProperty("ClientLogging", DefaultValue = false)]
        public bool ClientLogging
        {
            get { return (bool)this["ClientLogging"]; }
            set { this["ClientLogging"] = value; }
        }

        /// <summary>
        /// IsRequired makes loading fail when this attribute is missing, so a missing attribute
        /// produces an error rather than the false default.
        /// </summary>
        [ConfigurationProperty("LocatorAsApp", DefaultValue = false, IsKey = true, IsDefaultCollection = false, IsRequired = true)]
        public bool LocatorAsApp
        {
            get { return (bool)this["LocatorAsApp"]; }
            set { this["LocatorAsApp"] = value; }
        }

        [ConfigurationProperty("DiscoverPollTimeInSeconds", DefaultValue = false)]
        public bool DiscoverPollTimeInSeconds
        {
            get { return (bool)this["DiscoverPollTimeInSeconds"]; }
            set { this["DiscoverPollTimeInSeconds"] = value; }
        }
    }
}

/*
 * Binds a tunnel configuration section to typed properties. Each property reads and writes its
 * attribute through the base class indexer, which returns the declared default when the attribute
 * is absent. Integer validators reject heart-beat values below their minimums, so out-of-range
 * values fail when the section is loaded or set.
 */
using System.Configuration;

namespace LocatorUtils.ConfigSections
{
    public class CDataTunnelSettings : ConfigurationSection
    {
        /// <summary>
        /// Private, so outside code cannot create the section with new; instances come from the
        /// configuration system.
        /// </summary>
        private CDataTunnelSettings() {}

        [ConfigurationProperty("LogEPACommands", DefaultValue = false)]
        public bool LogEPACommands
        {
            // The indexer key must match the name in the attribute above exactly, since the stored
            // value is looked up by that string.
            get { return (bool)this["LogEPACommands"]; }
            set { this["LogEPACommands"] = value; }
        }

        [ConfigurationProperty("LogQueueOperations", DefaultValue = false)]
        public bool LogQueueOperations
        {
            get { return (bool)this["LogQueueOperations"]; }
            set { this["LogQueueOperations"] = value; }
        }

        [ConfigurationProperty("CDTHeartBeatInterval", DefaultValue = 30)]
        [IntegerValidator(ExcludeRange = false, MaxValue = int.MaxValue, MinValue = 2)]
        public int CDTHeartBeatInterval
        {
            get { return (int)this["CDTHeartBeatInterval"]; }
            set { this["CDTHeartBeatInterval"] = value; }
        }

        [ConfigurationProperty("CDTHeartBeatMissedInterval", DefaultValue = 180)]
        [IntegerValidator(ExcludeRange = false, MaxValue = int.MaxValue, MinValue = 2*10)]
        public int CDTHeartBeatMissedInterval
        {
            get { return (int)this["CDTHeartBeatMissedInterval"]; }
            set { this["CDTHeartBeatMissedInterval"] = value; }
        }

        [ConfigurationProperty("CDTHeartBeatMissedCount", DefaultValue = 3)]
        [IntegerValidator(ExcludeRange = false, MaxValue = int.MaxValue, MinValue = 1)]
        public int CDTHeartBeatMissedCount
        {
            get { return (int)this["CDTHeartBeatMissedCount"]; }
            set { this["CDTHeartBeatMissedCount"] = value; }
        }

        /// <summary>
        /// Neither this property nor the next has a validator, so any int is accepted, including
        /// zero or negatives.
        /// </summary>
        [ConfigurationProperty("CDTSplitQueueThreshold", DefaultValue = 10)]
        public int CDTSplitQueueThreshold
        {
            get { return (int)this["CDTSplitQueueThreshold"]; }
            set { this["CDTSplitQueueThreshold"] = value; }
        }

        [ConfigurationProperty("CDTRecvQueuePriorityThreshold", DefaultValue = 30)]
        public int CDTRecvQueuePriorityThreshold
        {
            get { return (int)this["CDTRecvQueuePriorityThreshold"]; }
            set { this["CDTRecvQueuePriorityThreshold"] = value; }
        }

        /// <summary>
        /// The attribute name lacks the CDT prefix that the property name carries, so the config
        /// file must use DumpMsgFraming.
        /// </summary>
        [ConfigurationProperty("DumpMsgFraming", DefaultValue = false)]
        public bool CDTDumpMsgFraming
        {
            get { return (bool)this["DumpMsgFraming"]; }
            set { this["DumpMsgFraming"] = value; }
        }

        [ConfigurationProperty("ProcessUnknownMsgs", DefaultValue = false)]
        public bool CDTProcessUnknownMsgs
        {
            get { return (bool)this["ProcessUnknownMsgs"]; }
            set { this["ProcessUnknownMsgs"] = value; }
        }

        [ConfigurationProperty("LogHeartbeat", DefaultValue = false)]
        public bool LogHeartbeat
        {
            get { return (bool)this["LogHeartbeat"]; }
            set { this["LogHeartbeat"] = value; }
        }

        [ConfigurationProperty("DiscoveryClientLogging", DefaultValue = false)]
        public bool DiscoveryClientLogging
        {
            get { return (bool)this["DiscoveryClientLogging"]; }
            set { this["DiscoveryClientLogging"] = value; }
        }

        /// <summary>
        /// This is the only flag here that defaults to true, so it reads true unless the attribute
        /// sets it to false.
        /// </summary>
        [ConfigurationProperty("TCPHeartBeatEnabled", DefaultValue = true)]
        public bool TCPHeartBeatEnabled
        {
            get { return (bool)this["TCPHeartBeatEnabled"]; }
            set { this["TCPHeartBeatEnabled"] = value; }
        }
    }
}

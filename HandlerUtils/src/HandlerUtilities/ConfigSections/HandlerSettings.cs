/*
 * Exposes a custom configuration section holding the handler's logging switches, save switches, a
 * meter disable switch and a set of integer timeouts. Each property reads and writes through the
 * ConfigurationSection indexer under a string key that must equal the name in its
 * ConfigurationProperty attribute. The cast in each getter relies on the configuration system
 * converting the attribute's string default, and the file's text, to the property's type. Integer
 * timeouts carry IntegerValidator bounds, so a value below the minimum is rejected when the
 * section is loaded or set.
 */
using System;
using System.Configuration;

namespace HandlerUtilities.ConfigSections
{
    public class HandlerSettings : ConfigurationSection
    {
        /// <summary>
        /// Nothing to initialise: values live in the base element's property store and fall back to
        /// each attribute's DefaultValue until set.
        /// </summary>
        public HandlerSettings()
        { }

        [ConfigurationProperty("LogSetCommand", DefaultValue="false")]
        public bool LogSetCommand
        {
            get { return (bool)this["LogSetCommand"]; }
            set { this["LogSetCommand"] = value; }
        }
        [ConfigurationProperty("LogGetCommand", DefaultValue="false")]
        public bool LogGetCommand
        {
            get { return (bool)this["LogGetCommand"]; }
            set { this["LogGetCommand"] = value; }
        }
        [ConfigurationProperty("LogMeters", DefaultValue="false")]
        public bool LogMeters
        {
            get { return (bool)this["LogMeters"]; }
            set { this["LogMeters"] = value; }
        }
        [ConfigurationProperty("LogMeterManager", DefaultValue="false")]
        public bool LogMeterManager
        {
            get { return (bool)this["LogMeterManager"]; }
            set { this["LogMeterManager"] = value; }
        }
        [ConfigurationProperty("LogQueueing", DefaultValue = "false")]
        public bool LogQueueing
        {
            get { return (bool)this["LogQueueing"]; }
            set { this["LogQueueing"] = value; }
        }
        [ConfigurationProperty("DisableMeters", DefaultValue = "false")]
        public bool DisableMeters
        {
            get { return (bool)this["DisableMeters"]; }
            set { this["DisableMeters"] = value; }
        }
        /// <summary>
        /// ExcludeRange = false makes the bound inclusive, so 60 is accepted and 59 is not, and the
        /// default of 300 lies inside the range; with the maximum at Int32.MaxValue only the lower
        /// bound constrains input.
        /// </summary>
        [ConfigurationProperty("LiveValuesTimeout", DefaultValue = "300")]
        [IntegerValidator(MinValue = 60, MaxValue = Int32.MaxValue, ExcludeRange = false)]
        public int LiveValuesTimeout
        {
            get { return (int)this["LiveValuesTimeout"]; }
            set { this["LiveValuesTimeout"] = value; }
        }
        /// <summary>
        /// Its minimum of 90 is higher than the 30 used by four of the other timeouts.
        /// </summary>
        [ConfigurationProperty("FileTransferNotificationTimeout", DefaultValue = "300")]
        [IntegerValidator(MinValue = 90, MaxValue = Int32.MaxValue, ExcludeRange = false)]
        public int FileTransferNotificationTimeout
        {
            get { return (int)this["FileTransferNotificationTimeout"]; }
            set { this["FileTransferNotificationTimeout"] = value; }
        }
        [ConfigurationProperty("DefaultTimeout", DefaultValue = "300")]
        [IntegerValidator(MinValue = 30, MaxValue = Int32.MaxValue, ExcludeRange = false)]
        public int DefaultTimeout 
        {
            get { return (int)this["DefaultTimeout"]; }
            set { this["DefaultTimeout"] = value; }
        }
        /// <summary>
        /// The default of 30 equals the minimum, so this timeout can be raised but never set below
        /// its default.
        /// </summary>
        [ConfigurationProperty("ConnectionTimeout", DefaultValue = "30")]
        [IntegerValidator(MinValue = 30, MaxValue = Int32.MaxValue, ExcludeRange = false)]
        public int ConnectionTimeout
        {
            get { return (int)this["ConnectionTimeout"]; }
            set { this["ConnectionTimeout"] = value; }
        }
        /// <summary>
        /// Both the default and the minimum are 345, so the default is also the smallest accepted
        /// value.
        /// </summary>
        [ConfigurationProperty("ActivationTimeout", DefaultValue = "345")]
        [IntegerValidator(MinValue = 345, MaxValue = Int32.MaxValue, ExcludeRange = false)]
        public int ActivationTimeout
        {
            get { return (int)this["ActivationTimeout"]; }
            set { this["ActivationTimeout"] = value; }
        }
        [ConfigurationProperty("DeleteFilesTimeout", DefaultValue = "300")]
        [IntegerValidator(MinValue = 30, MaxValue = Int32.MaxValue, ExcludeRange = false)]
        public int DeleteFilesTimeout
        {
            get { return (int)this["DeleteFilesTimeout"]; }
            set { this["DeleteFilesTimeout"] = value; }
        }

        [ConfigurationProperty("GetProjectTimeout", DefaultValue = "300")]
        [IntegerValidator(MinValue = 30, MaxValue = Int32.MaxValue, ExcludeRange = false)]
        public int GetProjectTimeout
        {
            get { return (int)this["GetProjectTimeout"]; }
            set { this["GetProjectTimeout"] = value; }
        }

        [ConfigurationProperty("SaveTranslation", DefaultValue="false")]
        public bool SaveTranslation
        {
            get { return (bool)this["SaveTranslation"]; }
            set { this["SaveTranslation"] = value; }
        }

        [ConfigurationProperty("SaveLiveValues", DefaultValue="false")]
        public bool SaveLiveValues
        {
            get { return (bool)this["SaveLiveValues"]; }
            set { this["SaveLiveValues"] = value; }
        }
    }
}

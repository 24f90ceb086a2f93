/*
 * Exposes one section of the application's .NET configuration as typed properties: on/off switches
 * for logging Set and Get commands, meters, the meter manager and queueing, switches to disable
 * meters and to save translations and live values, and integer timeouts. Each property reads and
 * writes the section's property bag under the name given in its ConfigurationProperty attribute,
 * so the attribute name and the indexer string must stay identical. A value missing from the
 * configuration falls back to the attribute's DefaultValue.
 */
using System.Configuration;

namespace HandlerUtils.ConfigSections
{
    /// <summary>
    /// Derives from ConfigurationSection, so the configuration system builds and fills it when the
    /// section is read, which needs the public parameterless constructor.
    /// </summary>
    public class HandlerSettings : ConfigurationSection
    {
        public HandlerSettings()
        {
        }


        /// <summary>
        /// Indicates wheather to write Set commands to the slf4cs logger using BasicHandlerDomain
        /// </summary>
        [ConfigurationProperty("LogSetCommand", DefaultValue = false)]
        public bool LogSetCommand
        {
            // base[...] and this[...] reach the same property bag; the cast to bool holds because
            // the attribute types the value as bool with default false.
            get { return (bool)base["LogSetCommand"]; }
            set { base["LogSetCommand"] = value; }
        }

        /// <summary>
        /// Indicates wheather to write Get commands to the slf4cs logger using BasicHandlerDomain
        /// </summary>
        [ConfigurationProperty("LogGetCommand", DefaultValue = false)]
        public bool LogGetCommand
        {
            get { return ((bool)this["LogGetCommand"]); }
            set { this["LogGetCommand"] = value; }
        }

        [ConfigurationProperty("LogMeters", DefaultValue = false)]
        public bool LogMeters
        {
            get { return ((bool)this["LogMeters"]); }
            set { this["LogMeters"] = value; }
        }

        [ConfigurationProperty("LogMeterManager", DefaultValue = false)]
        public bool LogMeterManager
        {
            get { return (bool)base["LogMeterManager"]; }
            set { base["LogMeterManager"] = value; }
        }

        [ConfigurationProperty("LogQueueing", DefaultValue = false)]
        public bool LogQueueing
        {
            get { return (bool)base["LogQueueing"]; }
            set { base["LogQueueing"] = value; }
        }

        [ConfigurationProperty("DisableMeters", DefaultValue = false)]
        public bool DisableMeters
        {
            get { return (bool)base["DisableMeters"]; }
            set { base["DisableMeters"] = value; }
        }

        /// <summary>
        /// IntegerValidator rejects a value below 60 instead of clamping it, both when the section
        /// is loaded and when the setter runs; the default of 600 lies inside that range.
        /// </summary>
        [ConfigurationProperty("LiveValuesTimeout", DefaultValue = 600)]
        [IntegerValidator(MaxValue = int.MaxValue, MinValue = 60, ExcludeRange = false)]
        public int LiveValuesTimeout
        {
            get { return ((int)this["LiveValuesTimeout"]); }
            set { this["LiveValuesTimeout"] = value; }
        }

        /// <summary>
        /// Minimum 90, default 600; every integer timeout in this section has int.MaxValue as its
        /// upper limit.
        /// </summary>
        [ConfigurationProperty("FileTransferNotificationTimeout", DefaultValue = 600)]
        [IntegerValidator(MaxValue = int.MaxValue, MinValue = 90, ExcludeRange = false)]
        public int FileTransferNotificationTimeout
        {
            get { return ((int)this["FileTransferNotificationTimeout"]); }
            set { this["FileTransferNotificationTimeout"] = value; }
        }

        [ConfigurationProperty("DefaultTimeout", DefaultValue = 600)]
        [IntegerValidator(MaxValue = int.MaxValue, MinValue = 30, ExcludeRange = false)]
        public int DefaultTimeout
        {
            get { return ((int)this["DefaultTimeout"]); }

            set
            {
                this["DefaultTimeout"] = value;
            }
        }

        /// <summary>
        /// The default, 30, equals the minimum, so any configured value must be at least 30, and a
        /// default attribute value must itself pass the validator.
        /// </summary>
        [ConfigurationProperty("ConnectionTimeout", DefaultValue = 30)]
        [IntegerValidator(MaxValue = int.MaxValue, MinValue = 30, ExcludeRange = false)]
        public int ConnectionTimeout
        {
            get { return ((int)this["ConnectionTimeout"]); }

            set
            {
                this["ConnectionTimeout"] = value;
            }
        }

        /// <summary>
        /// Default and minimum are both 690, so a configured value can only raise it; it sits above
        /// DefaultTimeout's default of 600.
        /// </summary>
        [ConfigurationProperty("ActivationTimeout", DefaultValue = 690)]
        [IntegerValidator(MaxValue = int.MaxValue, MinValue = 690, ExcludeRange = false)]
        public int ActivationTimeout
        {
            get { return ((int)this["ActivationTimeout"]); }

            set
            {
                this["ActivationTimeout"] = value;
            }
        }

        [ConfigurationProperty("DeleteFilesTimeout", DefaultValue = 600)]
        [IntegerValidator(MaxValue = int.MaxValue, MinValue = 30, ExcludeRange = false)]
        public int DeleteFilesTimeout
        {
            get { return ((int)this["DeleteFilesTimeout"]); }

            set
            {
                this["DeleteFilesTimeout"] = value;
            }
        }

        [ConfigurationProperty("GetProjectTimeout", DefaultValue = 600)]
        [IntegerValidator(MaxValue = int.MaxValue, MinValue = 30, ExcludeRange = false)]
        public int GetProjectTimeout
        {
            get { return ((int)this["GetProjectTimeout"]); }

            set
            {
                this["GetProjectTimeout"] = value;
            }
        }

        /// <summary>
        /// Like the logging switches, the two Save switches read as false unless the configuration
        /// sets them.
        /// </summary>
        [ConfigurationProperty("SaveTranslation", DefaultValue = false)]
        public bool SaveTranslation
        {
            get { return ((bool)this["SaveTranslation"]); }

            set
            {
                this["SaveTranslation"] = value;
            }
        }

        [ConfigurationProperty("SaveLiveValues", DefaultValue = false)]
        public bool SaveLiveValues
        {
            get { return ((bool)this["SaveLiveValues"]); }

            set
            {
                this["SaveLiveValues"] = value;
            }
        }
    }
}

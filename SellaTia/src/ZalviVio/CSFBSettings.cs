using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block SFBSettings, endpoint type 98.
    /// </summary>
    public class CSFBSettings : CEPABlock
    {
        public CSFBSettings() : base(98)
        {
        }

        public CSFBSettingsSYSTEM SFBSettingsSYSTEM { get; set; } = new CSFBSettingsSYSTEM();
    }

    /// <summary>
    /// Sub-block SYSTEM (1) of SFBSettings.
    /// </summary>
    public class CSFBSettingsSYSTEM : CEPAParameters
    {
        public CSFBSettingsSYSTEM() : base(1,
            P(nameof(SYSTEM_AUTO_DETECT_SERVER), 1, 256),
            P(nameof(SYSTEM_INTERNAL_ADDRESS), 2, 256),
            P(nameof(SYSTEM_INTERNAL_PORT), 3, 256),
            P(nameof(SYSTEM_EXTERNAL_ADDRESS), 4, 256),
            P(nameof(SYSTEM_EXTERNAL_PORT), 5, 256),
            P(nameof(SYSTEM_ENABLE_LOGGING), 6, 256),
            P(nameof(SYSTEM_LOG_LEVEL), 7, 256))
        {
        }

        public byte SYSTEM_AUTO_DETECT_SERVER { get; set; }

        public string SYSTEM_INTERNAL_ADDRESS { get; set; }

        public ushort SYSTEM_INTERNAL_PORT { get; set; }

        public string SYSTEM_EXTERNAL_ADDRESS { get; set; }

        public ushort SYSTEM_EXTERNAL_PORT { get; set; }

        public byte SYSTEM_ENABLE_LOGGING { get; set; }

        public byte SYSTEM_LOG_LEVEL { get; set; }
    }
}

using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block VoipSettings, endpoint type 97.
    /// </summary>
    public class CVoipSettings : CEPABlock
    {
        public CVoipSettings() : base(97)
        {
        }

        public CVoipSettingsSYSTEM VoipSettingsSYSTEM { get; set; } = new CVoipSettingsSYSTEM();
    }

    /// <summary>
    /// Sub-block SYSTEM (1) of VoipSettings.
    /// </summary>
    public class CVoipSettingsSYSTEM : CEPAParameters
    {
        public CVoipSettingsSYSTEM() : base(1,
            P(nameof(SYSTEM_DTMF_RELAY), 1, 3))
        {
        }

        public byte SYSTEM_DTMF_RELAY { get; set; }
    }
}

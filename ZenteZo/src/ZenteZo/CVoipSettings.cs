using System;

namespace ZenteZo
{
    /// <summary>
    /// The VoipSettings endpoint (endpoint type 0) and its blocks.
    /// </summary>
    public class CVoipSettings : CEndPoint
    {
        public CVoipSettings() : base(0)
        {
            VoipSettingsSYSTEM = Block(new CVoipSettingsSYSTEM());
        }

        public CVoipSettings(CVoipSettings other) : this()
        {
            SetValues(other);
        }

        public CVoipSettingsSYSTEM VoipSettingsSYSTEM { get; private set; }
    }
}

using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 VoIP settings of one interface: its SYSTEM block, number 1.
    /// </summary>
    public class CVoipSettings
    {
        public uint ID { get; set; }

        public CVoipSettingsSYSTEM VoipSettingsSYSTEM { get; set; } = new CVoipSettingsSYSTEM();

        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            VoipSettingsSYSTEM.GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// "&lt;prefix&gt;,&lt;value&gt;" of the SYSTEM parameter asked for; empty for any other block.
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            VoipSettingsSYSTEM.GetEPAMacroString(prefix, subBlockNumber, parameterNumber, ref macrostring);
        }
    }
}

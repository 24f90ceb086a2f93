using System;

namespace ZenteZo
{
    /// <summary>
    /// The SFBSettings endpoint (endpoint type 0) and its blocks.
    /// </summary>
    public class CSFBSettings : CEndPoint
    {
        public CSFBSettings() : base(0)
        {
            SFBSettingsSYSTEM = Block(new CSFBSettingsSYSTEM());
        }

        public CSFBSettings(CSFBSettings other) : this()
        {
            SetValues(other);
        }

        public CSFBSettingsSYSTEM SFBSettingsSYSTEM { get; private set; }
    }
}

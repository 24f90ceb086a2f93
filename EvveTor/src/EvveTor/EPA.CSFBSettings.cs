using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 Skype for Business settings of one user agent.
    /// </summary>
    public class CSFBSettings
    {
        public uint ID { get; set; }

        public CSFBSettingsSYSTEM SFBSettingsSYSTEM { get; set; } = new CSFBSettingsSYSTEM();

        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            SFBSettingsSYSTEM.GetEPAConfigString(configBeginning, ref configString);
        }

        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            SFBSettingsSYSTEM.GetEPAMacroString(prefix, subBlockNumber, parameterNumber, ref macrostring);
        }
    }

    /// <summary>
    /// The SYSTEM block (number 1) of the version 7 Skype for Business settings.
    /// </summary>
    public class CSFBSettingsSYSTEM : CEPABlock
    {
        public CSFBSettingsSYSTEM()
            : base(1,
                new CEPAParameter("GetEPAConfigString", 1, 10, typeof(decimal)),
                new CEPAParameter("GetEPAMacroString", 2, 10, typeof(decimal)),
                new CEPAParameter("SYSTEM_AUTO_DETECT_SERVER", 3, 10, typeof(decimal)),
                new CEPAParameter("SYSTEM_ENABLE_LOGGING", 4, 10, typeof(decimal)),
                new CEPAParameter("SYSTEM_EXTERNAL_ADDRESS", 5, 129, typeof(string)),
                new CEPAParameter("SYSTEM_EXTERNAL_PORT", 6, 10, typeof(decimal)),
                new CEPAParameter("SYSTEM_INTERNAL_ADDRESS", 7, 129, typeof(string)),
                new CEPAParameter("SYSTEM_INTERNAL_PORT", 8, 10, typeof(decimal)),
                new CEPAParameter("SYSTEM_LOG_LEVEL", 9, 10, typeof(decimal)))
        {
        }

        public CSFBSettingsSYSTEM(CSFBSettingsSYSTEM other)
            : this()
        {
            SetValues(other);
        }

        public decimal GetEPAConfigString
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal GetEPAMacroString
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal SYSTEM_AUTO_DETECT_SERVER
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal SYSTEM_ENABLE_LOGGING
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public string SYSTEM_EXTERNAL_ADDRESS
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public decimal SYSTEM_EXTERNAL_PORT
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public string SYSTEM_INTERNAL_ADDRESS
        {
            get { return GetValue<string>(6); }
            set { SetValue(6, value); }
        }

        public decimal SYSTEM_INTERNAL_PORT
        {
            get { return GetValue<decimal>(7); }
            set { SetValue(7, value); }
        }

        public decimal SYSTEM_LOG_LEVEL
        {
            get { return GetValue<decimal>(8); }
            set { SetValue(8, value); }
        }

    }
}

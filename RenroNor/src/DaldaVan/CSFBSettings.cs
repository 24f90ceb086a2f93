using System;

namespace DaldaVan
{
    /// <summary>
    /// The Skype for Business settings of a device endpoint (type 100) with its blocks, in block-number order.
    /// </summary>
    public class CSFBSettings : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 100; } }

        public CSFBSettings()
        {
            Block(new CSFBSettingsSYSTEM());
        }

        public CSFBSettingsSYSTEM SFBSettingsSYSTEM
        {
            get { return GetBlock<CSFBSettingsSYSTEM>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The SYSTEM block (1) of CSFBSettings.
    /// </summary>
    public class CSFBSettingsSYSTEM : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CSFBSettingsSYSTEM()
        {
            Parameter<decimal>("SYSTEM_AUTO_DETECT_SERVER", 1, 0, 0m);
            Parameter<decimal>("SYSTEM_ENABLE_LOGGING", 2, 0, 0m);
            Parameter<string>("SYSTEM_EXTERNAL_ADDRESS", 3, 0, "");
            Parameter<decimal>("SYSTEM_EXTERNAL_PORT", 4, 0, 0m);
            Parameter<string>("SYSTEM_INTERNAL_ADDRESS", 5, 0, "");
            Parameter<decimal>("SYSTEM_INTERNAL_PORT", 6, 0, 0m);
            Parameter<decimal>("SYSTEM_LOG_LEVEL", 7, 0, 0m);
        }

        public decimal SYSTEM_AUTO_DETECT_SERVER
        {
            get { return Get<decimal>("SYSTEM_AUTO_DETECT_SERVER"); }
            set { Set("SYSTEM_AUTO_DETECT_SERVER", value); }
        }

        public decimal SYSTEM_ENABLE_LOGGING
        {
            get { return Get<decimal>("SYSTEM_ENABLE_LOGGING"); }
            set { Set("SYSTEM_ENABLE_LOGGING", value); }
        }

        public string SYSTEM_EXTERNAL_ADDRESS
        {
            get { return Get<string>("SYSTEM_EXTERNAL_ADDRESS"); }
            set { Set("SYSTEM_EXTERNAL_ADDRESS", value); }
        }

        public decimal SYSTEM_EXTERNAL_PORT
        {
            get { return Get<decimal>("SYSTEM_EXTERNAL_PORT"); }
            set { Set("SYSTEM_EXTERNAL_PORT", value); }
        }

        public string SYSTEM_INTERNAL_ADDRESS
        {
            get { return Get<string>("SYSTEM_INTERNAL_ADDRESS"); }
            set { Set("SYSTEM_INTERNAL_ADDRESS", value); }
        }

        public decimal SYSTEM_INTERNAL_PORT
        {
            get { return Get<decimal>("SYSTEM_INTERNAL_PORT"); }
            set { Set("SYSTEM_INTERNAL_PORT", value); }
        }

        public decimal SYSTEM_LOG_LEVEL
        {
            get { return Get<decimal>("SYSTEM_LOG_LEVEL"); }
            set { Set("SYSTEM_LOG_LEVEL", value); }
        }
    }
}

using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 endpoint TIMP013Fader (endpoint type 10): its ID, label and blocks.
    /// Its config lines read "10,&lt;ID&gt;,&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;".
    /// </summary>
    public class CTIMP013Fader
    {
        public const ushort EndPointType = 10;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

        public CTIMP013FaderLEVEL TIMP013FaderLEVEL { get; set; } = new CTIMP013FaderLEVEL();

        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);
            TIMP013FaderLEVEL.GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Overwrites configString with "&lt;endpoint type&gt;,&lt;ID&gt;".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}", EndPointType, ID);
        }
    }

    /// <summary>
    /// Block LEVEL (number 1) of the version 7 endpoint TIMP013Fader.
    /// </summary>
    public class CTIMP013FaderLEVEL : CEPABlock
    {
        public CTIMP013FaderLEVEL()
            : base(1,
                new CEPAParameter("TIMP013FaderLEVEL_LEVEL_GAIN", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP013FaderLEVEL_LEVEL_MUTE", 2, 10, typeof(decimal)),
                new CEPAParameter("TIMP013FaderLEVEL_LEVEL_MAX_GAIN", 6, 10, typeof(decimal)),
                new CEPAParameter("TIMP013FaderLEVEL_LEVEL_MIN_GAIN", 7, 10, typeof(decimal)),
                new CEPAParameter("TIMP013FaderLEVEL_LEVEL_LABEL", 8, 129, typeof(string)))
        {
        }

        public CTIMP013FaderLEVEL(CTIMP013FaderLEVEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013FaderLEVEL_LEVEL_GAIN
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal TIMP013FaderLEVEL_LEVEL_MUTE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal TIMP013FaderLEVEL_LEVEL_MAX_GAIN
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal TIMP013FaderLEVEL_LEVEL_MIN_GAIN
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public string TIMP013FaderLEVEL_LEVEL_LABEL
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

    }
}

using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 endpoint TIMP014VoIP_Rx (endpoint type 5): its ID, label and blocks.
    /// Its config lines read "5,&lt;ID&gt;,&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;".
    /// </summary>
    public class CTIMP014VoIP_Rx
    {
        public const ushort EndPointType = 5;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

        public CTIMP014VoIP_RxLEVEL TIMP014VoIP_RxLEVEL { get; set; } = new CTIMP014VoIP_RxLEVEL();

        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);
            TIMP014VoIP_RxLEVEL.GetEPAConfigString(configBeginning, ref configString);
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
    /// Block LEVEL (number 1) of the version 7 endpoint TIMP014VoIP_Rx.
    /// </summary>
    public class CTIMP014VoIP_RxLEVEL : CEPABlock
    {
        public CTIMP014VoIP_RxLEVEL()
            : base(1,
                new CEPAParameter("TIMP014VoIP_RxLEVEL_LEVEL_GAIN", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP014VoIP_RxLEVEL_LEVEL_MUTE", 2, 10, typeof(decimal)),
                new CEPAParameter("TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN", 5, 10, typeof(decimal)),
                new CEPAParameter("TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN", 6, 10, typeof(decimal)),
                new CEPAParameter("TIMP014VoIP_RxLEVEL_LEVEL_LABEL", 7, 129, typeof(string)))
        {
        }

        public CTIMP014VoIP_RxLEVEL(CTIMP014VoIP_RxLEVEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP014VoIP_RxLEVEL_LEVEL_GAIN
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal TIMP014VoIP_RxLEVEL_LEVEL_MUTE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public string TIMP014VoIP_RxLEVEL_LEVEL_LABEL
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

    }
}

using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 endpoint TIMP013Dante_Rx (endpoint type 25): its ID, label and blocks.
    /// Its config lines read "25,&lt;ID&gt;,&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;".
    /// </summary>
    public class CTIMP013Dante_Rx
    {
        public const ushort EndPointType = 25;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

        public CTIMP013Dante_RxLEVEL TIMP013Dante_RxLEVEL { get; set; } = new CTIMP013Dante_RxLEVEL();

        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);
            TIMP013Dante_RxLEVEL.GetEPAConfigString(configBeginning, ref configString);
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
    /// Block LEVEL (number 1) of the version 7 endpoint TIMP013Dante_Rx.
    /// </summary>
    public class CTIMP013Dante_RxLEVEL : CEPABlock
    {
        public CTIMP013Dante_RxLEVEL()
            : base(1,
                new CEPAParameter("TIMP013Dante_RxLEVEL_LEVEL_MUTE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP013Dante_RxLEVEL_LEVEL_LABEL", 2, 129, typeof(string)))
        {
        }

        public CTIMP013Dante_RxLEVEL(CTIMP013Dante_RxLEVEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013Dante_RxLEVEL_LEVEL_MUTE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string TIMP013Dante_RxLEVEL_LEVEL_LABEL
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

    }
}

using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 endpoint TIMP013Dante_Tx (endpoint type 26): its ID, label and blocks.
    /// Its config lines read "26,&lt;ID&gt;,&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;".
    /// </summary>
    public class CTIMP013Dante_Tx
    {
        public const ushort EndPointType = 26;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

        public CTIMP013Dante_TxLEVEL TIMP013Dante_TxLEVEL { get; set; } = new CTIMP013Dante_TxLEVEL();

        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);
            TIMP013Dante_TxLEVEL.GetEPAConfigString(configBeginning, ref configString);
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
    /// Block LEVEL (number 1) of the version 7 endpoint TIMP013Dante_Tx.
    /// </summary>
    public class CTIMP013Dante_TxLEVEL : CEPABlock
    {
        public CTIMP013Dante_TxLEVEL()
            : base(1,
                new CEPAParameter("TIMP013Dante_TxLEVEL_LEVEL_MUTE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP013Dante_TxLEVEL_LEVEL_LABEL", 2, 129, typeof(string)))
        {
        }

        public CTIMP013Dante_TxLEVEL(CTIMP013Dante_TxLEVEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013Dante_TxLEVEL_LEVEL_MUTE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string TIMP013Dante_TxLEVEL_LEVEL_LABEL
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

    }
}

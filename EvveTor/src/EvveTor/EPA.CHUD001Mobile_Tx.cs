using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 endpoint HUD001Mobile_Tx (endpoint type 37): its ID, label and blocks.
    /// Its config lines read "37,&lt;ID&gt;,&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;".
    /// </summary>
    public class CHUD001Mobile_Tx
    {
        public const ushort EndPointType = 37;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

        public CHUD001Mobile_TxLEVEL HUD001Mobile_TxLEVEL { get; set; } = new CHUD001Mobile_TxLEVEL();

        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);
            HUD001Mobile_TxLEVEL.GetEPAConfigString(configBeginning, ref configString);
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
    /// Block LEVEL (number 1) of the version 7 endpoint HUD001Mobile_Tx.
    /// </summary>
    public class CHUD001Mobile_TxLEVEL : CEPABlock
    {
        public CHUD001Mobile_TxLEVEL()
            : base(1,
                new CEPAParameter("HUD001Mobile_TxLEVEL_LEVEL_GAIN", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001Mobile_TxLEVEL_LEVEL_MUTE", 2, 10, typeof(decimal)),
                new CEPAParameter("HUD001Mobile_TxLEVEL_LEVEL_MAX_GAIN", 7, 10, typeof(decimal)),
                new CEPAParameter("HUD001Mobile_TxLEVEL_LEVEL_MIN_GAIN", 8, 10, typeof(decimal)),
                new CEPAParameter("HUD001Mobile_TxLEVEL_LEVEL_LABEL", 11, 129, typeof(string)))
        {
        }

        public CHUD001Mobile_TxLEVEL(CHUD001Mobile_TxLEVEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001Mobile_TxLEVEL_LEVEL_GAIN
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal HUD001Mobile_TxLEVEL_LEVEL_MUTE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal HUD001Mobile_TxLEVEL_LEVEL_MAX_GAIN
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal HUD001Mobile_TxLEVEL_LEVEL_MIN_GAIN
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public string HUD001Mobile_TxLEVEL_LEVEL_LABEL
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

    }
}
